/*
 * Clicking plays EnemeAudio and then opens an Android market store page through
 * Application.OpenURL. RequireComponent ensures there is an AudioSource.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class googlePley : MonoBehaviour
{
	public AudioClip EnemeAudio;

	public virtual void OnMouseDown()
	{
		GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
		Application.OpenURL("market://details?id=com.example.game");
	}
}
