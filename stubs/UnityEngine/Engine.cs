// Stand-in for the Unity engine, part 2: the frame loop a host (the example) drives, scene loading,
// the lifecycle messages by name and plain box-trigger physics. Not a Unity member: the host's side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public static class Engine {
	public const float step = 0.02f;
	// The scene build order: each name with the builder that makes its objects, as the editor would.
	public static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
	// The object under the mouse press of the next frame; it gets OnMouseDown.
	public static GameObject mouseTarget;
	internal static double clock;
	internal static string pending;
	internal static readonly List<Transform> roots = new List<Transform>();
	internal static readonly List<Timer> timers = new List<Timer>();
	internal static readonly List<GameObject> doomed = new List<GameObject>();
	static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
	static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

	// An Invoke (routine null) or a running coroutine, both on scaled time.
	internal class Timer {
		public readonly MonoBehaviour owner;
		public readonly string name;
		public readonly IEnumerator routine;
		public readonly double rate;
		public double due;
		public bool dead;
		public Timer(MonoBehaviour owner, string name, double delay, double rate, IEnumerator routine) {
			this.owner = owner; this.name = name; this.rate = rate; this.routine = routine; due = clock + delay;
		}
	}

	internal static IEnumerable<GameObject> Tree(Transform t, bool activeOnly) {
		if (activeOnly && !t.gameObject.activeSelf) yield break;
		yield return t.gameObject;
		foreach (Transform c in t.children.ToArray())
			foreach (GameObject g in Tree(c, activeOnly)) yield return g;
	}
	public static IEnumerable<GameObject> All(bool activeOnly) => roots.ToArray().SelectMany(r => Tree(r, activeOnly));
	public static GameObject FindAny(string name) => All(false).FirstOrDefault(g => g.name == name);
	// Takes an object out of the scene as a prefab: it neither updates nor collides, and Find skips it.
	public static void Prefab(GameObject go) { roots.Remove(go.transform); }
	static MonoBehaviour[] Scripts(IEnumerable<GameObject> objects) => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

	internal static MethodInfo Method(Type type, string name) {
		if (!methods.TryGetValue((type, name), out MethodInfo m))
			methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return m;
	}
	// Calls a message by name, private methods included; a script's exception is logged and play goes on.
	static void Call(MonoBehaviour b, string name, object arg = null) {
		MethodInfo m = Method(b.GetType(), name);
		if (m == null || b.destroyed) return;
		try { m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
		catch (TargetInvocationException e) { Console.WriteLine("Error: " + e.InnerException); }
	}
	static void Send(GameObject go, string name, object arg = null) {
		foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray()) Call(b, name, arg);
	}
	static void Each(MonoBehaviour[] scripts, string name) {
		foreach (MonoBehaviour b in scripts)
			if (b.enabled && b.gameObject.activeInHierarchy) Call(b, name);
	}

	internal static void Resume(Timer t) {
		if (t.dead || !t.routine.MoveNext()) { t.dead = true; return; }
		t.due = clock + ((t.routine.Current as WaitForSeconds)?.seconds ?? 0);
		if (!timers.Contains(t)) timers.Add(t);
	}

	internal static GameObject Clone(GameObject original) {
		GameObject g = Copy(original, null);
		g.name = original.name + "(Clone)";
		foreach (MonoBehaviour b in Scripts(Tree(g.transform, false))) Call(b, "Awake");
		return g;
	}
	static GameObject Copy(GameObject original, Transform parent) {
		GameObject g = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
		g.transform.parent = parent;
		g.transform.localPosition = original.transform.localPosition;
		g.transform.rotation = original.transform.rotation;
		foreach (Component c in original.components.Where(c => !(c is Transform))) {
			Component k = c.Copy();
			k.gameObject = g;
			g.components.Add(k);
		}
		foreach (Transform t in original.transform.children) Copy(t.gameObject, g.transform);
		return g;
	}
	static void Kill(GameObject go) {
		foreach (GameObject g in Tree(go.transform, false).ToArray()) {
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
		}
		go.transform.Siblings.Remove(go.transform);
	}

	// One frame: pending Starts, then (unless paused) FixedUpdate and physics, the mouse press,
	// Update, timers and tweens, LateUpdate, the frame's destroys and a pending scene load.
	public static void Frame() {
		Time.deltaTime = step * Time.timeScale;
		clock += Time.deltaTime;
		Time.time = (float)clock;
		MonoBehaviour[] scripts = Scripts(All(true));
		foreach (MonoBehaviour b in scripts)
			if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
		scripts = scripts.Where(b => b.started).ToArray();
		if (Time.timeScale > 0) {
			Each(scripts, "FixedUpdate");
			Physics();
		}
		if (mouseTarget) Send(mouseTarget, "OnMouseDown");
		mouseTarget = null;
		Each(scripts, "Update");
		foreach (Timer t in timers.ToArray()) {
			if (t.dead || clock < t.due - 1e-6) continue;
			if (!t.owner) t.dead = true;
			else if (t.routine != null) Resume(t);
			else {
				Call(t.owner, t.name);
				if (t.rate > 0) t.due += t.rate; else t.dead = true;
			}
		}
		timers.RemoveAll(t => t.dead);
		iTween.Step(clock);
		Each(scripts, "LateUpdate");
		foreach (GameObject g in doomed.ToArray()) Kill(g);
		doomed.Clear();
		if (pending != null) Load();
		Input.wasDown = Input.mouseButton;
	}

	static void Load() {
		string name = pending;
		pending = null;
		foreach (Transform r in roots.ToArray()) Kill(r.gameObject);
		touching.Clear();
		Application.loadedLevel = levels.FindIndex(l => l.name == name);
		Application.loadedLevelName = name;
		Console.WriteLine("scene: " + name);
		levels.Find(l => l.name == name).build?.Invoke();
		// Awake after the whole scene is built, so the inspector's fields are set first.
		foreach (MonoBehaviour b in Scripts(All(false))) Call(b, "Awake");
	}

	static void Physics() {
		GameObject[] objects = All(true).ToArray();
		foreach (GameObject g in objects) {
			Rigidbody r = g.rigidbody;
			if (r != null) g.transform.position += r.velocity * Time.deltaTime;
		}
		BoxCollider[] boxes = objects.SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).OrderBy(c => c.id).ToArray();
		Rigidbody[] bodies = boxes.Select(Body).ToArray();
		HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
		for (int i = 0; i < boxes.Length; i++)
			for (int j = i + 1; j < boxes.Length; j++)
				if (Overlap(boxes[i], boxes[j]) && (bodies[i] == null || bodies[i] != bodies[j])) now.Add((boxes[i], boxes[j]));
		foreach ((Collider a, Collider b) in now)
			if (!touching.Contains((a, b))) Touch(a, b, "OnTriggerEnter");
		// A pair that parts because one side was switched off or destroyed sends nothing, as in Unity.
		foreach ((Collider a, Collider b) in touching)
			if (!now.Contains((a, b)) && Live(a) && Live(b)) Touch(a, b, "OnTriggerExit");
		touching = now;
	}
	static bool Live(Collider c) => c && c.enabled && c.gameObject.activeInHierarchy;
	static bool Overlap(BoxCollider a, BoxCollider b) {
		Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
		return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
	}
	// The Rigidbody a collider belongs to: on its object or its nearest parent holding one.
	static Rigidbody Body(Collider c) {
		for (Transform t = c.transform; t != null; t = t.parent)
			if (t.gameObject.rigidbody != null) return t.gameObject.rigidbody;
		return null;
	}
	static void Touch(Collider a, Collider b, string message) {
		Tell(a, b, message);
		Tell(b, a, message);
	}
	static void Tell(Collider c, Collider other, string message) {
		Send(c.gameObject, message, other);
		Rigidbody body = Body(c);
		if (body != null && !ReferenceEquals(body.gameObject, c.gameObject)) Send(body.gameObject, message, other);
	}
}
}
