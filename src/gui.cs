/*
 * Runs at the end of a level. On start it turns off the pause menu and camera orbit. It then adds
 * the level's crystal count and time, read from the HUD texts, to every save slot whose stored
 * name matches the active profile. OnGUI hides those HUD elements and shows the values as labels.
 * Its buttons store the finished level in PlayerPrefs under playerlevel and load either the next
 * scene or scene 1. Scene 13 shows only a congratulation and a menu button. All layout is offset
 * from xpozicia, which Main sets.
 */
#pragma warning disable 219
using System;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class gui : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin gSkin;

	public UnityEngine.Texture2D backdrop;

	private bool isLoading = false;

	/// <summary>
	/// Left edge for the centred labels and buttons, set by Main to width/2 - 85; until Main runs
	/// it holds the default 0.
	/// </summary>
	private int xpozicia;

	/// <summary>
	/// HUD text used twice: parsed as an integer crystal count for the save update, and shown as
	/// text in OnGUI. Int32.Parse throws if it holds anything but an integer.
	/// </summary>
	public UnityEngine.GUIText kristalebi;

	public UnityEngine.GUIText drotextura;

	public UnityEngine.GUITexture kristback;

	public UnityEngine.GUITexture droback;

	public UnityEngine.GUIText profili;

	public virtual void Start()
	{
		// Both components are off while this screen is up; every button below turns MouseOrbit
		// back on before leaving.
		this.GetComponent<pausemenu>().enabled = false;
		this.GetComponent<MouseOrbit>().enabled = false;
		this.shenaxva();
	}

	/// <summary>
	/// All five slot files must exist, or the reads throw before any slot is written. A slot whose
	/// name matches must also hold numeric crystals, time and level lines, or parsing throws and
	/// later slots are not updated.
	/// </summary>
	public virtual void shenaxva()
	{
		System.IO.StreamReader reader = new System.IO.StreamReader("saves/sloti1.qoqi");
		string saxeli = reader.ReadLine();
		string qula = reader.ReadLine();
		string dro = reader.ReadLine();
		string level = reader.ReadLine();
		// Every reader is closed before the writers below reopen and truncate the same paths.
		reader.Close();
		System.IO.StreamReader reader1 = new System.IO.StreamReader("saves/sloti2.qoqi");
		string saxeli1 = reader1.ReadLine();
		string qula1 = reader1.ReadLine();
		string dro1 = reader1.ReadLine();
		string level1 = reader1.ReadLine();
		reader1.Close();
		System.IO.StreamReader reader2 = new System.IO.StreamReader("saves/sloti3.qoqi");
		string saxeli2 = reader2.ReadLine();
		string qula2 = reader2.ReadLine();
		string dro2 = reader2.ReadLine();
		string level2 = reader2.ReadLine();
		reader2.Close();
		System.IO.StreamReader reader3 = new System.IO.StreamReader("saves/sloti4.qoqi");
		string saxeli3 = reader3.ReadLine();
		string qula3 = reader3.ReadLine();
		string dro3 = reader3.ReadLine();
		string level3 = reader3.ReadLine();
		reader3.Close();
		System.IO.StreamReader reader4 = new System.IO.StreamReader("saves/sloti5.qoqi");
		string saxeli4 = reader4.ReadLine();
		string qula4 = reader4.ReadLine();
		string dro4 = reader4.ReadLine();
		string level4 = reader4.ReadLine();
		reader4.Close();
		// A slot is rewritten only if its name equals the profile and its stored level is not
		// above loadedLevel - 1. Example: stored level 3, crystals 12, time 40.5; finishing scene
		// 5 with 7 crystals and time 20 gives 5 - 1 = 4 >= 3, so the slot becomes 19, 60.5 and 4.
		// Reaching this screen from scene 3 gives 2 < 3, and the slot is left unchanged. Several
		// slots with the same name are all updated.
		if (saxeli == this.profili.text && !(checked(UnityEngine.Application.loadedLevel - 1) < System.Int32.Parse(level)))
		{
			// Rewrites the whole file in the same four-line order, so highscores still reads name,
			// crystals and time from the first three lines.
			System.IO.StreamWriter writer = new System.IO.StreamWriter("saves/sloti1.qoqi");
			writer.WriteLine(this.profili.text);
			writer.WriteLine(checked(System.Int32.Parse(qula) + System.Int32.Parse(this.kristalebi.text)));
			writer.WriteLine(System.Single.Parse(dro) + System.Single.Parse(this.drotextura.text));
			writer.WriteLine(checked(UnityEngine.Application.loadedLevel - 1));
			writer.Close();
		}

		if (saxeli1 == this.profili.text && !(checked(UnityEngine.Application.loadedLevel - 1) < System.Int32.Parse(level1)))
		{
			System.IO.StreamWriter writer1 = new System.IO.StreamWriter("saves/sloti2.qoqi");
			writer1.WriteLine(this.profili.text);
			writer1.WriteLine(checked(System.Int32.Parse(qula1) + System.Int32.Parse(this.kristalebi.text)));
			writer1.WriteLine(System.Single.Parse(dro1) + System.Single.Parse(this.drotextura.text));
			writer1.WriteLine(checked(UnityEngine.Application.loadedLevel - 1));
			writer1.Close();
		}

		if (saxeli2 == this.profili.text && !(checked(UnityEngine.Application.loadedLevel - 1) < System.Int32.Parse(level2)))
		{
			System.IO.StreamWriter writer2 = new System.IO.StreamWriter("saves/sloti3.qoqi");
			writer2.WriteLine(this.profili.text);
			writer2.WriteLine(checked(System.Int32.Parse(qula2) + System.Int32.Parse(this.kristalebi.text)));
			writer2.WriteLine(System.Single.Parse(dro2) + System.Single.Parse(this.drotextura.text));
			writer2.WriteLine(checked(UnityEngine.Application.loadedLevel - 1));
			writer2.Close();
		}

		if (saxeli3 == this.profili.text && !(checked(UnityEngine.Application.loadedLevel - 1) < System.Int32.Parse(level3)))
		{
			System.IO.StreamWriter writer3 = new System.IO.StreamWriter("saves/sloti4.qoqi");
			writer3.WriteLine(this.profili.text);
			writer3.WriteLine(checked(System.Int32.Parse(qula3) + System.Int32.Parse(this.kristalebi.text)));
			writer3.WriteLine(System.Single.Parse(dro3) + System.Single.Parse(this.drotextura.text));
			writer3.WriteLine(checked(UnityEngine.Application.loadedLevel - 1));
			writer3.Close();
		}

		if (saxeli4 == this.profili.text && !(checked(UnityEngine.Application.loadedLevel - 1) < System.Int32.Parse(level4)))
		{
			System.IO.StreamWriter writer4 = new System.IO.StreamWriter("saves/sloti5.qoqi");
			writer4.WriteLine(this.profili.text);
			writer4.WriteLine(checked(System.Int32.Parse(qula4) + System.Int32.Parse(this.kristalebi.text)));
			writer4.WriteLine(System.Single.Parse(dro4) + System.Single.Parse(this.drotextura.text));
			writer4.WriteLine(checked(UnityEngine.Application.loadedLevel - 1));
			writer4.Close();
		}
	}

	public virtual void OnGUI()
	{
		// Re-applied on every GUI call, so the cursor stays unlocked and visible while this screen
		// is shown.
		UnityEngine.Screen.lockCursor = false;
		UnityEngine.Screen.showCursor = true;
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
		// The backdrop is twice the screen height wide and centred horizontally. Example: at
		// 1280x720 it is 1440 wide at x = (1280 - 1440) * 0.5 = -80, overhanging 80 pixels on each
		// side.
		UnityEngine.GUI.Label(checked(new UnityEngine.Rect((UnityEngine.Screen.width - UnityEngine.Screen.height * 2) * 0.5f, 0, UnityEngine.Screen.height * 2, UnityEngine.Screen.height)), string.Empty, backgroundStyle);
		UnityEngine.GUI.Label(new UnityEngine.Rect(checked(this.xpozicia - 100), 150, 400, 100), "YOU HAVE COLLECTED: " + this.kristalebi.text + " CRYSTALS", "sure");
		UnityEngine.GUI.Label(new UnityEngine.Rect(checked(this.xpozicia - 10), 250, 400, 100), "YOUR TIME IS: " + this.drotextura.text, "sure");
		// Disabling these HUD elements hides them, but their text stays readable, so the values
		// appear only as the labels above.
		this.kristalebi.GetComponent<UnityEngine.GUIText>().enabled = false;
		this.drotextura.GetComponent<UnityEngine.GUIText>().enabled = false;
		this.kristback.GetComponent<UnityEngine.GUITexture>().enabled = false;
		this.droback.GetComponent<UnityEngine.GUITexture>().enabled = false;
		// Scene 13 gets no NEXT LEVEL button, and its MAIN MENU button does not write playerlevel.
		if (UnityEngine.Application.loadedLevel != 13)
		{
			// Both buttons sit at 70% of the screen height, e.g. y = 504 on a 720-pixel screen.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(checked(this.xpozicia - 100), UnityEngine.Screen.height - UnityEngine.Screen.height * 0.3f, 170, 35), "NEXT LEVEL"))
			{
				this.GetComponent<MouseOrbit>().enabled = true;
				this.isLoading = true;
				GameControl.dabneleba = false;
				// Stores the level just finished. menugui's CONTINUE loads playerlevel + 1, the
				// same scene this button loads next.
				UnityEngine.PlayerPrefs.SetInt("playerlevel", UnityEngine.Application.loadedLevel);
				UnityEngine.Application.LoadLevel(checked(UnityEngine.Application.loadedLevel + 1));
			}

			if (UnityEngine.GUI.Button(new UnityEngine.Rect(checked(this.xpozicia + 140), UnityEngine.Screen.height - UnityEngine.Screen.height * 0.3f, 170, 35), "MAIN MENU"))
			{
				this.GetComponent<MouseOrbit>().enabled = true;
				this.isLoading = true;
				GameControl.dabneleba = false;
				UnityEngine.PlayerPrefs.SetInt("playerlevel", UnityEngine.Application.loadedLevel);
				UnityEngine.Application.LoadLevel(1);
			}
		}
		else
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(checked(this.xpozicia - 70), 50, 400, 100), "CONGRATULATIONS", "header");
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(checked(this.xpozicia + 10), UnityEngine.Screen.height - UnityEngine.Screen.height * 0.3f, 170, 35), "MAIN MENU"))
			{
				this.GetComponent<MouseOrbit>().enabled = true;
				GameControl.dabneleba = false;
				UnityEngine.Application.LoadLevel(1);
			}
		}
	}

	public virtual void Main()
	{
		// Example: at width 1280 this gives 640 - 85 = 555, so a 170-wide control starting there
		// is centred.
		this.xpozicia = checked(UnityEngine.Screen.width / 2 - 85);
	}
}
