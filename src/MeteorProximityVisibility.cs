/*
 * Shows and spins the object only while the first Meteor-tagged object found at start is closer
 * than activate units. It hides the object when that one is farther away or gone.
 */
using UnityEngine;

public class MeteorProximityVisibility : MonoBehaviour {
 public float distance;
 public Transform target;
 public float activate = 142.0f;
 public virtual void Start () { if (target == null && GameObject.FindWithTag ("Meteor")) target = GameObject.FindWithTag ("Meteor").transform; }
 public virtual void Update () {
 if (target) { distance = Vector3.Distance(target.position, transform.position); }
 // At a distance of exactly activate, neither branch runs, so visibility stays as it was on the
 // previous frame.
 if (distance <= activate) {} else { GetComponent<Renderer>().enabled = false; }
 if (distance >= activate) {} else {
 GetComponent<Renderer>().enabled = true;
 transform.Rotate(Vector3.right, Time.deltaTime * 1000);
 transform.Rotate(Vector3.up, Time.deltaTime * 1000, Space.World);
 }
 if (target == null) { GetComponent<Renderer>().enabled = false; }
 }
  }
