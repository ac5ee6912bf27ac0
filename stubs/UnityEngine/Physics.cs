// Engine stand-in: sphere physics (colliders, rigidbodies, collisions, rays) and particle emitters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// A sphere of radius round its object.
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// Pushes away from the point as an impulse on unit mass, falling to nothing at the radius.
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			// upwardsModifier is ignored here; Unity uses it to shift the explosion point so that
			// objects are lifted.
			float distance = Vector3.Distance (ClosestPointOnBounds (explosionPosition), explosionPosition);
			if (distance < explosionRadius)
				velocity = velocity + (transform.position - explosionPosition).normalized * explosionForce * (1 - distance / explosionRadius);
		}

		public Vector3 ClosestPointOnBounds (Vector3 position)
		{
			float radius = GetComponent<Collider> ()?.radius ?? 0;
			Vector3 offset = position - transform.position;
			return offset.magnitude <= radius ? position : transform.position + offset.normalized * radius;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider.transform;
	}

	public struct Particle
	{
		public Vector3 position { get; set; }
		public Color color { get; set; }
		public float size { get; set; }
		public float energy { get; set; }
	}

	/// While emit is true, the stream hits the first collider on the object's forward axis within
	/// 100 units each frame.
	public class ParticleEmitter : Component
	{
		public bool emit;
		public Particle[] particles = new Particle[0];
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		internal static void Clear ()
		{
			ignored.Clear ();
			touching.Clear ();
		}

		static IEnumerable<T> Live<T> () where T : Component =>
			Engine.scene.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToList ();

		public static void IgnoreCollision (Collider collider1, Collider collider2)
		{
			ignored.Add ((collider1, collider2));
			ignored.Add ((collider2, collider1));
		}

		/// Moves the rigidbodies, then tells both objects of each pair that begins to overlap; then
		/// the particle streams hit.
		internal static void Step ()
		{
			// Velocity alone moves bodies here, with no gravity, mass or drag, while Unity's
			// rigidbodies fall under gravity by default.
			foreach (Rigidbody body in Live<Rigidbody> ())
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			var colliders = Live<Collider> ().ToArray ();
			var now = new HashSet<(Collider, Collider)> ();
			var enter = new List<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider a = colliders [i], b = colliders [j];
					if (a.transform.root == b.transform.root || ignored.Contains ((a, b)))
						continue;
					if (a.GetComponent<Rigidbody> () is null && b.GetComponent<Rigidbody> () is null)
						continue;
					if (Vector3.Distance (a.transform.position, b.transform.position) >= a.radius + b.radius)
						continue;
					now.Add ((a, b));
					if (!touching.Contains ((a, b)))
						enter.Add ((a, b));
				}
			touching = now;
			foreach ((Collider a, Collider b) in enter) {
				Vector3 pa = a.transform.position, pb = b.transform.position;
				Vector3 point = pa + (pb - pa) * (a.radius / (a.radius + b.radius));
				Vector3 normal = (pa - pb).normalized;
				a.gameObject.SendMessage ("OnCollisionEnter", Hit (b, point, normal));
				b.gameObject.SendMessage ("OnCollisionEnter", Hit (a, point, -normal));
			}
			// Particles stand still while time does.
			if (Time.deltaTime <= 0)
				return;
			foreach (ParticleEmitter emitter in Live<ParticleEmitter> ())
				if (emitter.emit && Raycast (emitter.transform.position, emitter.transform.forward, out RaycastHit hit, 100))
					hit.collider.gameObject.SendMessage ("OnParticleCollision", emitter.gameObject);
		}

		static Collision Hit (Collider other, Vector3 point, Vector3 normal) =>
			new Collision { gameObject = other.gameObject, contacts = new[] { new ContactPoint { point = point, normal = normal } } };

		/// <summary>
		/// The default mask of -1 includes every layer, while Unity's default leaves out the Ignore
		/// Raycast layer.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask = -1)
		{
			Vector3 d = direction.normalized;
			hitInfo = default;
			float best = float.MaxValue;
			foreach (Collider c in Live<Collider> ()) {
				if ((1 << c.gameObject.layer & layerMask) == 0)
					continue;
				Vector3 toCenter = c.transform.position - origin;
				float r2 = c.radius * c.radius, along = Vector3.Dot (toCenter, d);
				float miss2 = Vector3.Dot (toCenter, toCenter) - along * along;
				if (Vector3.Dot (toCenter, toCenter) <= r2 || miss2 > r2)
					continue;
				float t = along - (float)Math.Sqrt (r2 - miss2);
				if (t >= 0 && t <= maxDistance && t < best) {
					best = t;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hitInfo) =>
			Raycast (start, end - start, out hitInfo, Vector3.Distance (start, end));

		public static Collider[] OverlapSphere (Vector3 position, float radius) =>
			Live<Collider> ().Where (c => Vector3.Distance (c.transform.position, position) <= radius + c.radius).ToArray ();
	}
}
