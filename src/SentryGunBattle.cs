/*
 * A turret with no target lookup or range test: each frame it turns toward the assigned target and
 * fires at randomized intervals. It does nothing while target is unset.
 */
using System;
using UnityEngine;

public class SentryGunBattle : MonoBehaviour {
 public float attackRange = 100.0f;
 public Transform target;
 public Rigidbody projectile;
 public float initialSpeed;
 public float reloadTime = 10.0f;
 private float  lastShot = -10.0f;
 public virtual void Update () {
 if (target == null) { return; } Vector3 relativePos = target.position;
 Quaternion rotation = Quaternion.LookRotation(relativePos - transform.position, Vector3.up);
 // Slerp by ten times the frame time eases the turn; at 60 fps each frame covers about a sixth of
 // the remaining angle.
 transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 10.0f);
 FireEnemy();
 }
 public virtual void FireEnemy () {
 if (Time.time <= reloadTime * UnityEngine.Random.Range(0.1f, 4) + lastShot) {} else {
 Rigidbody c = (Rigidbody)Instantiate( projectile, transform.position, transform.rotation );
 c.velocity = transform.TransformDirection( new Vector3( 0, 0.0f, initialSpeed) );
 lastShot = Time.time; }
 }
  }
