/*
 * Fires on its own: while the game is unpaused, it plays the sound and spawns a projectile that
 * ignores the root collider, at most once per reloadTime seconds.
 */
using UnityEngine;

public class WeaponsLaser : MonoBehaviour {
 public float reloadTime = 0.25f;
 private float  lastShot = -1.0f;
 public Rigidbody projectile;
 public Font myFont;
 public virtual void OnGUI () { GUI.skin.font = myFont; GUI.color = Color.green;
 if (Time.timeScale <= 0) {} else { if (Time.time <= reloadTime + lastShot) {} else { GetComponent<AudioSource>().Play();
 Rigidbody c = (Rigidbody)Instantiate( projectile, transform.position, transform.rotation );
 Physics.IgnoreCollision(c.GetComponent<Collider>(), transform.root.GetComponent<Collider>());
 lastShot = Time.time; } } }  }
