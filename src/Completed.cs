/*
 * Starts hidden and shows its renderer once Enemy falls below one while a Player-tagged object
 * exists; with no such object it hides again.
 */
using System;
using UnityEngine;

[Serializable]
public class Completed : MonoBehaviour
{
	public int Enemy = 0;
	
	public virtual void  Start ()
	{
		GetComponent<Renderer>().enabled = false;
	}
	
	public virtual void  Update ()
	{
		if ((Enemy < 1) && GameObject.FindWithTag("Player") != null)
	{
		GetComponent<Renderer>().enabled = true;
	}
		
				
		if(GameObject.FindWithTag("Player")==null)
	{
		GetComponent<Renderer>().enabled = false;
	}
	}

	public virtual void  Main ()
	{
	}
}
