/*
 * Confirms clearing the profile in chooseprofile.selectedSlot. Yes reads that slot's first line;
 * if it equals the profil label text, saves/profile.qoqi is reset to a no-profile line. The slot
 * is then overwritten with "Empty" and three zeros, chooseprofile's Start is called, and this
 * dialog and the selected-profile label are hidden. No only closes the dialog.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class washla : MonoBehaviour
{
	private int xpozicia;
	public GUIText profil;
	public GUISkin gSkin;
	public GUIText warning;
	public GUIText slectedprofile;
	public washla()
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
		GUI.Label(new Rect(xpozicia + 190, Screen.height - Screen.height * 0.58f, 170, 30), "ARE YOU SURE?", "sure");
		if (GUI.Button(new Rect(xpozicia + 190, Screen.height - Screen.height * 0.517f, 80, 40), "Yes"))
		{
			System.IO.StreamReader stream = new System.IO.StreamReader("saves/" + chooseprofile.selectedSlot + ".qoqi");
			string prof = stream.ReadLine();
			stream.Close();
			// saves/profile.qoqi is reset only when the slot being cleared holds the profile shown
			// in profil; clearing any other slot leaves it alone.
			if(prof == profil.text)
			{
				System.IO.StreamWriter profileWriter = new System.IO.StreamWriter("saves/profile.qoqi");
				profileWriter.WriteLine("Profile is not choosen");
				profileWriter.Close();
			}
			// Uses the same name-then-three-numbers layout that sheqmna.chacera writes, with
			// "Empty" as the name.
			System.IO.StreamWriter filer = new System.IO.StreamWriter("saves/" + chooseprofile.selectedSlot + ".qoqi");
			filer.WriteLine("Empty");
			filer.WriteLine(0);
			filer.WriteLine(0);
			filer.WriteLine(0);
			filer.Close();
			this.GetComponent<chooseprofile>().Start();
			this.enabled = false;
			this.slectedprofile.enabled = false;
		}
		if (GUI.Button(new Rect(xpozicia + 280, Screen.height - Screen.height * 0.517f, 80, 40), "No"))
		{
			this.enabled = false;
		}
	}

	public void Main()
	{
		// Uses the same offset as sheqmna, so both dialogs draw their buttons at the same screen
		// positions.
		xpozicia = Screen.width / 2 - 85;
	}
}
