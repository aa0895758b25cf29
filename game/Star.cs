using System;
using UnityEngine;

[Serializable]
public class Star : MonoBehaviour
{
	public int DownStar = 1;
	public GameObject audioStar;
	private PointWin1 StarkokScript;

	public virtual void Start()
	{
		// Needs an object named "PointWin" with the PointWin1 component that keeps the count.
		StarkokScript= (PointWin1) GameObject.Find("PointWin").GetComponent("PointWin1");
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter( Collider col )
	{
		if( col.gameObject.tag == "Player" )
		{
			// The sound plays from a separate object, so it keeps going after this star is
			// destroyed below.
			audioStar.GetComponent<AudioSource>().Play();
			// Each star lowers the shown Starkok count by DownStar, so the count can go below
			// zero.
			StarkokScript.Starkok -= DownStar;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
