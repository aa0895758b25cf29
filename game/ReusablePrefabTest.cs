/*
 * Resets a pooled object for reuse: it reactivates the object, clears its motion, applies a random
 * push and spin, and schedules deactivation after three seconds.
 */
using System;
using UnityEngine;

public class ReusablePrefabTest : ReusablePrefab {
	
	public override void Restart()
    {
		gameObject.SetActive(true);
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		rigidbody.AddForce(UnityEngine.Random.onUnitSphere	* UnityEngine.Random.Range(-30f,30f),ForceMode.VelocityChange);
		rigidbody.AddTorque(UnityEngine.Random.onUnitSphere	* UnityEngine.Random.Range(-50f,50f),ForceMode.VelocityChange);
		Invoke("DeactivatePrefab",3f);
	}
	
}
