/*
 * Draws a name field with Ok and Cancel buttons for creating a profile in the slot
 * chooseprofile.selectedSlot. Ok reads the first line of each of the five slot files as the names
 * already taken and rejects a blank or duplicate name with a warning. Otherwise it writes the new
 * slot file through chacera, calls chooseprofile's Start and hides this dialog. The washla dialog
 * is switched off on every GUI pass while this one draws.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class sheqmna : MonoBehaviour
{
	private int xpozicia;
	public string stringToEdit;
	public GUIText warning;
	public GUISkin gSkin;
	public GUIText selecdetprofil;
	public sheqmna()
	{
	}

	public void OnGUI()
	{
		GUI.depth = 2;
		if (gSkin)
		{
			GUI.skin = gSkin;
		}
		else
		{
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
		this.GetComponent<washla>().enabled = false;
		// The field accepts at most 9 characters.
		stringToEdit = GUI.TextField(new Rect(xpozicia + 190, Screen.height - Screen.height * 0.58f, 170, 30), stringToEdit, 9);
		if (GUI.Button(new Rect(xpozicia + 190, Screen.height - Screen.height * 0.517f, 80, 40), "Ok"))
		{
			System.IO.StreamReader stream = new System.IO.StreamReader("saves/sloti1.qoqi");
			string prof1 = stream.ReadLine();
			stream.Close();
			System.IO.StreamReader stream2 = new System.IO.StreamReader("saves/sloti2.qoqi");
			string prof2 = stream2.ReadLine();
			stream2.Close();
			System.IO.StreamReader stream3 = new System.IO.StreamReader("saves/sloti3.qoqi");
			string prof3 = stream3.ReadLine();
			stream3.Close();
			System.IO.StreamReader stream4 = new System.IO.StreamReader("saves/sloti4.qoqi");
			string prof4 = stream4.ReadLine();
			stream4.Close();
			System.IO.StreamReader stream5 = new System.IO.StreamReader("saves/sloti5.qoqi");
			string prof5 = stream5.ReadLine();
			stream5.Close();
			// Counts an empty string or one to ten spaces as no name. Because the field holds at
			// most 9 characters, this covers every entry made only of spaces.
			if (stringToEdit == string.Empty || stringToEdit == " " || stringToEdit == "  " || stringToEdit == "   " || stringToEdit == "    " || stringToEdit == "     " || stringToEdit == "      " || stringToEdit == "       " || stringToEdit == "        " || stringToEdit == "         " || stringToEdit == "          ")
			{
				this.warning.enabled = true;
				this.warning.text = "Please type another name";
				this.selecdetprofil.enabled = false;
			}
			else if (stringToEdit == prof1 || stringToEdit == prof2 || stringToEdit == prof3 || stringToEdit == prof4 || stringToEdit == prof5)
			{
				warning.enabled = true;
				selecdetprofil.enabled = false;
			}
			else
			{
				chacera(chooseprofile.selectedSlot);
				// Runs after chacera has closed the new slot file, so the file is already on disk
				// when chooseprofile's Start runs.
				this.GetComponent<chooseprofile>().Start();
				this.enabled = false;
				this.warning.enabled = false;
				this.selecdetprofil.text = this.stringToEdit;
				this.selecdetprofil.enabled = true;
			}
		}
		if (GUI.Button(new Rect(xpozicia + 280, Screen.height - Screen.height * 0.517f, 80, 40), "Cancel"))
		{
			this.enabled = false;
			warning.enabled = false;
		}
	}
	public void chacera(string mnishvneloba)
	{
		// Overwrites the slot file with the same four-line layout washla uses for a cleared slot:
		// the name first, then three zero lines.
		System.IO.StreamWriter file = new System.IO.StreamWriter("saves/" + chooseprofile.selectedSlot + ".qoqi");
		file.WriteLine(this.stringToEdit);
		file.WriteLine(0);
		file.WriteLine(0);
		file.WriteLine(0);
		file.Close();
	}
	public void Main()
	{
		// Centres the dialog horizontally. For example, a screen 800 wide gives 315, which puts
		// the field and Ok at x 505 and Cancel at x 595.
		xpozicia = Screen.width / 2 - 85;
	}
}
