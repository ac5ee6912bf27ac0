// Engine stand-in: what a frame shows, as text: the immediate GUI, GUI textures and texts, renderers, lights, cameras.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		/// One element that the last OnGUI pass drew.
		public sealed class Drawn
		{
			public string kind, text;
			public Rect rect;
			public Color color;

			public override string ToString () => $"{kind} \"{text}\" {rect} {color}";
		}

		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin ();
		public static readonly List<Drawn> drawn = new List<Drawn> ();
		internal static bool clicked;
		internal static float clickX, clickY;

		static bool Draw (string kind, Rect position, string text)
		{
			drawn.Add (new Drawn { kind = kind, rect = position, text = text, color = color });
			return clicked && position.Contains (clickX, clickY);
		}

		/// True once, for the first button of the pass that holds the click.
		public static bool Button (Rect position, string text)
		{
			if (!Draw ("Button", position, text))
				return false;
			clicked = false;
			return true;
		}

		public static void Box (Rect position, string text) => Draw ("Box", position, text);

		public static void Label (Rect position, Texture image) => Draw ("Label", position, image?.name);

		/// A click inside sets the value at that point, from the left value to the right one.
		public static float HorizontalSlider (Rect position, float value, float leftValue, float rightValue)
		{
			if (clicked && position.Contains (clickX, clickY))
				value = leftValue + (rightValue - leftValue) * Mathf.Clamp01 ((clickX - position.x) / position.width);
			Draw ("Slider", position, value.ToString ("0.##", System.Globalization.CultureInfo.InvariantCulture));
			return value;
		}
	}

	public sealed class GUISkin
	{
		public Font font;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
		}
	}

	public class Font : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	/// Visible while enabled, on an active object, in view of a camera.
	public class Renderer : Component
	{
		public bool enabled = true;
		internal bool visible;
	}

	public class Light : Behaviour
	{
	}

	/// Sees what lies within 1000 units and 45 degrees of its forward axis.
	public class Camera : Behaviour
	{
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	public static class Cursor
	{
		public static bool visible;
	}
}
