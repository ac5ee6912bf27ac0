/*
 * Rocks the object about its x and y axes, one way for ten seconds of play time, then back for
 * ten, repeating.
 */
using System;
using UnityEngine;

[Serializable]
public class Base : MonoBehaviour
{
	public int aa = 10;
	public float times = 10f;
	public int rotationSpeed = 1;
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// aa is only ever set to 0 or 10; a value from 1 to 9 matches neither branch and stops
		// both the turning and the timer.
		if (aa < 1)
			{
				times = times + Time.deltaTime;	
				this.transform.Rotate(rotationSpeed * -Time.deltaTime ,rotationSpeed*-Time.deltaTime,0);
			}
		
		
		if (aa > 9)
		{
			times = times - Time.deltaTime;	
			this.transform.Rotate(rotationSpeed*Time.deltaTime ,rotationSpeed*Time.deltaTime,0);
		}
		
		if (!(times >= 0))
		{
			times = 0;
			aa = 0;	
		}
		
		if (!(times <= 10f))
		{
			times = 10f;
			aa = 10;	
		}
	}

	public virtual void  Main ()
	{
	}
}
