/*
 * Title menu: PLAY loads scene 8, and Escape or the Menu key quits. Paired buttons pick the
 * control mode and an effects flag, and each choice is saved at once to PlayerPrefs under "Jo" and
 * "Stars". The current choice of each pair is then redrawn green and the other red over the same
 * rectangles, and the click results of those copies are ignored.
 */
using UnityEngine;

public class Welcome : MonoBehaviour {
 
 public int Stars;
 /// <summary>
 /// Start replaces this default of 2, and a missing "Jo" key reads as 0.
 /// </summary>
 public int ControlMode = 2;
 public virtual void Start () {
 LoadStars();
 LoadJo();
 }
 public virtual void LoadStars () {  Stars = (int) PlayerPrefs.GetFloat("Stars");  }
 public virtual void LoadJo () {  ControlMode = (int) PlayerPrefs.GetFloat("Jo");  }
 public virtual void SaveJo () { PlayerPrefs.SetFloat("Jo", ControlMode); }
 public virtual void SaveStars () { PlayerPrefs.SetFloat("Stars", Stars); }
 /// <summary>
 /// The cursor is forced visible on every GUI pass.
 /// </summary>
 public virtual void OnGUI () { Cursor.visible = true; GUI.color = Color.green;
 if(GUI.Button(new Rect((Screen.width/2) - 75, (Screen.height/2) - 40, 150, 60),"PLAY")){
 Application.LoadLevel(8); }
 // Input is polled inside OnGUI, which can run several times per frame.
 if (Input.GetKeyDown("escape") || Input.GetKey(KeyCode.Menu)) { Application.Quit(); }
 GUI.color = Color.green; GUI.Box(new Rect((Screen.width/2) - 150, (Screen.height/2) - 195, 300, 25), "1 IN SPACE" );
 GUI.Box(new Rect((Screen.width/2) - 150, (Screen.height/2) - 170, 300, 25), "DEVELOPER CYDAVIA BRAROTO" );
 GUI.Box(new Rect((Screen.width/2) - 250, (Screen.height/2) - 145, 500, 25), "( SELECT CONTROL - CARDBOARD OR JOYSTICK )");
 GUI.Box(new Rect((Screen.width/2) - 150, (Screen.height/2) + 105, 300, 25), "COPYRIGHT (C), CYDAVIA BRAROTO, 2014" );
 GUI.color = Color.red;
 if(GUI.Button(new Rect((Screen.width/2) - 240, (Screen.height/2) - 110, 150, 60),"CARDBOARD")){  ControlMode = 2; SaveJo(); }
 if(GUI.Button(new Rect((Screen.width/2) + 90, (Screen.height/2) - 110, 150, 60),"JOYSTICK")){  ControlMode = 1; SaveJo(); }
 if(GUI.Button(new Rect((Screen.width/2) - 240, (Screen.height/2) + 30, 150, 60),"EFFECTS ON")){ Stars = 1; SaveStars(); }
 if(GUI.Button(new Rect((Screen.width/2) + 90, (Screen.height/2) + 30, 150, 60),"EFFECTS OFF")){ Stars = 0; SaveStars(); }
 // Values above 1 mean cardboard; anything lower, including the 0 read on first run, shows
 // joystick as selected.
 if (ControlMode > 1) { GUI.color = Color.green;
 GUI.Button(new Rect((Screen.width/2) - 240, (Screen.height/2) - 110, 150, 60),"CARDBOARD"); GUI.color = Color.red;
 GUI.Button(new Rect((Screen.width/2) + 90, (Screen.height/2) - 110, 150, 60),"JOYSTICK"); }
 if (ControlMode < 2) { GUI.color = Color.red;
 GUI.Button(new Rect((Screen.width/2) - 240, (Screen.height/2) - 110, 150, 60),"CARDBOARD"); GUI.color = Color.green;
 GUI.Button(new Rect((Screen.width/2) + 90, (Screen.height/2) - 110, 150, 60),"JOYSTICK"); }
 // A Stars value above 0 marks effects on; the first-run value of 0 shows effects off.
 if (Stars > 0) { GUI.color = Color.green;
 GUI.Button(new Rect((Screen.width/2) - 240, (Screen.height/2) + 30, 150, 60),"EFFECTS ON"); GUI.color = Color.red;
 GUI.Button(new Rect((Screen.width/2) + 90, (Screen.height/2) + 30, 150, 60),"EFFECTS OFF"); }
 if (Stars < 1) { GUI.color = Color.red;
 GUI.Button(new Rect((Screen.width/2) - 240, (Screen.height/2) + 30, 150, 60),"EFFECTS ON");
 GUI.color = Color.green;
 GUI.Button(new Rect((Screen.width/2) + 90, (Screen.height/2) + 30, 150, 60),"EFFECTS OFF"); } }
  }
