/*
 * Locks the level-three button behind saved progress. Start stops the Animator on the object
 * "zrzr3", Update turns it on once "2Done" reads 2, and a click loads "loading3" only after that.
 */
using System;
using UnityEngine;

[Serializable]
public class Zorarz3 : MonoBehaviour
{
	public AudioClip EnemeAudio;

	public virtual void Start()
	{
		GameObject.Find("zrzr3").GetComponent<Animator>().enabled = false;
	}

	public virtual void Update()
	{
		// GetInt returns 0 for a missing key, so a fresh save stays locked.
		if( PlayerPrefs.GetInt("2Done") == 2 )
		{
			GameObject.Find("zrzr3").GetComponent<Animator>().enabled = true;
		}
	}

	public virtual void OnMouseDown()
	{
		if( PlayerPrefs.GetInt("2Done") == 2 )
		{
			GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
			Application.LoadLevel("loading3");
		}
	}
}
