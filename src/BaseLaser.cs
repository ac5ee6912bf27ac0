/*
 * Swings the object about its y axis, backwards for ten seconds of play time and then forwards for
 * ten, repeating; aa holds the direction and times counts the seconds.
 */
using System;
using UnityEngine;


[Serializable]
public class BaseLaser : MonoBehaviour
{
	public int aa = 10;
	public float times = 10f;
	public float rotationSpeed = 1f;
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if (aa < 1)
		{
			times = times + Time.deltaTime;	
			this.transform.Rotate(0 ,rotationSpeed*Time.deltaTime,0);
		}
		
		
		if (aa > 9)
		{
			times = times - Time.deltaTime;	
			this.transform.Rotate(0 ,rotationSpeed* -Time.deltaTime,0);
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
