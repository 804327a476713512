/*
 * Handles clicks on menu objects by tag. Difficulty buttons load PlayScene and set MemoryScript's
 * static difficulty flags, while mode and colour buttons write to the Memory-tagged instance. The
 * info button opens the Info scene, and the audio button flips the mute flag.
 */
using UnityEngine;
using System;
[System.Serializable]
public class MenuButtons : MonoBehaviour
{
	public MenuButtons()
	{
	}
	public virtual void OnMouseDown()
	{
		if (this.gameObject.tag == "EasyButton")
		{
			Application.LoadLevel("PlayScene");
			// Exactly one of the three static flags is left true; GOMain uses this to pick which
			// best score to show.
			MemoryScript.isHard = false;
			MemoryScript.isMedium = false;
			MemoryScript.isEasy = true;
        }
		
		else if (this.gameObject.tag == "MediumButton")
		{
			Application.LoadLevel("PlayScene");
			MemoryScript.isHard = false;
			MemoryScript.isMedium = true;
			MemoryScript.isEasy = false;
		}
		else if (this.gameObject.tag == "HardButton")
		{
			Application.LoadLevel("PlayScene");
			MemoryScript.isHard = true;
			MemoryScript.isMedium = false;
			MemoryScript.isEasy = false;
		}
		else if (this.gameObject.tag == "2DModeButton")
		{
			// MenuMain and GOMain use this as an index into per-mode sprite arrays, so only 0 and
			// 1 are meaningful there.
			GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().SelectedMode = 0;
		} 
		else if (this.gameObject.tag == "3DModeButton")
		{
			GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().SelectedMode = 1;
		}
		else if (this.gameObject.tag == "ColourOrange")
		{
			// MenuMain uses ColourShadeNumber minus one as an array index, so orange's 2 selects
			// element 1 and pink's 1 selects element 0.
			GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().ColourShadeNumber = 2;
		}
		else if (this.gameObject.tag == "ColourBlue")
		{
			GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().ColourShadeNumber = 3;
		}
		else if (this.gameObject.tag == "ColourGreen")
		{
			GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().ColourShadeNumber = 4;
		}
		else if (this.gameObject.tag == "ColourPink")
		{
			GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().ColourShadeNumber = 1;
		}
		else if (this.gameObject.tag == "ColourYellow")
		{
			GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().ColourShadeNumber = 5;
		}
		else if (this.gameObject.tag == "InfoButton")
		{
			Application.LoadLevel("Info");
		}
        else if(this.gameObject.tag =="AudioButton")
        {
            // Toggles isMute; BGMusic copies it onto the music source on its next Update.
            if(!GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().isMute)
            {
                GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().isMute = true;

            }
            else {
                GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().isMute = false;
            }
        }
	}
	public virtual void Main()
	{
	}
}
