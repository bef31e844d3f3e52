// Stand-in for the Unity engine (UnityEngine, 4.x API), part 1: scene objects, components and the
// MonoBehaviour's timers. Only the members that the game's scripts, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Object {
	static int count;
	internal int id = NextId();
	internal static int NextId() => ++count;
	public string name;
	internal bool destroyed;
	static bool IsNull(Object o) => (object)o == null || o.destroyed;
	public static implicit operator bool(Object o) => !IsNull(o);
	// A destroyed object reads as null, as in Unity.
	public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
	public static bool operator !=(Object a, Object b) => !(a == b);
	/// <summary>
	/// Only a GameObject can be cloned here, since anything else fails the cast. Unity also clones
	/// a component together with its object.
	/// </summary>
	public static Object Instantiate(Object original) => Engine.Clone((GameObject)original);
	/// <summary>
	/// Awake runs inside Clone before this position and rotation are set, whereas Unity places the
	/// clone first. An Awake that reads its position here sees the copied one.
	/// </summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject g = Engine.Clone((GameObject)original);
		g.transform.position = position;
		g.transform.rotation = rotation;
		return g;
	}
	// Destroyed at the end of the frame.
	public static void Destroy(Object obj) { if (obj is GameObject g) Engine.doomed.Add(g); }
}

public class GameObject : Object {
	public string tag = "Untagged";
	public bool activeSelf = true;
	public readonly Transform transform;
	internal readonly List<Component> components = new List<Component>();
	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.roots.Add(transform);
	}
	public GameObject gameObject => this;
	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
	public bool active => activeInHierarchy;
	/// <summary>
	/// No OnEnable or OnDisable is sent here, unlike Unity.
	/// </summary>
	public void SetActive(bool value) { activeSelf = value; }
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component, new() {
		T c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
	// Active scene objects only, by exact name.
	public static GameObject Find(string name) => Engine.All(true).FirstOrDefault(g => g.name == name);
	public AudioSource audio => GetComponent<AudioSource>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public Collider collider => GetComponent<Collider>();
	public Renderer renderer => GetComponent<Renderer>();
	public GUIText guiText => GetComponent<GUIText>();
	public GUITexture guiTexture => GetComponent<GUITexture>();
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public new string name => gameObject.name;
	public string tag => gameObject.tag;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	public AudioSource audio => gameObject.audio;
	public Rigidbody rigidbody => gameObject.rigidbody;
	public Collider collider => gameObject.collider;
	public Renderer renderer => gameObject.renderer;
	public GUIText guiText => gameObject.guiText;
	public GUITexture guiTexture => gameObject.guiTexture;
	/// <summary>
	/// The copy is shallow, so a field that points at another object inside the cloned tree still
	/// points into the original. Unity's Instantiate redirects such references to the copies.
	/// </summary>
	internal virtual Component Copy() {
		Component c = (Component)MemberwiseClone();
		c.id = NextId();
		return c;
	}
}

// Holds a position under its parent; rotation is kept but moves nothing.
public class Transform : Component, IEnumerable {
	public Vector3 localPosition;
	public Quaternion rotation = Quaternion.identity;
	Transform parentTransform;
	internal readonly List<Transform> children = new List<Transform>();
	internal List<Transform> Siblings => parentTransform == null ? Engine.roots : parentTransform.children;
	public Transform parent {
		get { return parentTransform; }
		set {
			Vector3 world = position;
			Siblings.Remove(this);
			parentTransform = value;
			Siblings.Add(this);
			position = world;
		}
	}
	public Vector3 position {
		get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
		set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
	}
	public Vector3 localEulerAngles => rotation.eulerAngles;
	public void Translate(Vector3 translation) { position += translation; }
	public void Rotate(Vector3 axis, float angle) { rotation = Quaternion.Euler(rotation.eulerAngles + axis * angle); }
	// The object itself and its active descendants.
	public T[] GetComponentsInChildren<T>() where T : Component =>
		Engine.Tree(this, true).SelectMany(g => g.components.OfType<T>()).ToArray();
	public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;
	public static void print(object message) { Debug.Log(message); }
	public void Invoke(string methodName, float time) { Engine.timers.Add(new Engine.Timer(this, methodName, time, 0, null)); }
	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		Engine.timers.Add(new Engine.Timer(this, methodName, time, repeatRate, null));
	}
	public void CancelInvoke(string methodName) { Stop(methodName, false); }
	public void StartCoroutine(string methodName) {
		System.Reflection.MethodInfo m = Engine.Method(GetType(), methodName);
		if (m == null) {
			Debug.Log("Error: Coroutine '" + methodName + "' couldn't be started!");
			return;
		}
		Engine.Resume(new Engine.Timer(this, methodName, 0, 0, (IEnumerator)m.Invoke(this, null)));
	}
	public void StopCoroutine(string methodName) { Stop(methodName, true); }
	void Stop(string methodName, bool coroutine) {
		foreach (Engine.Timer t in Engine.timers)
			if (ReferenceEquals(t.owner, this) && t.name == methodName && (t.routine != null) == coroutine) t.dead = true;
	}
	internal override Component Copy() {
		MonoBehaviour m = (MonoBehaviour)base.Copy();
		m.started = false;
		return m;
	}
}

public class Collider : Component {
	public bool enabled = true;
}

// A box of this size around the object's position.
public class BoxCollider : Collider {
	public Vector3 size = new Vector3(1, 1, 1);
}

// Moves its object by its velocity each fixed step; no gravity.
public class Rigidbody : Component {
	public Vector3 velocity;
	public bool freezeRotation;
	public float mass = 1;
	public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
	public void AddForce(Vector3 force) { velocity += force * (Engine.step / mass); }
}

public class GUITexture : Behaviour {
	public Rect pixelInset;
	public Texture texture;
	// The inset offset by the transform's position in viewport units.
	public Rect GetScreenRect() {
		Vector3 p = transform.position;
		return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
	}
}

public class GUIText : Behaviour {
	public string text;
	public int fontSize;
}

public class TextMesh : Component {
	public string text;
}

public class Camera : Behaviour { }

public class Animation : Behaviour { }

// Silent.
public class AudioSource : Behaviour {
	public AudioClip clip;
	public void Play() { }
}

public class Renderer : Component {
	public Material material = new Material();
}

public class Material {
	public Vector2 mainTextureOffset;
}

public class Texture : Object { }

public class AudioClip : Object { }

public class GUIStyle { }

public class WaitForSeconds {
	internal readonly float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}
}
