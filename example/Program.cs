// Does the Unity engine's host part for the console: builds the Game or Instructions scene, runs its
// frames, prints what the GUI draws and takes clicks from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Console.WriteLine(LoadScene(args.Length > 0 ? args[0] : "Game"));
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "q")
		{
			Console.WriteLine(Step(line.Trim()));
			if (Application.requestedLevel != null)
			{
				Console.WriteLine("Level " + Application.requestedLevel + " is not built here; the run ends.");
				return 0;
			}
		}
		return 0;
	}

	/// <summary>
	/// Builds the scene as the engine loads it from the Inspector's settings, then calls Start once
	/// on every behaviour, and returns the first screen.
	/// </summary>
	public static string LoadScene(string name)
	{
		GameObject.scene.Clear();
		Application.requestedLevel = null;
		if (name == "Instructions")
		{
			Instructions instructions = new GameObject { name = name }.AddComponent<Instructions>();
			instructions.instructionsTextStyle = new GUIStyle();
			instructions.instructionsHeaderStyle = new GUIStyle();
			instructions.guiSkin = new GUISkin();
		}
		else
		{
			GameController controller = new GameObject { name = "GameController" }.AddComponent<GameController>();
			controller.guiSkin = new GUISkin();
			foreach (FieldInfo field in typeof(GameController).GetFields().Where(f => f.FieldType == typeof(TextAsset)))
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Text", field.Name + ".txt");
				if (File.Exists(file))
					field.SetValue(controller, new TextAsset(File.ReadAllText(file)));
			}
			foreach (string color in GameState.pieceColors)
			{
				AddPiece(color).tag = "MainPiece";
				for (int n = 1; n <= 67; n++)
					AddPiece(color + "_" + n);
				for (int d = 0; d <= 4; d++)
					for (int n = 1; n <= 7; n++)
						AddPiece(color + "_x" + (d == 0 ? "" : "" + d) + "_" + n);
			}
		}
		foreach (MonoBehaviour behaviour in Behaviours())
			Call(behaviour, "Start");
		Settle(Frame(0));
		return Shown();
	}

	/// <summary>
	/// Takes one line of input: a button's number clicks it, T presses the T button, an empty line
	/// runs one frame. After a click or key the frames run until the GUI stops changing.
	/// </summary>
	public static string Step(string line)
	{
		int click;
		int.TryParse(line, out click);
		if (line.ToUpper() == "T")
			Input.buttonsDown.Add("T");
		List<string> drawn = Frame(click);
		Input.buttonsDown.Clear();
		if (line != string.Empty)
			Settle(drawn);
		return Shown();
	}

	/// <summary>
	/// Runs frames until three in a row draw what the one before drew, a hundred at most.
	/// </summary>
	private static void Settle(List<string> last)
	{
		for (int frames = 0, same = 0; same < 3 && frames < 100; frames++)
		{
			List<string> drawn = Frame(0);
			same = drawn.SequenceEqual(last) ? same + 1 : 0;
			last = drawn;
		}
	}

	/// <summary>
	/// One frame: Update on the behaviours of every active object, then one GUI pass.
	/// </summary>
	private static List<string> Frame(int click)
	{
		List<MonoBehaviour> behaviours = Behaviours();
		foreach (MonoBehaviour behaviour in behaviours)
			Call(behaviour, "Update");
		GUI.BeginPass(click);
		foreach (MonoBehaviour behaviour in behaviours)
			Call(behaviour, "OnGUI");
		return new List<string>(GUI.drawn);
	}

	private static string Shown()
	{
		List<string> lines = GUI.drawn.Where(text => text != string.Empty).ToList();
		lines.Add("Lit: " + string.Join(" ", GameObject.scene.Where(go => go.activeSelf && go.GetComponent<MeshRenderer>()?.enabled == true).Select(go => go.name)));
		if (Application.openedURL != null)
			lines.Add("Open URL: " + Application.openedURL);
		if (Application.requestedLevel != null)
			lines.Add("Load level: " + Application.requestedLevel);
		Application.openedURL = null;
		return string.Join("\n", lines) + "\n";
	}

	private static GameObject AddPiece(string name)
	{
		GameObject piece = new GameObject { name = name };
		piece.AddComponent<Piece>();
		piece.AddComponent<MeshRenderer>();
		piece.AddComponent<Light>();
		return piece;
	}

	private static List<MonoBehaviour> Behaviours()
	{
		return GameObject.scene.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
	}

	private static void Call(MonoBehaviour behaviour, string method)
	{
		MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (info != null)
			info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
