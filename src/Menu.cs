/*
 * Turns its object about the local Y axis at minus 40 degrees per second.
 */
using UnityEngine;
using System;

[Serializable]
public class Menu : MonoBehaviour
{
	public virtual void Update ()
	{
		transform.Rotate (0, Time.deltaTime * -40, 0);
	}
}
