/*
 * Locks the level-five button behind saved progress. Start stops the Animator on the object
 * "zrzr5", Update turns it on once "5Done" reads 5, and a click loads "loading5" only after that.
 */
using System;
using UnityEngine;

[Serializable]
public class Zorarz5 : MonoBehaviour
{
	public AudioClip EnemeAudio;

	public virtual void Start()
	{
		GameObject.Find("zrzr5").GetComponent<Animator>().enabled = false;
	}

	public virtual void Update()
	{
		// GetInt returns 0 for a missing key, so a fresh save stays locked.
		if( PlayerPrefs.GetInt("5Done") == 5 )
		{
			GameObject.Find("zrzr5").GetComponent<Animator>().enabled = true;
		}
	}

	public virtual void OnMouseDown()
	{
		if( PlayerPrefs.GetInt("5Done") == 5 )
		{
			GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
			Application.LoadLevel("loading5");
		}
	}
}
