// Stands in for the Unity engine's immediate-mode GUI: each pass is kept as text, so that a host can
// print what was drawn and click a button by its number.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		// What the current pass has drawn, in call order: boxes and labels as their text, buttons as
		// "[n] text", numbered from 1.
		public static List<string> drawn = new List<string>();
		// The number of the button that the host clicked for this pass, or 0.
		public static int clicked;
		private static int buttons;

		// The host calls this before each pass.
		public static void BeginPass(int click)
		{
			drawn.Clear();
			buttons = 0;
			clicked = click;
		}

		public static void Box(Rect position, string text)
		{
			drawn.Add(text);
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add(text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Label(position, text);
		}

		public static bool Button(Rect position, string text)
		{
			buttons++;
			drawn.Add("[" + buttons + "] " + text);
			return buttons == clicked;
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, text);
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle toggle = new GUIStyle();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector2
	{
		public static Vector2 zero = new Vector2();
		public float x, y;
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 800; }
		}
	}
}
