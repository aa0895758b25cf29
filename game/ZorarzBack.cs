/*
 * Clicking plays EnemeAudio and returns to scene "khreta"; Start is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class ZorarzBack : MonoBehaviour
{
	public AudioClip EnemeAudio;

	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
		Application.LoadLevel("khreta");
	}
}
