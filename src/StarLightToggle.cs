/*
 * Turns its Light on when the stored Stars count is above zero. While stars exist the light also
 * follows pause: it stays on for any positive timeScale and is off at 0.
 */
using UnityEngine;
using System;

[Serializable]
public class StarLightToggle : MonoBehaviour
{
	public int Stars;

	public virtual void Start ()
	{
		LoadStars ();
		if (Stars > (0))
			((Light)GetComponent (typeof(Light))).enabled = true;
		if (Stars < 1)
			((Light)GetComponent (typeof(Light))).enabled = false;
	}

	public virtual void LoadStars ()
	{
		Stars = (int)PlayerPrefs.GetFloat ("Stars");
	}

	public virtual void Update ()
	{
		if (Stars > (0)) {
			if (Time.timeScale < (1))
				((Light)GetComponent (typeof(Light))).enabled = false;
			if (Time.timeScale > (0))
				((Light)GetComponent (typeof(Light))).enabled = true;
		}
	}
}
