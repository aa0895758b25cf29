/*
 * Waits 0.1 seconds after starting, then zeroes the rigidbody's velocity.
 */
using UnityEngine;
using System.Collections;

public class StopRigidbodyMovementAtStart : MonoBehaviour 
{
	IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		
		rigidbody.velocity = Vector3.zero;
	}
}
