/*
 * Shows a controls picture and an OK button; the button re-enables whichever of menugui and
 * pausemenu sits on the same object, then switches this script off.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class controlsgui : MonoBehaviour
{
	public GUISkin gSkin;

	private int xpozicia;

	public void OnGUI()
	{
		if (gSkin)
		{
			GUI.skin = gSkin;
		}
		else
		{
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
		// The "controls" style fills the middle 70% of the screen; on a 1000 by 800 screen the
		// rect is 150, 120, 700, 560.
		GUI.Label(new Rect(Screen.width / 2 - Screen.width * 0.35f, Screen.height / 2 - Screen.height * 0.35f, Screen.width * 0.7f, Screen.height * 0.7f), string.Empty, "controls");
		if (GUI.Button(new Rect(xpozicia, Screen.height - Screen.height * 0.15f, 170f, 50f), "OK"))
		{
			// GetComponent gives null for a type that isn't attached, so only the menus present on
			// this object come back.
			if (this.GetComponent(typeof(menugui)))
			{
				this.GetComponent<menugui>().enabled = true;
			}
			if (this.GetComponent(typeof(pausemenu)))
			{
				this.GetComponent<pausemenu>().enabled = true;
			}
			this.enabled = false;
		}
	}

	public void Main()
	{
		xpozicia = Screen.width / 2 - 85;
	}
}
