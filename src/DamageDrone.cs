/*
 * An enemy that flies forward constantly and picks its heading by health: above 10 hit points it
 * chases target1 until within attack range, then turns to target2; below 10 it heads for target2
 * and turns back to target1 once near it. Death updates the counters on SaveAndLoad, Completed and
 * Fpsplayer and, after detonationDelay, broadcasts Detonate, which spawns the explosion and parks
 * the object far off. A positive drones value respawns it with 5 more maximum hit points.
 */
using System;
using UnityEngine;


[Serializable]
public class DamageDrone : MonoBehaviour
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
		
		// At exactly 10 hit points neither this block nor the next runs, so the drone simply keeps
		// its heading.
		if (!(hitPoints <= 10f) && target1)
		{
			
			var distance = Vector3.Distance(target1.position, transform.position);
			// Both branches need target2 assigned whenever target1 is set; at a distance of
			// exactly attack neither turn is applied.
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
		
		if (!(hitPoints >= 10f) && target1)
		{
			
			// Here distance is measured to target2: with attack 40, a drone 60 units from target2
			// turns toward it, and at 30 units it turns back toward target1.
			var distance1 = Vector3.Distance(target2.position, transform.position);
			if (!(distance1 >= attack))
			{
				Quaternion gRotation2 = Quaternion.LookRotation (target1.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, gRotation2, Time.deltaTime/2);
			}
			
			if (!(distance1 <= attack))
			{
				Quaternion radar2 = Quaternion.LookRotation (target2.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, radar2, Time.deltaTime/2);
			}
		}
		
		if (drones > 0)
		{
			// Each respawn raises the cap before refilling, so 100 becomes 105, then 110; the
			// check below clears drones in the same frame, so one positive value gives one
			// respawn.
			maximumHitPoints = maximumHitPoints + 5;
			hitPoints = maximumHitPoints;
			transform.position = new Vector3(UnityEngine.Random.Range(-100,100),UnityEngine.Random.Range(-100,100),UnityEngine.Random.Range(-100,100));
		}
		
		if (!(hitPoints <= 0))
		{
			drones = 0;
		}
	}
	
	// If an evil ball hits this object, apply damage
	public virtual void  OnParticleCollision (GameObject other)
	{
		// The guard keeps the counters from changing twice for one death.
		if (!(hitPoints > 0))
		{
			return ;
		}
		
		// At 0.03 per call, a 100-point drone needs 3334 particle hits, and each respawn adds
		// about 167 more.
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
			
			var newgameObject2 = GameObject.Find("Completed");
			((Completed)newgameObject2.GetComponent(typeof(Completed))).Enemy = ((Completed)newgameObject2.GetComponent(typeof(Completed))).Enemy - 1;
				
			var newgameObject3 = GameObject.Find("Human");
			((Fpsplayer)newgameObject3.GetComponent(typeof(Fpsplayer))).Enemy = ((Fpsplayer)newgameObject3.GetComponent(typeof(Fpsplayer))).Enemy + 1;
			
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
		// If we have an explosion object, create it at our position and rotation
		if (explosion)
		{
			Instantiate(explosion, transform.position, transform.rotation);
		}
		// The object is moved away rather than destroyed, so a later drones respawn can bring it
		// back.
		transform.position = new Vector3(0,0,10000);
	}

	public virtual void  Main ()
	{
	}
}
