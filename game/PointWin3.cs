/*
 * Ends level three when a Player-tagged collider enters the trigger: it sets PlayerIn, requests
 * scene "khreta" and saves "3Done" as 3. OnGUI shows Starkok in a box.
 */
using System;
using UnityEngine;

[Serializable]
public class PointWin3 : MonoBehaviour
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
			PlayerPrefs.SetInt("3Done", 3);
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
