// Stand-in for the iTween plug-in: MoveTo moves only the named axes x/y/z of an object's position to
// their values over "time" seconds after "delay", on scaled time, and ends exactly there.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween {
	public enum EaseType { spring }

	class Tween {
		public GameObject target;
		public Hashtable args;
		public double start, time;
		public Vector3 from;
		public bool begun;
	}
	static readonly List<Tween> tweens = new List<Tween>();

	public static Hashtable Hash(params object[] args) {
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}
	static float Get(Hashtable args, string key, float from) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : from;

	public static void MoveTo(GameObject target, Hashtable args) {
		tweens.Add(new Tween { target = target, args = args, start = Engine.clock + Get(args, "delay", 0), time = Get(args, "time", 1) });
	}

	// An axis the tween does not name keeps where it is now.
	static float Axis(Tween t, string key, float from, float now, float k) => t.args.ContainsKey(key) ? from + (Get(t.args, key, from) - from) * k : now;

	internal static void Step(double clock) {
		foreach (Tween t in tweens.ToArray()) {
			if (!t.target) { tweens.Remove(t); continue; }
			if (clock < t.start - 1e-6) continue;
			if (!t.begun) { t.begun = true; t.from = t.target.transform.position; }
			float k = t.time <= 0 ? 1 : Math.Min(1f, (float)((clock - t.start) / t.time));
			Vector3 f = t.from, p = t.target.transform.position;
			t.target.transform.position = new Vector3(Axis(t, "x", f.x, p.x, k), Axis(t, "y", f.y, p.y, k), Axis(t, "z", f.z, p.z, k));
			if (k >= 1) tweens.Remove(t);
		}
	}
}
