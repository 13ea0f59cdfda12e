// Stands in for the Unity engine's services: text assets, the log, random numbers, saved values,
// input and level loading, doing their work in text and plain files for a console host.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class TextAsset
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.Error.WriteLine(message);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class PlayerPrefs
	{
		// The plain file that keeps the saved values, one "key=value" a line.
		public static string path = "PlayerPrefs.txt";

		// 0 for a key never saved.
		public static int GetInt(string key)
		{
			foreach (string line in Lines())
			{
				if (line.StartsWith(key + "="))
					return int.Parse(line.Substring(key.Length + 1));
			}
			return 0;
		}

		public static void SetInt(string key, int value)
		{
			List<string> lines = Lines();
			lines.RemoveAll(line => line.StartsWith(key + "="));
			lines.Add(key + "=" + value);
			File.WriteAllLines(path, lines);
		}

		private static List<string> Lines()
		{
			return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
		}
	}

	public static class Input
	{
		// The buttons that the host pressed in this frame.
		public static List<string> buttonsDown = new List<string>();

		public static bool GetButtonDown(string buttonName)
		{
			return buttonsDown.Contains(buttonName);
		}
	}

	public static class Application
	{
		// The requests of LoadLevel and OpenURL, null until made; the host shows them.
		public static string requestedLevel;
		public static string openedURL;

		public static void LoadLevel(string name)
		{
			requestedLevel = name;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}
	}
}
