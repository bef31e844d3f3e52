// The start: does Unity's part for the game in src/ and no more. It registers the scenes in their
// build order, runs frames, and turns typed commands into mouse and steering input.
using System;
using System.Globalization;
using UnityEngine;

public static partial class Game {
	public static void Start()
	{
		Engine.levels.Clear();
		Engine.levels.AddRange(new (string, Action)[] {
			("menu", Menu), ("LevelSelection", Levels), ("bike selection", Bikes),
			("highway", Ride), ("city", Ride), ("snow", Ride), ("LevelComplete", Complete),
			("Store", null), ("store", null), ("SettingsPage", null) });
		Time.timeScale = 1;
		Application.LoadLevel("menu");
		Engine.Frame();
	}

	static void Main()
	{
		Start();
		for (string line; (line = Console.ReadLine()) != null && Command(line); ) { }
	}

	// click NAME | click X Y | steer X | wait SECONDS | show NAME | quit; false at quit.
	public static bool Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "quit":
			return false;
		case "wait":
			for (int i = (int)Math.Round(Number(arg) / Engine.step); i > 0; i--) Engine.Frame();
			break;
		case "steer":
			Input.horizontal = Number(arg);
			Input.acceleration = new Vector3(Input.horizontal, 0, 0);
			break;
		case "show":
			Show(arg);
			break;
		case "click":
			Click(arg);
			break;
		default:
			Console.WriteLine("commands: click NAME | click X Y | steer X | wait SECONDS | show NAME | quit");
			break;
		}
		return true;
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Click(string arg)
	{
		string[] xy = arg.Split(' ');
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
			&& float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) {
			Press(new Vector3(x, y, 0), null);
			return;
		}
		GameObject go = GameObject.Find(arg);
		if (!go) {
			Console.WriteLine("no active object " + arg);
			return;
		}
		// A 3D object is pressed where no GUI is; a GUITexture at the centre of its screen rect.
		Vector3 at = new Vector3(-1, -1, 0);
		if (go.guiTexture) {
			Rect r = go.guiTexture.GetScreenRect();
			at = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
			if (at.x < 0 || at.x > Screen.width || at.y < 0 || at.y > Screen.height) {
				Console.WriteLine(arg + " is off the screen at " + at);
				return;
			}
		}
		Press(at, go.collider ? go : null);
	}

	static void Press(Vector3 at, GameObject target)
	{
		Input.mousePosition = at;
		Input.mouseButton = true;
		Engine.mouseTarget = target;
		Engine.Frame();
		Input.mouseButton = false;
		Engine.Frame();
	}

	static void Show(string name)
	{
		GameObject go = Engine.FindAny(name);
		if (go == null) {
			Console.WriteLine("no object " + name);
			return;
		}
		string text = go.GetComponent<TextMesh>()?.text ?? go.guiText?.text;
		Console.WriteLine(name + ": " + (go.activeInHierarchy ? "active" : "inactive") + " at " + go.transform.position + (text == null ? "" : " text " + text));
	}
}
