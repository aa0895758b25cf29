/*
 * Locks the level-two button behind saved progress. Start stops the Animator on the object
 * "zrzr2", Update turns it on once "1Done" reads 1, and a click loads "loading2" only after that.
 */
using System;
using UnityEngine;

[Serializable]
public class Zorarz2 : MonoBehaviour
{
	public AudioClip EnemeAudio;

	public virtual void Start()
	{
		GameObject.Find("zrzr2").GetComponent<Animator>().enabled = false;
	}

	public virtual void Update()
	{
		// GetInt returns 0 for a missing key, so a fresh save stays locked.
		if( PlayerPrefs.GetInt("1Done") == 1 )
		{
			GameObject.Find("zrzr2").GetComponent<Animator>().enabled = true;
		}
	}

	public virtual void OnMouseDown()
	{
		if( PlayerPrefs.GetInt("1Done") == 1 )
		{
			GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
			Application.LoadLevel("loading2");
		}
	}
}
