/*
 * Ends level one when a Player-tagged collider enters the trigger: it sets PlayerIn, requests
 * scene "khreta" and saves "1Done" as 1, which Zorarz2 reads. OnGUI shows Starkok, which Star
 * lowers.
 */
using System;
using UnityEngine;

[Serializable]
public class PointWin1 : MonoBehaviour
{
	public bool PlayerIn;
	public Texture healthbar;
	public bool pop;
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
			PlayerPrefs.SetInt("1Done", 1);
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
