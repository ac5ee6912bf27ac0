/*
 * Follows the target from behind and above in the target's local frame. Each physics step it eases
 * position by damping and, if smoothRotation is on, rotation by rotationDamping.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerCamera : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float damping;
	public bool smoothRotation;
	public float rotationDamping;

	public PlayerCamera ()
	{
		distance = 2.0f;
		damping = 2.0f;
		smoothRotation = true;
	}

	public virtual void FixedUpdate ()
	{
		if (target) {
			Vector3 wantedPosition;
			wantedPosition = target.TransformPoint (0, height, -distance);
			// The lerp factor applies per step: with damping 2 and a 0.02 second step, the camera
			// closes 4% of the gap each step.
			transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
			
			// Rotate the camera towards the target
			if (smoothRotation) {
				Quaternion wantedRotation;
				wantedRotation = Quaternion.LookRotation (target.position - transform.position, target.up);
				transform.rotation = Quaternion.Slerp (transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
			} else
				transform.LookAt (target, target.up);
		}
	}
}
