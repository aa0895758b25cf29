/*
 * Plays TrainWhistle once through the object's own AudioSource when it starts; Update does
 * nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomRotator : MonoBehaviour
{
	public AudioClip TrainWhistle;
	
	public virtual void Start()
	{
		GetComponent<AudioSource>().PlayOneShot( TrainWhistle );
	}

	public virtual void Update()
	{
	}
}
