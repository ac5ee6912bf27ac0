/*
 * An enemy that flies forward constantly, steers toward target1 outside attack range and toward
 * target2 inside it, and drives a health bar. When damage takes hitPoints to zero it lowers the
 * Enemy count on SaveAndLoad, raises Fpsplayer's on the Human object, and after detonationDelay
 * broadcasts Detonate, which destroys the object and spawns the explosion.
 */
using System;
using UnityEngine;

[Serializable]
public class DamageChaser : MonoBehaviour
{
	public float maximumHitPoints = 100f;
	public float hitPoints = 100f;
	public GUITexture healthGUI;
	private float healthGUIWidth;
	public float detonationDelay = 0.0f;
	public Transform explosion;
	
	public float Speed = 10f;
	
	 private Transform myTransform;
	public Transform target1;
	public Transform target2;
	public float attack = 40f;
	
	
	public virtual void  Start ()
	{
		// With no target set in the inspector, the first Player-tagged object is used; without
		// one, target1 stays null and Update skips all steering.
		if ((target1 == null) && GameObject.FindWithTag("Player"))
		{
			target1 = GameObject.FindWithTag("Player").transform;
		}
	}
	
	
	public virtual void  Awake ()
	{
		 myTransform = transform; 
		healthGUIWidth = healthGUI.pixelInset.width;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		myTransform.Translate(0,0, Speed*Time.deltaTime);
		
		
		
		if (!(hitPoints > 0))
		{
			hitPoints = 0;
		}
		
		if (target1)
		{
			
			var distance = Vector3.Distance(target1.position, transform.position);
			// Beyond attack it turns toward target1; within it, toward target2, which must then be
			// assigned; at exactly attack neither branch runs.
			if (!(distance <= attack))
			{

				Quaternion gRotation = Quaternion.LookRotation (target1.position - transform.position);
				// Time.deltaTime/2 as the Slerp factor moves about 0.8% of the remaining angle per
				// frame at 60 fps, so turns are gradual.
				transform.rotation = Quaternion.Slerp(transform.rotation, gRotation, Time.deltaTime/2);
			}
			
			if (!(distance >= attack))
			{

				Quaternion radar = Quaternion.LookRotation (target2.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, radar, Time.deltaTime/2);
			}
		}
	}
	
	// If an evil ball hits this object, apply damage
	public virtual void  OnParticleCollision (GameObject other)
	{
		// The early return keeps the counters from changing twice for one death while
		// detonationDelay is pending.
		if (!(hitPoints > 0))
		{
			return ;
		}
		
		// At 0.03 per call, full health of 100 takes 3334 particle hits to run out.
		hitPoints -= 0.03f;
		if (!(hitPoints > 0))
		{
			var newgameObject = GameObject.Find("SaveAndLoad");
			((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Enemy = ((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Enemy - 1;
			
			var newgameObject2 = GameObject.Find("Human");
			((Fpsplayer)newgameObject2.GetComponent(typeof(Fpsplayer))).Enemy = ((Fpsplayer)newgameObject2.GetComponent(typeof(Fpsplayer))).Enemy + 1;
			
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
			
			var newgameObject2 = GameObject.Find("Human");
			((Fpsplayer)newgameObject2.GetComponent(typeof(Fpsplayer))).Enemy = ((Fpsplayer)newgameObject2.GetComponent(typeof(Fpsplayer))).Enemy + 1;
			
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
		// Destroy takes effect at the end of the frame, so transform is still readable for the
		// explosion below.
		Destroy(gameObject);
		
		// If we have an explosion object, create it at our position and rotation
		if (explosion)
		{
			Instantiate(explosion, transform.position, transform.rotation);
		}
	}
	
	// Draw the health bar
	public virtual void  OnGUI ()
	{
		// Calculate the HP fraction
		float healthFraction = Mathf.Clamp01((float) hitPoints/maximumHitPoints);
		
		// Set the GUI rect to the new size
		float newRight = healthGUI.pixelInset.xMin + (healthGUIWidth * healthFraction);
		// Example: a 200-pixel bar at 50 of 100 hit points gets its right edge at xMin + 100.
		Rect thePixelInset = healthGUI.pixelInset;
		thePixelInset.xMax = newRight;
		healthGUI.pixelInset = thePixelInset;
	}

	public virtual void  Main ()
	{
	}
}
