/*
 * Clicking plays EnemeAudio and loads scene "loading1" without checking any saved progress.
 */
using System;
using UnityEngine;

[Serializable]
public class Zorarz1 : MonoBehaviour
{
	public AudioClip EnemeAudio;

	public virtual void OnMouseDown()
	{
		GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
		Application.LoadLevel("loading1");
	}
}
