/*
 * Drives the player ship, which moves forward each physics step and whose hit points are shown as
 * a shrinking health bar. At zero hit points it explodes through DelayedDetonate and a broadcast
 * Detonate. Hit points are lost through ApplyDamage messages scaled by Loss, through collisions
 * with tagged objects, and through drifting beyond RadiationCenter from the target. Start loads
 * Loss and Difficulty from PlayerPrefs. Awake caches the transform and the bar's full width, which
 * later calls rely on.
 */
using UnityEngine;
using System;

[Serializable]
public class Fpsplayer : MonoBehaviour
{
	public float maximumHitPoints;
	public float hitPoints;
	public GUITexture healthGUI;
	public float Speed;
	private float healthGUIWidth;
	public float detonationDelay;
	public Transform explosion;
	public Font myFont;
	public Transform target;
	public float RadiationCenter;
	public int Loss;
	public int LossBKL;
	public int Difficulty;
	public int Enemy;
	private Transform myTransform;

	public Fpsplayer ()
	{
		maximumHitPoints = 100.0f;
		hitPoints = 100.0f;
		Speed = 2.0f;
		RadiationCenter = 350.0f;
		Loss = 7;
	}

	public virtual void Start ()
	{
		LoadGame ();
		LoadJo ();
		// With Difficulty below 2 the loaded Loss drops by 4, so each damage point costs less;
		// when LossBKL is below 1, Loss is set back to 7 whatever came before.
		if (Difficulty < 2)
			Loss -= 4;
		QualitySettings.currentLevel = QualityLevel.Fast;
		if (target == null && GameObject.FindWithTag ("Radiation"))
			target = GameObject.FindWithTag ("Radiation").transform;
		if (LossBKL < 1)
			Loss = 7;
	}

	public virtual void LoadJo ()
	{
		Difficulty = (int)PlayerPrefs.GetFloat ("Jo");
	}

	public virtual void SaveGame ()
	{
		PlayerPrefs.SetFloat ("LossBKL", LossBKL);
		PlayerPrefs.SetFloat ("Loss", Loss);
	}

	public virtual void LoadGame ()
	{
		LossBKL = (int)PlayerPrefs.GetFloat ("LossBKL");
		Loss = (int)PlayerPrefs.GetFloat ("Loss");
	}

	public virtual void Awake ()
	{
		myTransform = transform;
		healthGUIWidth = healthGUI.pixelInset.width;
	}

	public virtual void FixedUpdate ()
	{
		myTransform.Translate (0, 0, Speed * Time.deltaTime);
	}

	public virtual void Update ()
	{
		if (hitPoints >= 100.0f)
			hitPoints = 100.0f;
		if (hitPoints <= (0))
			hitPoints = 0;
		// Once Enemy exceeds 2 the player heals 0.5 per frame, and on reaching 100 it sets drones
		// to 1 on the three named drone objects and resets Enemy.
		if (Enemy > 2 && Time.timeScale > (0)) {
			hitPoints += 0.5f;
			
			if (hitPoints >= 100.0f) {
				GameObject droneObject1;
				DamageDrone droneDamage1;
				droneObject1 = GameObject.Find ("drone1");
				droneDamage1 = (DamageDrone)droneObject1.GetComponent (typeof(DamageDrone));
				droneDamage1.drones = 1;
				GameObject droneObject2;
				DamageDrone droneDamage2;
				droneObject2 = GameObject.Find ("drone2");
				droneDamage2 = (DamageDrone)droneObject2.GetComponent (typeof(DamageDrone));
				droneDamage2.drones = 1;
				GameObject droneObject3;
				DamageDrone droneDamage3;
				droneObject3 = GameObject.Find ("drone3");
				droneDamage3 = (DamageDrone)droneObject3.GetComponent (typeof(DamageDrone));
				droneDamage3.drones = 1;
				Enemy = 0;
			}
			
			
		}
		float distance = Vector3.Distance (target.position, transform.position);

		// Inside the radiation radius, or while paused, nothing is drained; outside it the player
		// loses 0.1 per frame.
		if (distance <= RadiationCenter || Time.timeScale <= (0))
			return;
		
		if (hitPoints <= (0))
			return;
		
		hitPoints -= 0.1f;
		
		if (hitPoints <= 0)
			Invoke ("DelayedDetonate", detonationDelay);
	}

	public virtual void ApplyDamage (float damage)
	{
		if (hitPoints <= (0))
			return;
		
		// Incoming damage is multiplied by Loss, so 2 damage with Loss 7 removes 14 hit points.
		hitPoints -= damage * Loss;
		if (hitPoints <= 0)
			Invoke ("DelayedDetonate", detonationDelay);
	}

	public virtual void DelayedDetonate ()
	{
		BroadcastMessage ("Detonate");
	}

	public virtual void Detonate ()
	{
		Destroy (gameObject);
		if (explosion)
			Instantiate (explosion, transform.position, transform.rotation);
	}

	public virtual void OnGUI ()
	{
		float ratio = Mathf.Clamp01 (hitPoints / maximumHitPoints);
		Rect inset = healthGUI.pixelInset;
		// Shrinks the bar from its left edge: at 40 of 100 hit points it shows 40% of the cached
		// width.
		inset.xMax = inset.xMin + healthGUIWidth * ratio;
		healthGUI.pixelInset = inset;
		float distance;
		distance = Vector3.Distance (target.position, transform.position);
		// The warning appears 50 units before the drain starts, for example beyond 300 with the
		// default radius of 350.
		if (distance > RadiationCenter - 50 && Time.timeScale > (0)) {
			GUI.color = Color.red;
			GUI.Box (new Rect (Screen.width / 2 - 250, Screen.height / 2 - 200, 500, 25), "GO BACK - THE METEOR RADIATION");
		}
	}

	public virtual void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "Enemy" || collision.gameObject.tag == "CruiserBattle" || collision.gameObject.tag == "Explosion" || collision.gameObject.tag == "Planet") {
			if (hitPoints <= (0))
				return;
			hitPoints -= 100;
			if (hitPoints <= 0)
				Invoke ("DelayedDetonate", detonationDelay);
		}
	}
}
