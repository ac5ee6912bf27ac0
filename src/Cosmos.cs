/*
 * Fills a fixed star field once at start: when the saved Stars value is positive, every particle
 * gets a random spot inside a sphere of radius sphere, a random colour and endless life.
 */
using System;
using UnityEngine;


[Serializable]
public class Cosmos : MonoBehaviour
{
	public Particle[] particles;
	public float sphere = 500f;
	public float astra = 0.8f;
	public int Stars = 0;
	
	public virtual void  Start ()
	{
		LoadStars();
		
		
	if (Stars > 0)
	{
		for (int i = 0; i < particles.Length; i++)
	{
			particles[i].position = UnityEngine.Random.insideUnitSphere * sphere;
			particles[i].color = new Color(UnityEngine.Random.Range(0.1f,1), UnityEngine.Random.Range(0.1f,1), UnityEngine.Random.Range(0.1f,1));
			particles[i].size = astra;
			particles[i].energy = float.PositiveInfinity;
	}
	}
	
		GetComponent<ParticleEmitter>().particles = particles;
	}
	
	public virtual void  LoadStars ()
	{
		// The stored float is truncated, so 0.9 gives 0 and the array is handed over unfilled.
		Stars = (int) PlayerPrefs.GetFloat("Stars");
	}

	public virtual void  Main ()
	{
		particles = new Particle [1000];
	}
}
 /*Usage
     Cosmos.cs is stars sistem
 }*/
