/*
 * A turret that picks up the Player-tagged object at start. Once that object is within
 * attackRange, the turret turns toward it and fires projectiles along its own forward axis at
 * randomized intervals.
 */
using System;
using UnityEngine;

public class SentryGun : MonoBehaviour {
 public float attackRange = 100.0f;
 public Transform target;
 public Rigidbody projectile;
 public float initialSpeed;
 public float reloadTime = 10.0f;
 private float  lastShot = -10.0f;
 public virtual void Start () { if (target == null && GameObject.FindWithTag ("Player")) target = GameObject.FindWithTag ("Player").transform; }
 public virtual bool Update () {
 if (target == null) {
 return true; } if (Vector3.Distance(transform.position, target.position) > attackRange) { return false; }
 Vector3 relativePos = target.position;
 Quaternion rotation = Quaternion.LookRotation(relativePos - transform.position, Vector3.up);
 transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 10.0f);
 FireEnemy();
 return false;
 }
 public virtual void FireEnemy () {
 // The wait is reloadTime times a fresh random 0.1 to 4 on each call, so with reloadTime 10 a shot
 // needs 1 to 40 seconds since lastShot. The start value of -10 lets the first shot go as soon as
 // a roll below 1 comes up.
 if (Time.time <= reloadTime * UnityEngine.Random.Range(0.1f, 4) + lastShot) {} else {
 Rigidbody c = (Rigidbody)Instantiate( projectile, transform.position, transform.rotation );
 c.velocity = transform.TransformDirection( new Vector3( 0, 0.0f, initialSpeed) );
 lastShot = Time.time; }
 }
  }
