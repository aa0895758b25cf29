/*
 * Spins the object like Rotate does and also lifts each direct child upward every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate2 : MonoBehaviour
{
	public float rotSpeed = 60f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(0, 0, rotSpeed * Time.deltaTime);
		foreach( Transform child in transform )
		{
			// Each child moves 10 world units per frame, not scaled by deltaTime, so 60 frames
			// move it 600 units.
			child.position += Vector3.up * 10f;
		}
	}
}
