/*
 * Turns its object about the local Z axis at 2 degrees per second.
 */
using UnityEngine;
using System;

[Serializable]
public class RotateZ : MonoBehaviour
{
	public virtual void Update ()
	{
		transform.Rotate (0, 0, Time.deltaTime * 2);
	}
}
