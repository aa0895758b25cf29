/*
 * Plays EnemeAudio and loads scene "Leve5" on every Update, because Start sets Nam true and
 * nothing here clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading5 : MonoBehaviour
{
	public bool Nam;
	public AudioClip EnemeAudio;

	public virtual void Start()
	{
		Nam = true;
	}

	public virtual void Update()
	{
		Funloading();
	}

	public virtual void Funloading()
	{
		if( Nam )
		{
			GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
			Application.LoadLevel("Leve5");
		}
	}
}
