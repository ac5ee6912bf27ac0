/*
 * While target is assigned, jumps the object to a random whole position from -200 to 199 on each
 * axis, first after 2 seconds and then every 3.
 */
using System;
using UnityEngine;

public class Target : MonoBehaviour {
 public Transform target;
 public float times = 2;
 public virtual void Update () {
 if (times <= 0) {} else { times -= Time.deltaTime; }
 if (times >= 0) {} else { times = 0; }
 if ((!target) == false) { if (times == 0) { transform.position = new Vector3(UnityEngine.Random.Range(-200,200), UnityEngine.Random.Range(-200,200), UnityEngine.Random.Range(-200,200));
 times = 3; } } }
  }
