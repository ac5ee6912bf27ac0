/*
 * Orbits the camera around target on a horizontal circle of radius distance, at the target's
 * height and facing it.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraOrbit : MonoBehaviour
{
	public Transform target;
	public float distance = 70f;
	private float x = 0.0f;
	private float y = 0.0f;
	
	public virtual void  Start ()
	{
		Vector3 angles = this.transform.eulerAngles;
		x = angles.y;
		y = angles.x;
	}
	
	public virtual void  LateUpdate ()
	{
		if (target)
		{
			// The yaw grows 0.1 degree per frame, not per second, so orbit speed follows the frame
			// rate.
			x += 0.1f;
			y -= 0.01f;
			
			Quaternion rotation = Quaternion.Euler(0, x, 0);
			
			transform.rotation = rotation;
			
			Vector3 position = rotation * new Vector3(0, 0, -distance) + target.position;
			transform.position = position;
		}
	}

	public virtual void  Main ()
	{
	}
}
