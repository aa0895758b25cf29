/*
 * Locks the level-four button behind saved progress. Start stops the Animator on the object
 * "zrzr4", Update turns it on once "4Done" reads 4, and a click loads "loading4" only after that.
 */
using System;
using UnityEngine;

[Serializable]
public class Zorarz4 : MonoBehaviour
{
	public AudioClip EnemeAudio;

	public virtual void Start()
	{
		GameObject.Find("zrzr4").GetComponent<Animator>().enabled = false;
	}

	public virtual void Update()
	{
		// GetInt returns 0 for a missing key, so a fresh save stays locked.
		if( PlayerPrefs.GetInt("4Done") == 4 )
		{
			GameObject.Find("zrzr4").GetComponent<Animator>().enabled = true;
		}
	}

	public virtual void OnMouseDown()
	{
		if( PlayerPrefs.GetInt("4Done") == 4 )
		{
			GetComponent<AudioSource>().PlayOneShot( EnemeAudio );
			Application.LoadLevel("loading4");
		}
	}
}
