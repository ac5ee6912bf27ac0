/*
 * Draws the level select menu with IMGUI. Start loads UnlockedLevel, Stars and Difficulty from
 * PlayerPrefs and resets timeScale. Each OnGUI pass draws the level buttons in red, redraws the
 * unlocked ones in green over them, and adds rate, settings and exit buttons. A level button loads
 * its scene only when UnlockedLevel lies in that level's range.
 */
using UnityEngine;
using System;

[Serializable]
public class Level : MonoBehaviour
{
	/// <summary>
	/// Read from a float key and truncated, and a missing key reads as 0, which leaves only level 1
	/// open.
	/// </summary>
	public int UnlockedLevel;
	public int Stars;
	public int Difficulty;
	public bool toggle;
	public bool toggleJo;

	public Level ()
	{
		toggle = true;
		toggleJo = true;
	}

	public virtual void Start ()
	{
		LoadGame ();
		LoadStars ();
		LoadJo ();
		// Time.timeScale persists across scene loads, so a zero scale left over from a level would
		// otherwise carry into this menu.
		Time.timeScale = 1;
	}

	public virtual void LoadGame ()
	{
		UnlockedLevel = (int)PlayerPrefs.GetFloat ("Level");
	}

	public virtual void LoadStars ()
	{
		Stars = (int)PlayerPrefs.GetFloat ("Stars");
	}

	public virtual void LoadJo ()
	{
		Difficulty = (int)PlayerPrefs.GetFloat ("Jo");
	}

	/// <summary>
	/// SaveJo and SaveStars write the same float keys that other scripts read back and truncate to
	/// int.
	/// </summary>
	public virtual void SaveJo ()
	{
		PlayerPrefs.SetFloat ("Jo", Difficulty);
	}

	public virtual void SaveStars ()
	{
		PlayerPrefs.SetFloat ("Stars", Stars);
	}

	public virtual void OnGUI ()
	{
		Cursor.visible = true;
		GUI.color = Color.red;
		if (GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 - 180, 60, 60), "1 Lv"))
			Application.LoadLevel (1);
		if (GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 - 110, 60, 60), "2 Lv"))
			if ((UnlockedLevel > 0 && UnlockedLevel < 2) || (UnlockedLevel > 1 && UnlockedLevel < 3) || (UnlockedLevel > 2 && UnlockedLevel < 4) || (UnlockedLevel > 3 && UnlockedLevel < 5) || (UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7))
				Application.LoadLevel (2);
		if (GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 - 40, 60, 60), "3 Lv"))
			if ((UnlockedLevel > 1 && UnlockedLevel < 3) || (UnlockedLevel > 2 && UnlockedLevel < 4) || (UnlockedLevel > 3 && UnlockedLevel < 5) || (UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7))
				Application.LoadLevel (3);
		if (GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 + 30, 60, 60), "4 Lv"))
			if ((UnlockedLevel > 2 && UnlockedLevel < 4) || (UnlockedLevel > 3 && UnlockedLevel < 5) || (UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7))
			{
				GUI.color = Color.green;
				Application.LoadLevel (4);
			}
		if (GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 + 100, 60, 60), "5 Lv"))
			if ((UnlockedLevel > 3 && UnlockedLevel < 5) || (UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7))
				Application.LoadLevel (5);
		if (GUI.Button (new Rect (Screen.width / 2 - 155, Screen.height / 2 - 180, 60, 60), "6 Lv"))
			if ((UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7))
				Application.LoadLevel (6);
		if (GUI.Button (new Rect (Screen.width / 2 - 155, Screen.height / 2 - 110, 60, 60), "7 Lv"))
			if ((UnlockedLevel > 5) && (UnlockedLevel < 7))
				Application.LoadLevel (7);
		// Green copies are drawn at the same rectangles as the red buttons and their return values
		// are ignored, so only the first set loads scenes; level 1 is always green because its
		// copy has no condition.
		GUI.color = Color.green;
		GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 - 180, 60, 60), "1 Lv");
		if ((UnlockedLevel > 0 && UnlockedLevel < 2) || (UnlockedLevel > 1 && UnlockedLevel < 3) || (UnlockedLevel > 2 && UnlockedLevel < 4) || (UnlockedLevel > 3 && UnlockedLevel < 5) || (UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7)) {
			GUI.color = Color.green;
			GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 - 110, 60, 60), "2 Lv");
		}
		if ((UnlockedLevel > 1 && UnlockedLevel < 3) || (UnlockedLevel > 2 && UnlockedLevel < 4) || (UnlockedLevel > 3 && UnlockedLevel < 5) || (UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7)) {
			GUI.color = Color.green;
			GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 - 40, 60, 60), "3 Lv");
		}
		if ((UnlockedLevel > 2 && UnlockedLevel < 4) || (UnlockedLevel > 3 && UnlockedLevel < 5) || (UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7)) {
			GUI.color = Color.green;
			GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 + 30, 60, 60), "4 Lv");
		}
		if ((UnlockedLevel > 3 && UnlockedLevel < 5) || (UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7)) {
			GUI.color = Color.green;
			GUI.Button (new Rect (Screen.width / 2 - 240, Screen.height / 2 + 100, 60, 60), "5 Lv");
		}
		if ((UnlockedLevel > 4 && UnlockedLevel < 6) || (UnlockedLevel > 5 && UnlockedLevel < 7)) {
			GUI.color = Color.green;
			GUI.Button (new Rect (Screen.width / 2 - 155, Screen.height / 2 - 180, 60, 60), "6 Lv");
		}
		if ((UnlockedLevel > 5) && (UnlockedLevel < 7)) {
			GUI.color = Color.green;
			GUI.Button (new Rect (Screen.width / 2 - 155, Screen.height / 2 - 110, 60, 60), "7 Lv");
		}
		GUI.color = Color.green;
		// RATE opens an external store page, and SETTINGS loads scene 9.
		if (GUI.Button (new Rect (Screen.width / 2 - 75, Screen.height / 2 - 140, 150, 60), "RATE"))
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.OneInSpaceFree");
		if (GUI.Button (new Rect (Screen.width / 2 - 75, Screen.height / 2 - 40, 150, 60), "SETTINGS"))
			Application.LoadLevel (9);
		if (GUI.Button (new Rect (Screen.width / 2 - 75, Screen.height / 2 + 60, 150, 60), "EXIT"))
			Application.Quit ();
		// Escape returns to scene 0; because the check sits in OnGUI, it runs on every GUI event
		// of that frame.
		if (Input.GetKeyDown ("escape"))
			Application.LoadLevel (0);
		GUI.color = Color.green;
	}
}
