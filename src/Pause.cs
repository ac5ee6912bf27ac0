/*
 * Shows its renderer only while timeScale is below 1, since the later check wins between 0 and 1.
 */
using UnityEngine;
using System;

[Serializable]
public class Pause : MonoBehaviour
{
	public virtual void Update ()
	{
		if (Time.timeScale > (0))
			GetComponent<Renderer>().enabled = false;
		if (Time.timeScale < (1))
			GetComponent<Renderer>().enabled = true;
	}
}
