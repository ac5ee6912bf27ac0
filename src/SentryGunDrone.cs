/*
 * A turret that turns and fires only when the Player-tagged object found at start is within
 * attackRange and a line cast reaches it unblocked. Shot timing uses the same random reload rule
 * as the other sentries.
 */
using System;
using UnityEngine;

public class SentryGunDrone : MonoBehaviour {
 public float attackRange = 50.0f;
 public Transform target;
 public Rigidbody projectile;
 public float initialSpeed;
 public float reloadTime = 10.0f;
 private float  lastShot = -10.0f;
 public virtual void Start () { if (target == null && GameObject.FindWithTag ("Player")) target = GameObject.FindWithTag ("Player").transform; }
 public virtual void Update () {
 if (target == null) { return; }
 if (!CanSeeTarget ()) { return; } Vector3 relativePos = target.position;
 Quaternion rotation = Quaternion.LookRotation(relativePos - transform.position, Vector3.up);
 // A rate of 100 gives Slerp a t above 1 at normal frame rates (about 1.67 at 60 fps), which Unity
 // clamps, so the turret snaps straight onto the target.
 transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 100.0f);
 FireEnemy();
 }
 public virtual void FireEnemy () {
 if (Time.time <= reloadTime * UnityEngine.Random.Range(0.1f, 4) + lastShot) {} else {
 Rigidbody c = (Rigidbody)Instantiate( projectile, transform.position, transform.rotation );
 c.velocity = transform.TransformDirection( new Vector3( 0, 0.0f, initialSpeed) );
 lastShot = Time.time; }
 }
 public virtual bool CanSeeTarget () {
 // Line of sight needs the first collider hit to sit on the target's own transform, so an
 // obstacle, or a collider on a child of the target, counts as unseen.
 if (Vector3.Distance(transform.position, target.position) > attackRange) { return false; } var hit = new RaycastHit();
 return Physics.Linecast(transform.position, target.position, out hit) && hit.transform == target;
 }
  }
