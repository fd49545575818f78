/*
 * Shows the first line of saves/profile.qoqi in the attached GUI text, read on wake and again on
 * every fixed physics step.
 */
using UnityEngine;

[System.Serializable]
public class profile : MonoBehaviour 
{

	public static  string profili;
	public static  string sloti;
	
	     public void Awake()
		 {
             // ReadLine returns null for an empty file.
             System.IO.StreamReader file = new System.IO.StreamReader("saves/profile.qoqi");
             string line = file.ReadLine();
             file.Close();
             guiText.text = line;
		 }
	   public void FixedUpdate()  
	     {
            // Re-reading every step picks up later writes to the file.
            System.IO.StreamReader file = new System.IO.StreamReader("saves/profile.qoqi");
            string line = file.ReadLine();
            file.Close();
            guiText.text = line;
		 }
	
	
	public void Main () 
	{

	
	}
	
}
