/*
 * Keeps this object only at saved level 5: Start reads SaveLevel from the SaveAndLoad object, sets
 * its Cosm5 to 1 either way, and otherwise destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class CosmosDestroy5 : MonoBehaviour
{
	public int Level = 0;
	
	public virtual void  Start ()
	{
		var newgameObject = GameObject.Find("SaveAndLoad");
		Level = ((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).SaveLevel;
		((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Cosm5 = 1;
		
		if (Level > 5 || Level < 5)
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
