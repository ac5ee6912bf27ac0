/*
 * Rotates by x, y and z degrees every frame, so the speed depends on frame rate.
 */
using UnityEngine;
using System;

[Serializable]
public class RotateGalaxy : MonoBehaviour
{
	public float x;
	public float y;
	public float z;

	public RotateGalaxy ()
	{
		x = 0.1f;
		y = 0.5f;
	}

	public virtual void Update ()
	{
		transform.Rotate (x, y, z);
	}
}
