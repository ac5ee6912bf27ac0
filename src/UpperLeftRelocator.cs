using System;
using UnityEngine;

/// <summary>
/// Every half second x is fixed at -100, y at 7, and z is drawn between -70 and -50.
/// </summary>
public class UpperLeftRelocator : MonoBehaviour {
 private float times = 0.5f;
 public virtual void Update () {
 if (times <= 0) {} else { times -= Time.deltaTime; }
 if (times >= 0) {} else { times = 0; } if (times == 0) { transform.position = new Vector3(UnityEngine.Random.Range(-100,-100), UnityEngine.Random.Range(7,7), UnityEngine.Random.Range(-50,-70));
 times = 0.5f; } }
  }
