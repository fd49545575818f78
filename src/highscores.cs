/*
 * Builds a five-row leaderboard from the same slot files that the level-end screen updates. The
 * name, crystals and time of each slot go into three parallel arrays that share indices. Start
 * fills the arrays from slots 1 to 5 and sorts them in place: most crystals first and, on equal
 * crystals, the smaller time first. OnGUI then draws the five rows in that order inside a box to
 * the right of the screen centre.
 */
#pragma warning disable 219
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class highscores : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Crystal counts are kept as strings and parsed with Int32.Parse at every comparison, so every
	/// slot needs a numeric second line.
	/// </summary>
	public UnityScript.Lang.Array qulebismasivi;

	public UnityScript.Lang.Array saxelebismasivi;

	public UnityScript.Lang.Array droismasivi;

	public UnityEngine.GUISkin gSkin;

	/// <summary>
	/// The arrays start empty; Start writes indices 0 to 4.
	/// </summary>
	public highscores()
	{
		this.qulebismasivi = new UnityScript.Lang.Array();
		this.saxelebismasivi = new UnityScript.Lang.Array();
		this.droismasivi = new UnityScript.Lang.Array();
	}

	public virtual void Start()
	{
		// Only the first three lines of each slot are read; the level line is ignored here.
		System.IO.StreamReader reader = new System.IO.StreamReader("saves/sloti1.qoqi");
		string saxeli = reader.ReadLine();
		string qula = reader.ReadLine();
		string dro = reader.ReadLine();
		reader.Close();
		this.saxelebismasivi[0] = saxeli;
		this.qulebismasivi[0] = qula;
		this.droismasivi[0] = dro;
		System.IO.StreamReader reader1 = new System.IO.StreamReader("saves/sloti2.qoqi");
		string saxeli1 = reader1.ReadLine();
		string qula1 = reader1.ReadLine();
		string dro1 = reader1.ReadLine();
		reader1.Close();
		this.saxelebismasivi[1] = saxeli1;
		this.qulebismasivi[1] = qula1;
		this.droismasivi[1] = dro1;
		System.IO.StreamReader reader2 = new System.IO.StreamReader("saves/sloti3.qoqi");
		string saxeli2 = reader2.ReadLine();
		string qula2 = reader2.ReadLine();
		string dro2 = reader2.ReadLine();
		reader2.Close();
		this.saxelebismasivi[2] = saxeli2;
		this.qulebismasivi[2] = qula2;
		this.droismasivi[2] = dro2;
		System.IO.StreamReader reader3 = new System.IO.StreamReader("saves/sloti4.qoqi");
		string saxeli3 = reader3.ReadLine();
		string qula3 = reader3.ReadLine();
		string dro3 = reader3.ReadLine();
		reader3.Close();
		this.saxelebismasivi[3] = saxeli3;
		this.qulebismasivi[3] = qula3;
		this.droismasivi[3] = dro3;
		System.IO.StreamReader reader4 = new System.IO.StreamReader("saves/sloti5.qoqi");
		string saxeli4 = reader4.ReadLine();
		string qula4 = reader4.ReadLine();
		string dro4 = reader4.ReadLine();
		reader4.Close();
		this.saxelebismasivi[4] = saxeli4;
		this.qulebismasivi[4] = qula4;
		this.droismasivi[4] = dro4;
		// Exchange sort: for each position i, every later j is compared with what currently sits
		// at i and swapped in if it ranks higher. Example with crystals 5, 9, 9 and times 30, 40,
		// 20: i = 0 gives 9(40), 5, 9(20), then the tie swap gives 9(20), 5, 9(40); i = 1 gives
		// 9(20), 9(40), 5.
		for (int i = 0; i <= 4; i = checked(i + 1))
		{
			// j starts at i, so the first comparison is an entry with itself and never swaps.
			for (int j = i; j <= 4; j = checked(j + 1))
			{
				if (System.Int32.Parse((string)this.qulebismasivi[i]) < System.Int32.Parse((string)this.qulebismasivi[j]))
				{
					// All three arrays swap together, so each row's name, crystals and time stay
					// at one index.
					string temporaryVariable_qula = (string)this.qulebismasivi[i];
					string temporaryVariable_saxeli = (string)this.saxelebismasivi[i];
					string temporaryVariable_dro = (string)this.droismasivi[i];
					this.saxelebismasivi[i] = this.saxelebismasivi[j];
					this.saxelebismasivi[j] = temporaryVariable_saxeli;
					this.qulebismasivi[i] = this.qulebismasivi[j];
					this.qulebismasivi[j] = temporaryVariable_qula;
					this.droismasivi[i] = this.droismasivi[j];
					this.droismasivi[j] = temporaryVariable_dro;
				}

				// Tested on the values at i and j after any first swap; equal crystals fall back
				// to the smaller time.
				if (System.Int32.Parse((string)this.qulebismasivi[i]) == System.Int32.Parse((string)this.qulebismasivi[j]) && System.Single.Parse((string)this.droismasivi[i]) > System.Single.Parse((string)this.droismasivi[j]))
				{
					string temporaryVariable_qula1 = (string)this.qulebismasivi[i];
					string temporaryVariable_saxeli1 = (string)this.saxelebismasivi[i];
					string temporaryVariable_dro1 = (string)this.droismasivi[i];
					this.saxelebismasivi[i] = this.saxelebismasivi[j];
					this.saxelebismasivi[j] = temporaryVariable_saxeli1;
					this.qulebismasivi[i] = this.qulebismasivi[j];
					this.qulebismasivi[j] = temporaryVariable_qula1;
					this.droismasivi[i] = this.droismasivi[j];
					this.droismasivi[j] = temporaryVariable_dro1;
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		// Sets this script's GUI depth to 2 relative to other OnGUI scripts; lower depth values
		// draw on top.
		UnityEngine.GUI.depth = 2;
		if (this.gSkin)
		{
			UnityEngine.GUI.skin = this.gSkin;
		}
		else
		{
			UnityEngine.Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}

		// The box starts 90 pixels right of centre at 40.2% of the height, and is 38% of the width
		// and 30% of the height. The rows start 10 pixels further right.
		UnityEngine.GUI.Box(new UnityEngine.Rect(checked(UnityEngine.Screen.width / 2 + 90), UnityEngine.Screen.height / 2 - UnityEngine.Screen.height * 0.098f, UnityEngine.Screen.width * 0.38f, UnityEngine.Screen.height * 0.3f), string.Empty);
		// Rows are 6% of the height apart, from 9% above the middle to 15% below it. Each time is
		// shown divided by 60, e.g. a stored 150 appears as 2.5.
		UnityEngine.GUI.Label(new UnityEngine.Rect(checked(UnityEngine.Screen.width / 2 + 100), UnityEngine.Screen.height / 2 - UnityEngine.Screen.height * 0.09f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.05f), this.saxelebismasivi[0] + "  CRYSTALS: " + this.qulebismasivi[0] + "  TIME:  " + System.Single.Parse((string)this.droismasivi[0]) / 60, "highscores");
		UnityEngine.GUI.Label(new UnityEngine.Rect(checked(UnityEngine.Screen.width / 2 + 100), UnityEngine.Screen.height / 2 - UnityEngine.Screen.height * 0.03f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.05f), this.saxelebismasivi[1] + "  CRYSTALS: " + this.qulebismasivi[1] + "  TIME:  " + System.Single.Parse((string)this.droismasivi[1]) / 60, "highscores");
		UnityEngine.GUI.Label(new UnityEngine.Rect(checked(UnityEngine.Screen.width / 2 + 100), UnityEngine.Screen.height / 2 + UnityEngine.Screen.height * 0.03f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.05f), this.saxelebismasivi[2] + "  CRYSTALS: " + this.qulebismasivi[2] + "  TIME:  " + System.Single.Parse((string)this.droismasivi[2]) / 60, "highscores");
		UnityEngine.GUI.Label(new UnityEngine.Rect(checked(UnityEngine.Screen.width / 2 + 100), UnityEngine.Screen.height / 2 + UnityEngine.Screen.height * 0.09f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.05f), this.saxelebismasivi[3] + "  CRYSTALS: " + this.qulebismasivi[3] + "  TIME:  " + System.Single.Parse((string)this.droismasivi[3]) / 60, "highscores");
		UnityEngine.GUI.Label(new UnityEngine.Rect(checked(UnityEngine.Screen.width / 2 + 100), UnityEngine.Screen.height / 2 + UnityEngine.Screen.height * 0.15f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.05f), this.saxelebismasivi[4] + "  CRYSTALS: " + this.qulebismasivi[4] + "  TIME:  " + System.Single.Parse((string)this.droismasivi[4]) / 60, "highscores");
	}

	public virtual void Main()
	{
	}
}
