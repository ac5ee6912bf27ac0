/*
 * On start, pushes and damages every rigidbody within explosionRadius of this object and delivers
 * the damage as an ApplyDamage message sent upwards. It then emits from any particle emitter for
 * half a second and destroys the object explosionTime seconds after that.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class DamagePlayer : MonoBehaviour
{
	public float explosionRadius;
	public float explosionPower;
	public float explosionDamage;
	public float explosionTime;

	public DamagePlayer ()
	{
		explosionRadius = 1.0f;
		explosionDamage = 1.0f;
		explosionTime = 3.0f;
	}

	public virtual IEnumerator Start ()
	{
		Vector3 explosionPosition = transform.position;
		Collider[] colliders = Physics.OverlapSphere (explosionPosition, explosionRadius);
		
		foreach (Collider hit in colliders) {
			if (!hit)
				continue;
			
			if (hit.GetComponent<Rigidbody>()) {
				hit.GetComponent<Rigidbody>().AddExplosionForce (explosionPower, explosionPosition, explosionRadius, 3.0f);

				Vector3 closestPoint = hit.GetComponent<Rigidbody>().ClosestPointOnBounds (explosionPosition);
				float distance = Vector3.Distance (closestPoint, explosionPosition);
				// Damage falls linearly from full at the centre to zero at the radius: with radius
				// 1 and a closest point 0.25 away, hitPoints is 0.75 times explosionDamage.
				float hitPoints = 1.0f - Mathf.Clamp01 (distance / explosionRadius);
				hitPoints *= explosionDamage;

				hit.GetComponent<Rigidbody>().SendMessageUpwards ("ApplyDamage", hitPoints, SendMessageOptions.DontRequireReceiver);
			}
		}
		
		if (GetComponent<ParticleEmitter>()) {
			GetComponent<ParticleEmitter>().emit = true;
			yield return new WaitForSeconds (0.5f);
			GetComponent<ParticleEmitter>().emit = false;
		}
		Destroy(gameObject, explosionTime); 
	}
}
