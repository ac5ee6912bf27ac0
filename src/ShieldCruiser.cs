/*
 * Shows a red shield warning banner while the Player-tagged object found at start is within
 * activate plus 10 units (90 by default), unless the game is paused.
 */
using UnityEngine;

public class ShieldCruiser : MonoBehaviour {
 public float distance;
 public Transform target;
 public float activate = 80.0f;
 public virtual void Start () { if (target == null && GameObject.FindWithTag ("Player")) target = GameObject.FindWithTag ("Player").transform; }
 public virtual void Update () { if (target) { distance = Vector3.Distance(target.position, transform.position); } }
 public virtual void OnGUI () {
 if ((!target) == false) { if (distance >= activate + 10) {} else { if (Time.timeScale <= 0) { } else {
 GUI.color = Color.red;
 GUI.Box(new Rect((Screen.width/2) - 250 , (Screen.height/2) - 230 , 500, 25),"WARNING! ENERGY SHIELD" );
 } } } }
  }
