/*
 * Turns its object slowly about the local Y axis at 4 degrees per second.
 */
using UnityEngine;
using System;

[Serializable]
public class Rotate : MonoBehaviour
{
	public virtual void Update ()
	{
		transform.Rotate (0, Time.deltaTime * 4, 0);
	}
}
