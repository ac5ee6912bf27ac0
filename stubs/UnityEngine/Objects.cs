// Engine stand-in: objects, game objects, components, transforms and behaviours.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Each object has its own name here, while in Unity a component's name is its game
		/// object's.
		/// </summary>
		public string name { get; set; }

		internal virtual bool alive => true;

		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || !a.alive, bNull = b is null || !b.alive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) => !(a == b);

		public static implicit operator bool (Object o) => o != null;

		public static void Destroy (Object obj) => Destroy (obj, 0);

		/// <summary>
		/// A component passed here is recorded with a null game object, not as that component;
		/// Unity destroys just the component.
		/// </summary>
		public static void Destroy (Object obj, float t) => Engine.destroys.Add ((obj as GameObject, Time.time + t));

		/// Copies the object with its children and components; fields that point into the copied
		/// hierarchy point at the copy's own parts.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (source, null, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in copies.Values.OfType<Component> ())
				for (Type type = component.GetType (); type != typeof (Object); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue (component);
						if (value is Object o && copies.TryGetValue (o, out Object mapped))
							field.SetValue (component, mapped);
						else if (value is Array array)
							field.SetValue (component, array.Clone ());
					}
			Engine.Awaken (copies.Values.OfType<MonoBehaviour> ().ToList ());
			return original is Component ? copy.GetComponent (original.GetType ()) : copy;
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject (source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			copies [source] = copy;
			copies [source.transform] = copy.transform;
			if (parent != null) {
				copy.transform.parent = parent;
				copy.transform.localPosition = source.transform.localPosition;
				copy.transform.localRotation = source.transform.localRotation;
			}
			foreach (Component component in source.components.Skip (1)) {
				// MemberwiseClone copies every field, including private and unserialized ones,
				// whereas Unity's Instantiate copies only serialized fields.
				var clone = (Component)component.MemberwiseClone ();
				if (clone is MonoBehaviour behaviour)
					behaviour.started = false;
				if (clone is Renderer renderer)
					renderer.visible = false;
				copy.components.Add (clone);
				copies [component] = clone;
			}
			foreach (Transform child in source.transform.children)
				Copy (child.gameObject, copy.transform, copies);
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		internal bool activeSelf = true, destroyed;
		internal readonly List<Component> components = new List<Component> ();

		/// Joins the loaded scene.
		public GameObject (string name)
		{
			this.name = name;
			components.Add (new Transform { gameObject = this });
			Engine.scene.Add (this);
		}

		internal override bool alive => !destroyed;

		public Transform transform => (Transform)components [0];

		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// This only sets the flag; Unity also calls OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public Component GetComponent (Type type) => components.FirstOrDefault (type.IsInstanceOfType);

		public static GameObject Find (string name) => Engine.scene.FirstOrDefault (o => o.activeInHierarchy && o.name == name);

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag (string tag) => Engine.scene.FirstOrDefault (o => o.activeInHierarchy && o.tag == tag);

		/// Calls the method on every behaviour of this object that has it.
		internal void SendMessage (string methodName, params object[] args)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
				Engine.Call (behaviour, methodName, args);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool alive => gameObject.alive;

		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		public Component GetComponent (Type type) => gameObject.GetComponent (type);

		public Component GetComponentInChildren (Type type) =>
			GetComponent (type) ?? transform.children.Select (c => c.GetComponentInChildren (type)).FirstOrDefault (c => c != null);

		/// Sends to this object, then to each parent in turn.
		public void SendMessageUpwards (string methodName, object value, SendMessageOptions options)
		{
			for (Transform t = transform; t != null; t = t.parent)
				t.gameObject.SendMessage (methodName, value);
		}

		/// Sends to this object and to all its children.
		public void BroadcastMessage (string methodName)
		{
			gameObject.SendMessage (methodName);
			foreach (Transform child in transform.children.ToList ())
				child.BroadcastMessage (methodName);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		/// Setting it keeps the world place and turn.
		public Transform parent
		{
			get => parentTransform;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parent is null ? localPosition : parent.TransformPoint (localPosition);
			set => localPosition = parent is null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent is null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent is null ? value : Quaternion.Inverse (parent.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;
		public Transform root => parent is null ? this : parent.root;

		public void Rotate (float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);

		public void Rotate (Vector3 axis, float angle) => Rotate (axis, angle, Space.Self);

		public void Rotate (Vector3 axis, float angle, Space relativeTo) =>
			rotation = relativeTo == Space.World ? Quaternion.AngleAxis (angle, axis) * rotation : rotation * Quaternion.AngleAxis (angle, axis);

		public void Translate (float x, float y, float z) => Translate (new Vector3 (x, y, z));

		public void Translate (Vector3 translation) => position = position + rotation * translation;

		public Vector3 TransformDirection (Vector3 direction) => rotation * direction;

		public Vector3 TransformPoint (float x, float y, float z) => TransformPoint (new Vector3 (x, y, z));

		Vector3 TransformPoint (Vector3 point) => position + rotation * point;

		public void LookAt (Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation (target.position - position, worldUp);

		public void DetachChildren ()
		{
			foreach (Transform child in children.ToList ())
				child.parent = null;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field here, so changing it calls no OnEnable or OnDisable, unlike
		/// Unity's property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Time.time + time));

		public static void print (object message) => Console.WriteLine (message);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The attribute does nothing here; Unity's AddComponent also adds the components it names.
		/// </summary>
		public RequireComponent (Type requiredComponent)
		{
		}
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public enum Space { World, Self }
}
