/*
 * Clicking the object's collider plays EnemeAudio and loads scene "NewGame"; RequireComponent
 * ensures there is an AudioSource.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class ZorarNext : MonoBehaviour
{
	public AudioClip EnemeAudio;

	public virtual void OnMouseDown()
	{
		GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
		Application.LoadLevel("NewGame");
	}
}
