/*
 * A stationary target with hit points: it is visible only while hitPoints is above zero, and once
 * particle hits or ApplyDamage take it to zero it lowers the Enemy count on SaveAndLoad and, after
 * detonationDelay, broadcasts Detonate to destroy itself and spawn the explosion.
 */
using System;
using UnityEngine;


[Serializable]
public class DamageCruiser : MonoBehaviour
{
	public Transform TimeBar;
	public float maximumHitPoints = 100f;
	public float hitPoints = 100f;
	public float detonationDelay = 0.0f;
	public Transform explosion;
	
	
	public GUITexture healthGUI;
	private float healthGUIWidth;
	
	public virtual void  Awake ()
	{
		healthGUIWidth = healthGUI.pixelInset.width;
	}
	
	public virtual void  LateUpdate ()
	{
		if (!(hitPoints <= 0))
		{
			GetComponent<Renderer>().enabled = true;
		}	
		
		
		// Zero counts as dead here: at exactly 0 the renderer is hidden, and negative values are
		// then clamped back to 0.
		if (!(hitPoints > 0))
		{
			GetComponent<Renderer>().enabled = false;
		}
		
		
		if (!(hitPoints > 0))
		{
			hitPoints = 0;
		}
	}
	
	// If an evil ball hits this object, apply damage
	public virtual void  OnParticleCollision (GameObject other)
	{
		// The guard stops a later hit from lowering the Enemy count again while detonationDelay is
		// pending.
		if (!(hitPoints > 0))
		{
			return ;
		}
		
		hitPoints -= 0.03f;
		if (!(hitPoints > 0))
		{
			var newgameObject = GameObject.Find("SaveAndLoad");
			((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Enemy = ((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Enemy - 1;
			Invoke("DelayedDetonate", detonationDelay);
		}
	}
	
	// Public function for dealing arbitrary damage
	public virtual void  ApplyDamage (float damage)
	{
		if (!(hitPoints > 0))
		{
			return ;
		}
		hitPoints -= damage;
		if (!(hitPoints > 0))
		{
			var newgameObject = GameObject.Find("SaveAndLoad");
			((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Enemy = ((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Enemy - 1;
			Invoke("DelayedDetonate", detonationDelay);
		}
	}
	
	// Called when we hit 0 HP
	public virtual void  DelayedDetonate ()
	{
		BroadcastMessage("Detonate");
	}
	
	public virtual void  Detonate ()
	{
		// Destroy is deferred to the end of the frame, so the explosion below still uses this
		// transform.
		Destroy(gameObject);
		
		// If we have an explosion object, create it at our position and rotation
		if (explosion)
		{
			Instantiate(explosion, transform.position, transform.rotation);
		}
	}

	public virtual void  Main ()
	{
	}
}
