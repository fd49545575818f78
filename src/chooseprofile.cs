/*
 * Runs the profile picker: Start reads the first line of five save files into the slot labels, and
 * OnGUI draws one button per slot plus Load and Delete. Clicking a slot stores its name in the
 * static selectedSlot. For an "Empty" label the click enables sheqmna, and for any other label it
 * disables sheqmna and washla. Load passes the chosen label to SaveProfile, which writes it to
 * saves/profile.qoqi and switches this menu, sheqmna and washla off before menugui is switched on.
 * Delete only enables washla.
 */
using System;
using System.IO;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class chooseprofile : MonoBehaviour
{
	/// <summary>
	/// Left edge that centres a 170-pixel column; for a 1280-wide screen Main sets 1280 / 2 - 85 =
	/// 555, so the column spans 555 to 725, and before Main runs it is 0, the left screen edge.
	/// </summary>
	private int xpozicia;

	/// <summary>
	/// Public and static, so the choice outlives this component and any script can read it; it
	/// starts null and holds "sloti1" to "sloti5" once a slot is clicked.
	/// </summary>
	public static string selectedSlot;

	public GUIText warning;

	public GUIText selecdetprofil;

	public GUISkin gSkin;

	/// <summary>
	/// Label of slot 1, taken from the first line of saves/sloti1.qoqi; the literal "Empty" marks a
	/// free slot, and the next four fields follow the same rule for their own files.
	/// </summary>
	public string cakitxuli;

	public string cakitxuli2;

	public string cakitxuli3;

	public string cakitxuli4;

	public string cakitxuli5;

	public void Start()
	{
		StreamReader cakitxuli_reader;
		StreamReader cakitxuli_reader2;
		StreamReader cakitxuli_reader3;
		StreamReader cakitxuli_reader4;
		StreamReader cakitxuli_reader5;
		// Paths are resolved against the process working directory; each file must exist because
		// StreamReader throws on a missing path, and ReadLine returns null for an empty file,
		// which leaves that button with no text.
		cakitxuli_reader = new StreamReader("saves/sloti1.qoqi");
		cakitxuli = cakitxuli_reader.ReadLine();
		cakitxuli_reader.Close();
		cakitxuli_reader2 = new StreamReader("saves/sloti2.qoqi");
		cakitxuli2 = cakitxuli_reader2.ReadLine();
		cakitxuli_reader2.Close();
		cakitxuli_reader3 = new StreamReader("saves/sloti3.qoqi");
		cakitxuli3 = cakitxuli_reader3.ReadLine();
		cakitxuli_reader3.Close();
		cakitxuli_reader4 = new StreamReader("saves/sloti4.qoqi");
		cakitxuli4 = cakitxuli_reader4.ReadLine();
		cakitxuli_reader4.Close();
		cakitxuli_reader5 = new StreamReader("saves/sloti5.qoqi");
		cakitxuli5 = cakitxuli_reader5.ReadLine();
		cakitxuli_reader5.Close();
	}

	public void OnGUI()
	{
		// Lower GUI.depth values draw on top, so OnGUI scripts with a depth below 2 cover this
		// menu.
		GUI.depth = 2;
		if (gSkin)
		{
			GUI.skin = gSkin;
		}
		else
		{
			// While gSkin is unset, this logs on every OnGUI call and the default skin stays in
			// use.
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
		// The 400-pixel header starts 190 pixels left of centre and needs a "header" style in the
		// active skin.
		GUI.Label(new Rect(Screen.width / 2 - 190, 50f, 400f, 100f), "SNOWBALL ADVENTURE", "header");
		// Buttons stack downward from 40% of the height; on an 800-tall screen the slots sit at y
		// 320, 384, 448, 512 and 576, 64 pixels apart for 50-pixel buttons, and Load and Delete
		// sit at 640.
		if (GUI.Button(new Rect(xpozicia, Screen.height - Screen.height * 0.6f, 170f, 50f), cakitxuli))
		{
			selectedSlot = "sloti1";
			// Only the exact text "Empty" counts as free, so any other first line, null included,
			// takes the occupied branch.
			if (cakitxuli == "Empty")
			{
				selectedSlot = "sloti1";
				this.GetComponent<sheqmna>().enabled = true;
			}
			else
			{
				// Switching washla off here undoes a Delete click made for a slot selected
				// earlier.
				this.GetComponent<sheqmna>().enabled = false;
				this.GetComponent<washla>().enabled = false;
			}
			// Every slot click hides warning and shows the clicked label in selecdetprofil,
			// whether or not the slot is free.
			warning.enabled = false;
			selecdetprofil.text = cakitxuli;
			selecdetprofil.enabled = true;
		}
		if (GUI.Button(new Rect(xpozicia, Screen.height - Screen.height * 0.52f, 170f, 50f), cakitxuli2))
		{
			selectedSlot = "sloti2";
			if (cakitxuli2 == "Empty")
			{
				this.GetComponent<sheqmna>().enabled = true;
			}
			else
			{
				this.GetComponent<sheqmna>().enabled = false;
				this.GetComponent<washla>().enabled = false;
			}
			warning.enabled = false;
			selecdetprofil.text = cakitxuli2;
			selecdetprofil.enabled = true;
		}
		if (GUI.Button(new Rect(xpozicia, Screen.height - Screen.height * 0.44f, 170f, 50f), cakitxuli3))
		{
			selectedSlot = "sloti3";
			if (cakitxuli3 == "Empty")
			{
				this.GetComponent<sheqmna>().enabled = true;
			}
			else
			{
				this.GetComponent<sheqmna>().enabled = false;
				this.GetComponent<washla>().enabled = false;
			}
			warning.enabled = false;
			selecdetprofil.text = cakitxuli3;
			selecdetprofil.enabled = true;
		}
		if (GUI.Button(new Rect(xpozicia, Screen.height - Screen.height * 0.36f, 170f, 50f), cakitxuli4))
		{
			selectedSlot = "sloti4";
			if (cakitxuli4 == "Empty")
			{
				this.GetComponent<sheqmna>().enabled = true;
			}
			else
			{
				this.GetComponent<sheqmna>().enabled = false;
				this.GetComponent<washla>().enabled = false;
			}
			warning.enabled = false;
			selecdetprofil.text = cakitxuli4;
			selecdetprofil.enabled = true;
		}
		if (GUI.Button(new Rect(xpozicia, Screen.height - Screen.height * 0.28f, 170f, 50f), cakitxuli5))
		{
			selectedSlot = "sloti5";
			if (cakitxuli5 == "Empty")
			{
				this.GetComponent<sheqmna>().enabled = true;
			}
			else
			{
				this.GetComponent<sheqmna>().enabled = false;
				this.GetComponent<washla>().enabled = false;
			}
			warning.enabled = false;
			selecdetprofil.text = cakitxuli5;
			selecdetprofil.enabled = true;
		}
		// Load checks selectedSlot against each slot in turn and does nothing for an "Empty" slot
		// or before any slot is picked, but selecdetprofil is hidden in every case.
		if (GUI.Button(new Rect(xpozicia, Screen.height - Screen.height * 0.2f, 80f, 50f), "Load"))
		{
			if (selectedSlot == "sloti1" && cakitxuli != "Empty")
			{
				this.SaveProfile(cakitxuli);
				// menugui is enabled after SaveProfile has already disabled this component, so the
				// two menus swap places.
				this.GetComponent<menugui>().enabled = true;
			}
			if (selectedSlot == "sloti2" && cakitxuli2 != "Empty")
			{
				this.SaveProfile(cakitxuli2);
				this.GetComponent<menugui>().enabled = true;
			}
			if (selectedSlot == "sloti3" && cakitxuli3 != "Empty")
			{
				this.SaveProfile(cakitxuli3);
				this.GetComponent<menugui>().enabled = true;
			}
			if (selectedSlot == "sloti4" && cakitxuli4 != "Empty")
			{
				this.SaveProfile(cakitxuli4);
				this.GetComponent<menugui>().enabled = true;
			}
			if (selectedSlot == "sloti5" && cakitxuli5 != "Empty")
			{
				this.SaveProfile(cakitxuli5);
				this.GetComponent<menugui>().enabled = true;
			}
			selecdetprofil.enabled = false;
		}
		// Delete sits 90 pixels right of Load, leaving a 10-pixel gap inside the 170-pixel column;
		// it enables washla only for an occupied selection and writes no file itself.
		if (GUI.Button(new Rect(xpozicia + 90, Screen.height - Screen.height * 0.2f, 80f, 50f), "Delete"))
		{
			if (selectedSlot == "sloti1" && cakitxuli != "Empty")
			{
				this.GetComponent<washla>().enabled = true;
			}
			if (selectedSlot == "sloti2" && cakitxuli2 != "Empty")
			{
				this.GetComponent<washla>().enabled = true;
			}
			if (selectedSlot == "sloti3" && cakitxuli3 != "Empty")
			{
				this.GetComponent<washla>().enabled = true;
			}
			if (selectedSlot == "sloti4" && cakitxuli4 != "Empty")
			{
				this.GetComponent<washla>().enabled = true;
			}
			if (selectedSlot == "sloti5" && cakitxuli5 != "Empty")
			{
				this.GetComponent<washla>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Overwrites saves/profile.qoqi with the single line chasaceri, and Close flushes that line to
	/// disk before the three menus are switched off.
	/// </summary>
	public void SaveProfile(string chasaceri)
	{
		StreamWriter writer;
		writer = new StreamWriter("saves/profile.qoqi");
		writer.WriteLine(chasaceri);
		writer.Close();
		// This disables the first chooseprofile on this GameObject, and the OnGUI call in progress
		// still draws its remaining controls.
		this.GetComponent<chooseprofile>().enabled = false;
		this.GetComponent<sheqmna>().enabled = false;
		this.GetComponent<washla>().enabled = false;
	}

	public void Main()
	{
		// Integer division floors odd widths, so 1281 / 2 - 85 gives 555.
		xpozicia = Screen.width / 2 - 85;
	}
}
