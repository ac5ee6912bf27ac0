/*
 * Moves a laser bolt forward at moveSpeed units per second. It removes the bolt after timeOut
 * seconds or on its first collision; on a collision it also spawns the explosion prefab turned to
 * face along the contact normal.
 */
using UnityEngine;
using System;

[Serializable]
[RequireComponent(typeof(Rigidbody))]
public class LaserPlayer : MonoBehaviour
{
	public GameObject explosion;
	public int moveSpeed;
	public float timeOut;

	public LaserPlayer ()
	{
		moveSpeed = 30;
		timeOut = 2.55f;
	}

	public virtual void Start ()
	{
		Invoke ("Kill", timeOut);
	}

	public virtual void OnCollisionEnter (Collision collision)
	{
		ContactPoint contact = collision.contacts [0];
		Quaternion rot = Quaternion.FromToRotation (Vector3.up, contact.normal);
		Instantiate (explosion, contact.point, rot);
		Kill ();
	}

	public virtual void Kill ()
	{
		ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren (typeof(ParticleEmitter));
		if (emitter)
			emitter.emit = false;
		// Detaching the children before the destroy lets trailing particles outlive the bolt.
		transform.DetachChildren ();
		Destroy (gameObject);
	}

	public virtual void Update ()
	{
		transform.Translate (Vector3.forward * moveSpeed * Time.deltaTime);
	}
}
