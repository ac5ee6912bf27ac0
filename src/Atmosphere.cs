using System;
using UnityEngine;

[Serializable]
public class Atmosphere : MonoBehaviour
{
	// Update is called once per frame
	public virtual void  Update ()
	{
		// Spins about the Y axis at 1000 degrees per second, independent of frame rate.
		this.transform.Rotate(0,Time.deltaTime* 1000,0);
	}

	public virtual void  Main ()
	{
	}
}
