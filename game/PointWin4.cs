/*
 * Ends level four when a Player-tagged collider enters the trigger: it sets PlayerIn, requests
 * scene "khreta" and saves "4Done" as 4, which Zorarz4 reads. OnGUI shows Starkok.
 */
using System;
using UnityEngine;

[Serializable]
public class PointWin4 : MonoBehaviour
{
	public bool PlayerIn;
	public Texture healthbar;
	public GUISkin fontSkin;
	public int Starkok;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter( Collider col )
	{
		if( col.gameObject.tag == "Player" )
		{
			PlayerIn = true;
			Application.LoadLevel("khreta");
			PlayerPrefs.SetInt("4Done", 4);
		}
	}

	public virtual void OnTriggerExit( Collider col )
	{
		if( col.gameObject.tag == "Player" )
		{
			PlayerIn = false;
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = fontSkin;
		// The 100-pixel box is centered: on an 800-pixel-wide screen it starts at x 350.
		GUI.Box(new Rect(Screen.width / 2 - 50, 25, 100, 25), "  "+Starkok);
	}
}
