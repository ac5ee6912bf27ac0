/*
 * Hides its GUITexture only when timeScale is 0, because the later check turns it back on for any
 * positive scale.
 */
using UnityEngine;
using System;

[Serializable]
public class JoystickOFF : MonoBehaviour
{
	public virtual void Update ()
	{
		if (Time.timeScale < (1))
			GetComponent<GUITexture>().enabled = false;
		if (Time.timeScale > (0))
			GetComponent<GUITexture>().enabled = true;
	}
}
