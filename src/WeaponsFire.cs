/*
 * Keeps the particle emitter emitting whenever the game is not paused.
 */
using UnityEngine;

public class WeaponsFire : MonoBehaviour {
 public virtual void OnGUI () { GUI.color = Color.green;
 if (Time.timeScale <= 0) {} else { GetComponent<ParticleEmitter>().emit = true; } } }
