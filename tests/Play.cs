// Test helper: starts the game as a player would, with saved settings, and types commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Play
{
	/// Starts anew with these lines as the saved settings.
	public static string Start (params string[] saved)
	{
		File.WriteAllLines ("PlayerPrefs.txt", saved);
		return Restart ();
	}

	/// Starts again, keeping what was saved.
	public static string Restart () => Capture (Program.Start);

	public static string Type (params string[] commands) => Capture (() => {
		foreach (string command in commands)
			Program.Execute (command);
	});

	static string Capture (Action action)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	/// The colour a button was last drawn in.
	public static string Colour (string text) => GUI.drawn.Last (d => d.text == text).color.ToString ();

	public static float Saved (string key) => PlayerPrefs.GetFloat (key);

	public static GameObject Find (string name) => GameObject.Find (name);
}

public static class InLevel
{
	/// From the title through the level menu into level n.
	public static void Open (int n, params string[] saved)
	{
		Play.Start (saved);
		Play.Type ("click PLAY", "click " + n + " Lv");
		Assert.Equal (n, Application.loadedLevel);
	}

	/// Deals damage as a blast does, to the object and its parents.
	public static void Hit (string name, float damage) =>
		Play.Find (name).transform.SendMessageUpwards ("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);

	public static readonly string[] Enemies = { "drone1", "drone2", "drone3", "Drone", "Chaser", "Cruiser" };

	public static string Shown (string name) => Play.Find (name).GetComponent<Renderer> ().enabled ? "shown" : "hidden";
}
