/*
 * Shows the average frames per second in the attached GUIText, refreshed every updateInterval
 * seconds, and disables itself when no GUIText is present.
 */
using UnityEngine;
using System;


[Serializable]
public class FPS : MonoBehaviour
{
	public float updateInterval;

	private float accum;
	private int frames;
	private float timeleft;

	public FPS ()
	{
		updateInterval = 0.5f;
	}

	public virtual void Start ()
	{
		if (!GetComponent<GUIText>()) {
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
		} else
			timeleft = updateInterval;
	}

	public virtual void Update ()
	{
		timeleft -= Time.deltaTime;
		// Sums per-frame rates scaled by timeScale, and the shown value is their mean.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		if (timeleft <= 0) {
			GetComponent<GUIText>().text = string.Empty + ((accum / frames)).ToString ("f2");
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
}
