/*
 * Lets the player pick difficulty, joystick sensitivity and sound volume, and stores each of them
 * as a PlayerPrefs float. Loss holds the difficulty (7 easy, 8 medium, 9 hard), and LossBKL
 * becomes 1 once a choice is made. Leaving through either button or Escape saves before the scene
 * loads.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
 
 public int LossBKL;
 private int Loss = 7;
 private float sensitivity = 15.0f;
 /// <summary>
 /// Without a saved choice, LossBKL reads 0 and Loss can read 0 from a missing key, so Loss falls
 /// back to easy (7).
 /// </summary>
 public virtual void Start () { LoadGame(); if (LossBKL > 0) {} else { Loss = 7; } }
 public virtual void SaveGame () {
 PlayerPrefs.SetFloat("LossBKL", LossBKL);
 PlayerPrefs.SetFloat("Loss", Loss);
 PlayerPrefs.SetFloat("sensitivity", sensitivity);
 PlayerPrefs.SetFloat("AudioListener", AudioListener.volume); }
 public virtual void LoadGame () {
 LossBKL = (int) PlayerPrefs.GetFloat("LossBKL");  Loss = (int) PlayerPrefs.GetFloat("Loss");
 // On first run the keys are missing, so sensitivity and volume keep their defaults.
 sensitivity = PlayerPrefs.GetFloat("sensitivity", sensitivity); AudioListener.volume = PlayerPrefs.GetFloat("AudioListener", AudioListener.volume); }
 public virtual void OnGUI () {
 GUI.color = Color.green;
 if(GUI.Button(new Rect((Screen.width/2) + 125, (Screen.height/2) - 130, 160, 60), "1 LEVEL")) { SaveGame(); Application.LoadLevel(1); }
 if(GUI.Button(new Rect((Screen.width/2) - 285, (Screen.height/2) - 130, 160, 60), "MENU")) { SaveGame(); Application.LoadLevel(8); }
 if(GUI.Button(new Rect((Screen.width/2) - 180, (Screen.height/2) - 40, 100, 60), "EASY")) { 
 Loss = 7; LossBKL = 1; SaveGame();  } if(GUI.Button(new Rect((Screen.width/2) - 50, (Screen.height/2) - 80, 100, 60), "MEDIUM")) { 
 Loss = 8; LossBKL = 1; SaveGame(); }  if(GUI.Button(new Rect((Screen.width/2) + 80, (Screen.height/2) - 40, 100, 60), "HARD")) { 
 // The chosen difficulty is redrawn in red over its own button; the click result of this copy is
 // discarded, so it only marks the selection.
 Loss = 9; LossBKL = 1; SaveGame(); } if (Loss > 6 && Loss < 8) { GUI.color = Color.red;
 GUI.Button(new Rect((Screen.width/2) - 180, (Screen.height/2) - 40, 100, 60), "EASY"); } if (Loss > 7 && Loss < 9) { GUI.color = Color.red;
 GUI.Button(new Rect((Screen.width/2) - 50, (Screen.height/2) - 80, 100, 60), "MEDIUM"); }  if (Loss > 8 && Loss < 10) { GUI.color = Color.red;
 GUI.Button(new Rect((Screen.width/2) + 80, (Screen.height/2) - 40, 100, 60), "HARD"); } GUI.color = Color.green;
 // The bounds are passed as 30 then 0, so the left end of the slider is 30 and the right end is 0.
 sensitivity = GUI.HorizontalSlider(new Rect((Screen.width/2) - 100, (Screen.height/2) + 82, 200, 70), sensitivity, 30.0f, 0.0f);
 GUI.Box(new Rect((Screen.width/2) - 120, (Screen.height/2) + 76, 20, 25), "<") ; GUI.Box(new Rect((Screen.width/2) + 100, (Screen.height/2) + 76, 20, 25), ">") ;
 // The slider writes straight to the global AudioListener volume, so a change is heard at once and
 // is stored on the next SaveGame.
 AudioListener.volume = GUI.HorizontalSlider(new Rect((Screen.width/2) - 100, (Screen.height/2) + 205, 200, 70), AudioListener.volume, 0.0f, 1.0f); 
 GUI.Box(new Rect((Screen.width/2) - 120, (Screen.height/2) + 199, 20, 25), "<") ; GUI.Box(new Rect((Screen.width/2) + 100, (Screen.height/2) + 199, 20, 25), ">") ;
 GUI.Box(new Rect((Screen.width/2) - 100, (Screen.height/2) + 115, 200, 25), "JOYSTICK SENSITIVITY"); GUI.Box(new Rect((Screen.width/2) - 100, (Screen.height/2) + 163, 200, 25), "SOUND");
 if (Input.GetKeyDown("escape")) { SaveGame(); Application.LoadLevel(8); }
 }
 public virtual void Main () { AudioListener.volume=1; }
}
