// The start: plays the engine host's part; loads scene 0, then reads typed commands and runs frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Execute (line);
	}

	/// Loads scene 0 and draws its first frame.
	public static void Start ()
	{
		Engine.Start (Scenes.Build);
		Run (1);
	}

	/// frames N, click TEXT, click X Y, key NAME, show.
	public static void Execute (string line)
	{
		string[] words = line.Trim ().Split (' ', 2);
		string rest = words.Length > 1 ? words [1].Trim () : "";
		string[] point = rest.Split (' ');
		switch (words [0]) {
		case "frames":
			Run (int.Parse (rest));
			break;
		case "click":
			if (point.Length == 2 && float.TryParse (point [0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
				&& float.TryParse (point [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
				Engine.Click (x, y);
			else {
				GUI.Drawn button = GUI.drawn.FirstOrDefault (d => d.kind == "Button" && d.text == rest);
				if (button == null) {
					Console.WriteLine ("no button " + rest);
					return;
				}
				Engine.Click (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
			}
			Run (1);
			break;
		case "key":
			Engine.Press (rest);
			Run (1);
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("commands: frames N, click TEXT, click X Y, key NAME, show");
			break;
		}
	}

	/// Runs the frames; after a scene change at the end, one more, so that the new scene is drawn.
	/// Prints each setting that they saved anew.
	static void Run (int frames)
	{
		string[] before = Saved ();
		bool loaded = false;
		for (int i = 0; i < frames && !Engine.quit; i++)
			loaded = Engine.Frame ();
		if (loaded && !Engine.quit)
			Engine.Frame ();
		foreach (string setting in Saved ().Except (before))
			Console.WriteLine ("saved " + setting);
		if (Engine.quit)
			Console.WriteLine ("quit");
	}

	static string[] Saved () => File.Exists ("PlayerPrefs.txt") ? File.ReadAllLines ("PlayerPrefs.txt") : new string[0];

	static void Show ()
	{
		Console.WriteLine ("scene " + Application.loadedLevel);
		foreach (GUI.Drawn drawn in GUI.drawn)
			Console.WriteLine ("  " + drawn);
		foreach (GameObject o in Engine.Objects) {
			var parts = new List<string> { o.name + " at " + o.transform.position + " turned " + o.transform.eulerAngles };
			if (o.GetComponent<Renderer> () is Renderer renderer)
				parts.Add (renderer.enabled ? "shown" : "hidden");
			if (o.GetComponent<GUITexture> () is GUITexture texture)
				parts.Add ("inset " + texture.pixelInset + (texture.enabled ? "" : " off"));
			if (o.GetComponent<GUIText> () is GUIText text)
				parts.Add ("text \"" + text.text + "\"");
			if (o.GetComponent<Light> () is Light light)
				parts.Add ("light " + (light.enabled ? "on" : "off"));
			if (o.GetComponent<ParticleEmitter> () is ParticleEmitter emitter)
				parts.Add ("particles " + emitter.particles.Count (p => p.energy > 0));
			Console.WriteLine ("  " + string.Join (", ", parts));
		}
	}
}
