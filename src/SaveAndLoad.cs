/*
 * Watches each frame for the end of a level and then switches scenes after a countdown. With no
 * Player-tagged object, it reloads the scene numbered SaveLevel. With the player alive and Enemy
 * below 1, it moves on to scene SaveLevel + 1 and records progress in the "Level" preference.
 * Start reads the saved Level, and that value gates the advance. OnGUI shows Enemy as a score and
 * offers pause and continue by setting Time.timeScale.
 */
using UnityEngine;

public class SaveAndLoad : MonoBehaviour {
 public int SaveLevel;
 public int Cosm1, Cosm2, Cosm3, Cosm4, Cosm5, Cosm6, Cosm7;
 public int Enemy, Level;
 public int ControlMode;
 /// <summary>
 /// Starts at 7 and counts down, so a scene change fires once the value drops below 1, about six
 /// seconds in.
 /// </summary>
 private float times = 7.0f;
 public virtual void LoadJo() {  ControlMode = (int) PlayerPrefs.GetFloat("Jo");  }
 public virtual void SaveGame () { PlayerPrefs.SetFloat("Level", Level); }
 public virtual void LoadGame () { Level = (int) PlayerPrefs.GetFloat("Level"); }
 public virtual void Start () { LoadGame(); LoadJo(); }
 public virtual void Update () {
 // Any value below 1 snaps to 0, which also stops further decrements.
 if (times >= 1) {} else { times = 0; }
 if (GameObject.FindWithTag ("Player") == null) { if (times <= 0) {} else { times -= Time.deltaTime; }
 if (times >= 1) {} else {
 if (SaveLevel > 0 && SaveLevel < 2) { Application.LoadLevel(1); } if (SaveLevel > 1 && SaveLevel < 3) { Application.LoadLevel(2); } if (SaveLevel > 2 && SaveLevel < 4) { Application.LoadLevel(3); } if (SaveLevel > 3 && SaveLevel < 5) { Application.LoadLevel(4); }
 if (SaveLevel > 4 && SaveLevel < 6) { Application.LoadLevel(5); } if (SaveLevel > 5 && SaveLevel < 7) { Application.LoadLevel(6); } if (SaveLevel > 6 && SaveLevel < 8) { Application.LoadLevel(7); }
 }
 }
 if (Enemy < 1 && GameObject.FindWithTag ("Player") != null) { if (times <= 0) {} else { times -= Time.deltaTime; }
 if (times >= 1) {} else {
 if (SaveLevel > 0 && SaveLevel < 2 && Level > 0) { Application.LoadLevel(2); } if (SaveLevel > 1 && SaveLevel < 3 && Level > 0) { Application.LoadLevel(3); } if (SaveLevel > 2 && SaveLevel < 4 && Level > 0) { Application.LoadLevel(4); } if (SaveLevel > 3 && SaveLevel < 5 && Level > 0) { Application.LoadLevel(5); }
 if (SaveLevel > 4 && SaveLevel < 6 && Level > 0) { Application.LoadLevel(6); } if (SaveLevel > 5 && SaveLevel < 7 && Level > 0) { Application.LoadLevel(7); } if (SaveLevel > 6 && SaveLevel < 8 && Level > 0) { Application.LoadLevel(8); }
 // Progress only climbs by one: Level becomes SaveLevel only when it equals SaveLevel - 1, e.g.
 // SaveLevel 3 with Level 2 saves 3. With Level 0 on SaveLevel 1, no scene loads this frame; Level
 // becomes 1 and is saved, and the next frame loads scene 2.
 if (SaveLevel > 0 && SaveLevel < 2 && Level < 1) { Level = 1; SaveGame(); } if (SaveLevel > 1 && SaveLevel < 3 && Level > 0 && Level < 2) { Level = 2; SaveGame(); }
 if (SaveLevel > 2 && SaveLevel < 4 && Level > 1 && Level < 3) { Level = 3; SaveGame(); } if (SaveLevel > 3 && SaveLevel < 5 && Level > 2 && Level < 4) { Level = 4; SaveGame(); }
 if (SaveLevel > 4 && SaveLevel < 6 && Level > 3 && Level < 5) { Level = 5; SaveGame(); } if (SaveLevel > 5 && SaveLevel < 7 && Level > 4 && Level < 6) { Level = 6; SaveGame(); }
 }
 }
 }
 public int score = 0;
 public virtual void OnGUI () {
 GUI.color = Color.green;
 score = Enemy;
 GUI.Box(new Rect((Screen.width / 2) - 250 , (Screen.height / 2) - 80 , 20, 20), score.ToString()); 
 if (Input.GetKeyDown("escape")) { Application.LoadLevel(0); }
 if (Time.timeScale <= 0) {} else {
 // Pause is offered only while the player exists and Enemy is above 0.
 if (GameObject.FindWithTag ("Player") != null) { if (Enemy > 0) {
 if(GUI.Button(new Rect( (Screen.width/2) - 50, 20, 100, 50), "PAUSE")){
 Time.timeScale = 0; } } } }
 if (Time.timeScale >= 1) {} else {
 if(GUI.Button(new Rect( (Screen.width/2) - 50, 20, 100, 50), "CONTINUE")){
 Time.timeScale = 1; } }
 }
  }
