using System;
using UnityEngine;

[Serializable]
public class Rotate2 : MonoBehaviour
{
	public float rotSpeed = 60f;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Spins this object around z and then lifts every direct child.
	/// </summary>
	public virtual void Update()
	{
		transform.Rotate(0, 0, rotSpeed * Time.deltaTime);
		foreach( var transform1 in transform )
		{
			Transform transform2 = (Transform)transform1;
			// This step is not scaled by Time.deltaTime, so the children climb 10 units every
			// frame and move faster at higher frame rates.
			transform2.position += Vector3.up * 10f;
		}
	}
}
