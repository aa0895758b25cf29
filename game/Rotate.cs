/*
 * Spins the object about its local z axis at rotSpeed degrees per second, so 60 gives one turn
 * every 6 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
	public float rotSpeed = 60f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(0, 0, rotSpeed * Time.deltaTime);
	}
}
