/*
 * In Start, activates the object named Lightning when the stored Stars count is above zero and
 * deactivates it otherwise.
 */
using UnityEngine;
using System;

[Serializable]
public class StarLightningToggle : MonoBehaviour
{
	public int Stars;

	public virtual void Start ()
	{
		LoadStars ();
		GameObject lightning;
		lightning = GameObject.Find ("Lightning");
		if (Stars > 0)
			lightning.SetActive (true);
		if (Stars < 1)
			lightning.SetActive (false);
	}

	public virtual void LoadStars ()
	{
		Stars = (int)PlayerPrefs.GetFloat ("Stars");
	}
}
