/*
 * Clears leftover particles when disabled, and again before replaying on enable.
 */
using UnityEngine;

public class UtilityClearParticlesOnActivate : MonoBehaviour {
	

	void OnDisable()
	{
		particleSystem.Clear();
	}

	void OnEnable()
	{
		particleSystem.Clear();
		particleSystem.Play();
	}
}
