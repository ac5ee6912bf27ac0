/*
 * Teleports the object every half second to x 100, a random whole y from -5 to -1, and a random
 * whole z from -120 to -71.
 */
using System;
using UnityEngine;

public class LowerRightRelocator : MonoBehaviour {
 private float times = 0.5f;
 public virtual void Update () {
 if (times <= 0) {} else { times -= Time.deltaTime; }
 if (times >= 0) {} else { times = 0; } if (times == 0) { transform.position = new Vector3(UnityEngine.Random.Range(100,100), UnityEngine.Random.Range(-5,0), UnityEngine.Random.Range(-120,-70));
 times = 0.5f; } }
  }
