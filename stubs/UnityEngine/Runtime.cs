// Engine stand-in: time, input, settings, the application, sound, and the frame loop that the start drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static float deltaTime => 0.02f * timeScale;
	}

	public enum KeyCode { Menu }

	public static class Input
	{
		internal static string pressed;

		public static bool GetKeyDown (string name) => pressed == name;

		public static bool GetKey (KeyCode key) => pressed == key.ToString ().ToLowerInvariant ();
	}

	/// Floats by key, kept in PlayerPrefs.txt in the working directory, one key=value a line.
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";
		static readonly Dictionary<string, float> values = new Dictionary<string, float> ();

		internal static void Load ()
		{
			values.Clear ();
			if (System.IO.File.Exists (File))
				foreach (string line in System.IO.File.ReadAllLines (File)) {
					int at = line.IndexOf ('=');
					if (at > 0)
						values [line.Substring (0, at)] = float.Parse (line.Substring (at + 1), CultureInfo.InvariantCulture);
				}
		}

		public static float GetFloat (string key, float defaultValue = 0) => values.TryGetValue (key, out float value) ? value : defaultValue;

		public static void SetFloat (string key, float value)
		{
			values [key] = value;
			System.IO.File.WriteAllLines (File, values.Select (p => p.Key + "=" + p.Value.ToString ("R", CultureInfo.InvariantCulture)));
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// The scene goes at the end of the frame, and the start builds scene level.
		public static void LoadLevel (int level) => Engine.pendingLevel = level;

		public static void Quit () => Engine.quit = true;

		public static void OpenURL (string url) => Console.WriteLine ("open " + url);
	}

	/// No sound device: it counts its plays.
	public class AudioSource : Behaviour
	{
		public int plays;

		public void Play () => plays++;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum QualityLevel { Fast }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel;
	}

	public static class Debug
	{
		/// An editor aid: does nothing here.
		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	/// The host's side of the engine: scenes, the frame loop, clicks and keys.
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static readonly List<(MonoBehaviour behaviour, IEnumerator routine, float due)> coroutines = new List<(MonoBehaviour, IEnumerator, float)> ();
		internal static readonly List<(GameObject target, float due)> destroys = new List<(GameObject, float)> ();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();
		static Action<int> build;
		internal static int pendingLevel = -1;
		public static bool quit;

		/// The active objects of the loaded scene, in the order they were made.
		public static IEnumerable<GameObject> Objects => scene.Where (o => o.activeInHierarchy);

		/// Starts a run: reads the settings and loads scene 0 with the given scene builder.
		public static void Start (Action<int> sceneBuilder)
		{
			build = sceneBuilder;
			PlayerPrefs.Load ();
			Random.InitState (1);
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			quit = false;
			Load (0);
		}

		/// Keeps the object and its children out of the scene, as a prefab to copy.
		public static void MakePrefab (GameObject prefab)
		{
			scene.Remove (prefab);
			foreach (Transform child in prefab.transform.children)
				MakePrefab (child.gameObject);
		}

		public static void Click (float x, float y)
		{
			GUI.clicked = true;
			GUI.clickX = x;
			GUI.clickY = y;
		}

		public static void Press (string key) => Input.pressed = key;

		static void Load (int level)
		{
			foreach (GameObject o in scene)
				o.destroyed = true;
			scene.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			destroys.Clear ();
			Physics.Clear ();
			GUI.drawn.Clear ();
			Application.loadedLevel = level;
			build (level);
			Awaken (Behaviours ());
		}

		static List<MonoBehaviour> Behaviours () => scene.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();

		/// Main, then Awake, once per behaviour.
		internal static void Awaken (List<MonoBehaviour> behaviours)
		{
			foreach (MonoBehaviour behaviour in behaviours) {
				Call (behaviour, "Main");
				Call (behaviour, "Awake");
			}
		}

		/// Calls a method found by name, public or not, whatever it returns.
		internal static object Call (MonoBehaviour behaviour, string name, params object[] args)
		{
			var key = (behaviour.GetType (), name, args.Length);
			if (!methods.TryGetValue (key, out MethodInfo method))
				methods [key] = method = behaviour.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == args.Length);
			try {
				return method?.Invoke (behaviour, args);
			} catch (TargetInvocationException e) {
				// As the engine does, an error in one script is logged and the frame goes on.
				Console.Error.WriteLine (e.InnerException);
				return null;
			}
		}

		static bool Runs (MonoBehaviour b) => b.alive && b.enabled && b.gameObject.activeInHierarchy;

		/// Each callback starts with the GUI colour at white.
		static void Each (List<MonoBehaviour> behaviours, string name)
		{
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.started && Runs (behaviour)) {
					GUI.color = Color.white;
					Call (behaviour, name);
				}
		}

		static void Resume (MonoBehaviour behaviour, IEnumerator routine)
		{
			if (routine.MoveNext ())
				coroutines.Add ((behaviour, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		/// One frame of 0.02 s scaled time; true when it ended with a scene change.
		public static bool Frame ()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = Behaviours ();
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.started && Runs (behaviour)) {
					behaviour.started = true;
					if (Call (behaviour, "Start") is IEnumerator routine)
						Resume (behaviour, routine);
				}
			Each (behaviours, "FixedUpdate");
			Physics.Step ();
			Each (behaviours, "Update");
			for (int i = 0; i < invokes.Count; i++)
				if (invokes [i].due <= Time.time) {
					var (behaviour, method, _) = invokes [i];
					invokes.RemoveAt (i--);
					if (behaviour.alive)
						Call (behaviour, method);
				}
			foreach (var (behaviour, routine, due) in coroutines.Where (c => c.due <= Time.time).ToList ()) {
				coroutines.Remove ((behaviour, routine, due));
				if (behaviour.alive)
					Resume (behaviour, routine);
			}
			Each (behaviours, "LateUpdate");
			UpdateVisibility ();
			GUI.drawn.Clear ();
			Each (behaviours, "OnGUI");
			GUI.clicked = false;
			Input.pressed = null;
			foreach (var (target, due) in destroys.Where (d => d.due <= Time.time).ToList ()) {
				destroys.Remove ((target, due));
				if (target)
					Destroy (target);
			}
			if (pendingLevel < 0)
				return false;
			int level = pendingLevel;
			pendingLevel = -1;
			Load (level);
			return true;
		}

		static void Destroy (GameObject target)
		{
			target.destroyed = true;
			scene.Remove (target);
			target.transform.parent?.children.Remove (target.transform);
			foreach (Transform child in target.transform.children.ToList ())
				Destroy (child.gameObject);
		}

		static void UpdateVisibility ()
		{
			var cameras = Objects.SelectMany (o => o.components.OfType<Camera> ()).Where (c => c.enabled).ToList ();
			foreach (Renderer renderer in Objects.SelectMany (o => o.components.OfType<Renderer> ()).ToList ()) {
				bool was = renderer.visible;
				Vector3 p = renderer.transform.position;
				renderer.visible = renderer.enabled && cameras.Any (c =>
					Vector3.Distance (c.transform.position, p) <= 1000 && Vector3.Angle (c.transform.forward, p - c.transform.position) <= 45);
				if (was && !renderer.visible)
					renderer.gameObject.SendMessage ("OnBecameInvisible");
			}
		}
	}
}
