/*
 * Keeps its renderer hidden until no object tagged Player exists, then shows it and never hides it
 * again.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerAbsentRenderer : MonoBehaviour
{
	public virtual void Start ()
	{
		GetComponent<Renderer>().enabled = false;
	}

	public virtual void Update ()
	{
		if (GameObject.FindWithTag ("Player") == null)
			GetComponent<Renderer>().enabled = true;
	}
}
