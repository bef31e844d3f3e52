// Stand-in for the Unity engine, part 3: values, input, time, screen, scenes by name, logging,
// random numbers and PlayerPrefs (kept in playerprefs.txt in the working directory).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 forward => new Vector3(0, 0, 1);
	public static Vector3 back => new Vector3(0, 0, -1);
	public static Vector3 right => new Vector3(1, 0, 0);
	public static Vector3 up => new Vector3(0, 1, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
}

// Euler angles only.
public struct Quaternion {
	public Vector3 eulerAngles;
	public static Quaternion identity => default;
	public static Quaternion Euler(float x, float y, float z) => Euler(new Vector3(x, y, z));
	public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}

// The host sets the mouse and steering for each frame.
public static class Input {
	public static Vector3 mousePosition;
	public static bool mouseButton;
	public static float horizontal;
	public static Vector3 acceleration;
	internal static bool wasDown;
	/// <summary>
	/// Any button number reads the one mouse button here, unlike Unity, which tracks each button
	/// separately.
	/// </summary>
	public static bool GetMouseButtonDown(int button) => mouseButton && !wasDown;
	public static bool GetMouseButtonUp(int button) => !mouseButton && wasDown;
	/// <summary>
	/// Only "Horizontal" gives a value, the one the host set. Any other name gives 0, where Unity
	/// throws for an axis that is not set up.
	/// </summary>
	public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;
}

public static class Time {
	public static float deltaTime, time, timeScale = 1;
}

public static class Screen {
	public static int width = 800, height = 480, sleepTimeout;
}

public static class AudioListener {
	public static float volume = 1;
}

public static class Application {
	public static int loadedLevel = -1;
	public static string loadedLevelName;
	// Swaps scenes at the end of the frame; a name with no builder loads an empty scene.
	public static void LoadLevel(string name) { Engine.pending = name; }
	public static void LoadLevel(int index) { LoadLevel(Engine.levels[index].name); }
	public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine(message); }
}

public static class Random {
	static readonly System.Random random = new System.Random();
	public static int Range(int min, int max) => random.Next(min, max);
}

public static class PlayerPrefs {
	const string file = "playerprefs.txt";
	static Dictionary<string, string> prefs;
	static Dictionary<string, string> Prefs {
		get {
			if (prefs != null) return prefs;
			prefs = new Dictionary<string, string>();
			foreach (string[] kv in File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)) : new string[0][])
				if (kv.Length == 2) prefs[kv[0].Trim()] = kv[1].Trim();
			return prefs;
		}
	}
	public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
	public static string GetString(string key) => Prefs.TryGetValue(key, out string v) ? v : "";
	public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
	/// <summary>
	/// Each set rewrites the whole file at once, unlike Unity, which writes on PlayerPrefs.Save or
	/// on quitting.
	/// </summary>
	public static void SetString(string key, string value) { Prefs[key] = value; Save(); }
	public static void DeleteAll() { Prefs.Clear(); Save(); }
	static void Save() { File.WriteAllLines(file, Prefs.Select(kv => kv.Key + "=" + kv.Value)); }
}
}
