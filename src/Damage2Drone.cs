/*
 * An enemy that flies forward constantly, steers toward target1 (the Player-tagged object if none
 * is set) outside attack range and toward target2 inside it, and drives a health bar. Death lowers
 * the Enemy counts on SaveAndLoad and Completed, raises Fpsplayer's on the Human object, and after
 * detonationDelay broadcasts Detonate, which spawns the explosion and parks the object far off; a
 * positive drones value later refills and relocates it.
 */
using System;
using UnityEngine;


[Serializable]
public class Damage2Drone : MonoBehaviour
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
	
	public int drones = 0;
	
	public virtual void  Start ()
	{
		if ((target1 == null) && GameObject.FindWithTag("Player"))
		{
			target1 = GameObject.FindWithTag("Player").transform;
		}
	}
	
	public virtual void  Awake ()
	{
		myTransform = transform; 
		// The full bar width is captured once here and scaled in OnGUI, so healthGUI must be
		// assigned before Awake runs.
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
			// Farther than attack it turns toward target1; closer, toward target2, which must then
			// be set; at exactly attack neither turn runs. A Slerp factor of Time.deltaTime/2
			// closes about 0.8% of the remaining angle per frame at 60 fps.
			if (!(distance <= attack))
			{

				Quaternion gRotation = Quaternion.LookRotation (target1.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, gRotation, Time.deltaTime/2);
			}
			
			if (!(distance >= attack))
			{

				Quaternion radar = Quaternion.LookRotation (target2.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, radar, Time.deltaTime/2);
			}
		}
		
		// Any positive drones value respawns once: the refill makes hitPoints positive, so the
		// check below resets drones to 0 in the same frame. Integer Random.Range gives whole
		// coordinates from -100 to 99.
		if (drones > 0)
		{
			hitPoints = maximumHitPoints;
			transform.position = new Vector3(UnityEngine.Random.Range(-100,100),UnityEngine.Random.Range(-100,100),UnityEngine.Random.Range(-100,100));
		}
		
		if (!(hitPoints <= 0))
		{
			drones = 0;
		}
	}
	
	public virtual void  OnParticleCollision (GameObject other)
	{
		// The guard makes the counter updates and detonation run only once per life, even while
		// hits keep arriving during detonationDelay.
		if (!(hitPoints > 0))
		{
			return ;
		}
		
		// At 0.03 per call, a full 100 hit points takes 3334 particle hits to run out.
		hitPoints -= 0.03f;
		if (!(hitPoints > 0))
		{
			var newgameObject = GameObject.Find("SaveAndLoad");
			((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Enemy = ((SaveAndLoad)newgameObject.GetComponent(typeof(SaveAndLoad))).Enemy - 1;
			
			var newgameObject2 = GameObject.Find("Completed");
			((Completed)newgameObject2.GetComponent(typeof(Completed))).Enemy = ((Completed)newgameObject2.GetComponent(typeof(Completed))).Enemy - 1;
				
			var newgameObject3 = GameObject.Find("Human");
			((Fpsplayer)newgameObject3.GetComponent(typeof(Fpsplayer))).Enemy = ((Fpsplayer)newgameObject3.GetComponent(typeof(Fpsplayer))).Enemy + 1;
			
			Invoke("DelayedDetonate", detonationDelay);
		}
	}
	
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
			
			var newgameObject2 = GameObject.Find("Completed");
			((Completed)newgameObject2.GetComponent(typeof(Completed))).Enemy = ((Completed)newgameObject2.GetComponent(typeof(Completed))).Enemy - 1;
				
			var newgameObject3 = GameObject.Find("Human");
			((Fpsplayer)newgameObject3.GetComponent(typeof(Fpsplayer))).Enemy = ((Fpsplayer)newgameObject3.GetComponent(typeof(Fpsplayer))).Enemy + 1;
			
			Invoke("DelayedDetonate", detonationDelay);
		}
	}
	
	public virtual void  DelayedDetonate ()
	{
		BroadcastMessage("Detonate");
	}
	
	public virtual void  Detonate ()
	{
		if (explosion)
		{
			Instantiate(explosion, transform.position, transform.rotation);
		}
		// The object is moved away rather than destroyed, so it stays alive for a later drones
		// respawn.
		transform.position = new Vector3(0,0,5000);
	}
	
	// Draw the health bar
	public virtual void  OnGUI ()
	{
		// Calculate the HP fraction
		float healthFraction = Mathf.Clamp01((float) hitPoints/maximumHitPoints);
		
		// Set the GUI rect to the new size
		float newRight = healthGUI.pixelInset.xMin + (healthGUIWidth * healthFraction);
		// Example: with a 200-pixel bar and 25 of 100 hit points, the right edge lands at xMin +
		// 50.
		Rect thePixelInset = healthGUI.pixelInset;
		thePixelInset.xMax = newRight;
		healthGUI.pixelInset = thePixelInset;
	}

	public virtual void  Main ()
	{
	}
}
