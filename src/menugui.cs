/*
 * Draws the main menu on each GUI call: a backdrop, a title and a column of buttons for new game,
 * continue, controls and quit. NEW GAME (without a profile) and CONTROLS hand over by enabling
 * another component on the same object and disabling this one; the other buttons load scenes or
 * quit.
 */
#pragma warning disable 219
using System;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class menugui : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUIText profil;

	private int xpozicia;

	public UnityEngine.GUISkin gSkin;

	public UnityEngine.Texture2D backdrop;

	private bool isLoading = false;

	public virtual void OnGUI()
	{
		if (this.gSkin)
		{
			UnityEngine.GUI.skin = this.gSkin;
		}
		else
		{
			UnityEngine.Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}

		UnityEngine.GUIStyle backgroundStyle = new UnityEngine.GUIStyle();
		backgroundStyle.normal.background = this.backdrop;
		UnityEngine.GUI.Label(checked(new UnityEngine.Rect((UnityEngine.Screen.width - UnityEngine.Screen.height * 2) * 0.5f, 0, UnityEngine.Screen.height * 2, UnityEngine.Screen.height)), string.Empty, backgroundStyle);
		UnityEngine.GUI.Label(new UnityEngine.Rect(checked(UnityEngine.Screen.width / 2 - 190), 50, 400, 100), "SNOWBALL ADVENTURE", "header");
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.xpozicia, UnityEngine.Screen.height - UnityEngine.Screen.height * 0.6f, 170, 50), "NEW GAME"))
		{
			// Compared with this exact placeholder text; while it matches, the profile chooser
			// opens instead of scene 2.
			if (this.profil.text == "Profile is not choosen")
			{
				this.GetComponent<chooseprofile>().enabled = true;
				this.enabled = false;
			}
			else
			{
				UnityEngine.Application.LoadLevel(2);
			}
		}

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.xpozicia, UnityEngine.Screen.height - UnityEngine.Screen.height * 0.52f, 170, 50), "CONTINUE"))
		{
			if (UnityEngine.PlayerPrefs.HasKey("playerlevel"))
			{
				// Resumes after the level the level-end screen saved, e.g. playerlevel 4 loads
				// scene 5; with no key saved, play starts at scene 2.
				UnityEngine.Application.LoadLevel(checked(UnityEngine.PlayerPrefs.GetInt("playerlevel") + 1));
			}
			else
			{
				UnityEngine.Application.LoadLevel(2);
			}
		}

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.xpozicia, UnityEngine.Screen.height - UnityEngine.Screen.height * 0.44f, 170, 50), "CONTROLS"))
		{
			this.GetComponent<highscores>().enabled = false;
			this.GetComponent<controlsgui>().enabled = true;
			this.enabled = false;
		}

		// The Quit button is not drawn at all on the two web-player platforms.
		if (!(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) && UnityEngine.GUI.Button(new UnityEngine.Rect(this.xpozicia, UnityEngine.Screen.height - UnityEngine.Screen.height * 0.36f, 170, 50), "Quit"))
		{
			UnityEngine.Application.Quit();
		}

		if (this.isLoading)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(this.xpozicia, checked(UnityEngine.Screen.height / 2 - 60), 400, 70), "Loading...", "gasvla");
		}
	}

	public virtual void Main()
	{
		// Example: at width 1280 this gives 555, so the 170-wide buttons are centred at 640.
		this.xpozicia = checked(UnityEngine.Screen.width / 2 - 85);
	}
}
