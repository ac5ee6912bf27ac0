/*
 * Keeps this object only at saved level 3: Start reads SaveLevel from the SaveAndLoad object, sets
 * its Cosm3 to 1 either way, and otherwise destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class CosmosDestroy3 : MonoBehaviour
{
	public int Level = 0;
	
	public virtual void  Start ()
	{
		var newgameObject = GameObject.Find("SaveAndLoad");
		Level = ((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).SaveLevel;
		((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Cosm3 = 1;
		
		if (Level > 3 || Level < 3)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void  Main ()
	{
	}
}
 /*Usage
     CosmosDestroy.cs is destroyer for exist level
 }*/
