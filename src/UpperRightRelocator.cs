using System;
using UnityEngine;

/// <summary>
/// Every half second x is fixed at 100, y at 4, and z is drawn from -170 to -80.
/// </summary>
public class UpperRightRelocator : MonoBehaviour {
 private float times = 0.5f;
 public virtual void Update () {
 if (times <= 0) {} else { times -= Time.deltaTime; }
 if (times >= 0) {} else { times = 0; } if (times == 0) { transform.position = new Vector3(UnityEngine.Random.Range(100,100), UnityEngine.Random.Range(4,4), UnityEngine.Random.Range(-170,-80));
 times = 0.5f; } }
  }
