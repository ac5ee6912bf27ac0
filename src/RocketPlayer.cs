/*
 * Flies a rocket forward at moveSpeed. When explosionTime runs out, or on its first collision, it
 * spawns the explosion prefab and destroys itself, leaving its detached children behind.
 */
using UnityEngine;
using System;

[Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RocketPlayer : MonoBehaviour
{
	public GameObject explosion;
	public int moveSpeed;
	public float explosionTime;

	public RocketPlayer ()
	{
		moveSpeed = 30;
		explosionTime = 1.3f;
	}

	public virtual void OnCollisionEnter (Collision collision)
	{
		// Only the first contact point places the explosion, which is rotated so its up axis
		// follows the surface normal.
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
		transform.DetachChildren ();
		Destroy (gameObject);
	}

	public virtual void Update ()
	{
		explosionTime -= Time.deltaTime;
		// The countdown is checked before moving, so the rocket does not advance on its final
		// frame.
		if (explosionTime <= (0)) {
			Explode ();
			return;
		}
		transform.Translate (Vector3.forward * moveSpeed * Time.deltaTime);
	}

	public virtual void Explode ()
	{
		if (explosion != null)
			Instantiate (explosion, transform.position, transform.rotation);
		Kill ();
	}
}
