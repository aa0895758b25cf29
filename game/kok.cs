/*
 * While the "Space" input button is held, Update calls OpenParachute, which sets the Rigidbody's
 * drag to 20.
 */
using System;
using UnityEngine;

[Serializable]
public class kok : MonoBehaviour
{
	public float drag;

	public virtual void Start()
	{
	}

	public virtual void OpenParachute()
	{
		// Nothing here resets the drag, so it stays at 20 after the button is released.
		rigidbody.drag = 20;
	}

	public virtual void Update()
	{
		if( Input.GetButton("Space") )
		{
			OpenParachute();
		}
	}
}
