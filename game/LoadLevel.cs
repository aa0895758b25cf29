/*
 * When any collider enters this trigger, it destroys every GameObject found, then loads the
 * configured level.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour 
{
	[SerializeField] private string cfgLevelName;

	void OnTriggerEnter(Collider other) 
	{
		var objs = FindObjectsOfTypeAll(typeof (GameObject));
		foreach (var obj in objs)
		{
			Destroy(obj);
		}
		Application.LoadLevel(cfgLevelName);
	}
}
