// Stands in for Unity: only the engine members the scripts call; colliders are unit boxes.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector2;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using static System.Math;

namespace UnityEngine;

public static class VectorMembers {
	extension (Vector2 v) {
		public float x => v.X;
		public float y => v.Y;
		public static Vector2 up => Vector2.UnitY;
		public static Vector2 zero => Vector2.Zero;
	}
	extension (ref Vector2 v) {
		public void Normalize () => v = Vector2.Normalize (v);
	}
}

public enum Space { World }

public static class Time {
	/// <summary>
	/// Both are fixed here; in Unity deltaTime varies each frame.
	/// </summary>
	public const float fixedDeltaTime = .02f, deltaTime = .02f;
}

public class Transform {
	public Vector2 position;
	public void Translate (Vector2 v, Space space) => position += v;
}

public class GameObject {
	public string name, tag;
	public bool activeSelf = true;
	public Transform transform = new ();
	internal List<Component> components = new ();

	public GameObject (string name) {
		this.name = name;
		Engine.objects.Add (this);
	}

	public void SetActive (bool value) => activeSelf = value;

	public static implicit operator bool (GameObject g) => Engine.objects.Contains (g);

	public T GetComponent<T> () => (T)(object)components.Find (c => c is T);

	public T AddComponent<T> () where T : Component, new() {
		T c = new () { gameObject = this };
		components.Add (c);
		Engine.Call (c, "Awake");
		return c;
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;
	public bool CompareTag (string tag) => gameObject.tag == tag;
	public T GetComponent<T> () => gameObject.GetComponent<T> ();
}

public class MonoBehaviour : Component {
	public void StartCoroutine (IEnumerator routine) {
		if (routine.MoveNext ()) Engine.routines.Add (routine);
	}

	/// <summary>
	/// Removal takes effect at once in this stub, whereas Unity delays destruction until after the
	/// current update loop.
	/// </summary>
	public static void Destroy (GameObject obj) => Engine.objects.Remove (obj);
}

public class Collider2D : Component { }

public class Rigidbody2D : Component {
	public Vector2 velocity;
	public Vector2 position => transform.position;
}

public struct RaycastHit2D {
	public Collider2D collider;
	public Vector2 normal;
	public static implicit operator bool (RaycastHit2D hit) => hit.collider != null;
}

public static class Physics2D {
	// normal: the face the last step crossed
	public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance, int layerMask) {
		// The layerMask argument is ignored here, unlike Unity, which only reports colliders on
		// the masked layers.
		direction = Vector2.Normalize (direction) * .01f;
		for (float s = 0; s <= distance; s += .01f, origin += direction)
			foreach (GameObject g in Engine.objects) {
				Vector2 d = origin - g.transform.position, e = d - direction;
				if (g.activeSelf && g.GetComponent<Collider2D> () is Collider2D c && Abs (d.X) <= .5f && Abs (d.Y) <= .5f)
					return new () { collider = c, normal = Abs (e.X) > .5f ? new (Sign (d.X), 0) : new (0, Sign (d.Y)) };
			}
		return default;
	}
}

public static class PlayerPrefs {
	/// <summary>
	/// Values live only in memory for this process, unlike Unity, which keeps them between runs.
	/// </summary>
	static Dictionary<string, object> prefs = new ();
	public static int GetInt (string key, int value) => (int)prefs.GetValueOrDefault (key, value);
	public static void SetInt (string key, int value) => prefs[key] = value;
	public static string GetString (string key, string value) => (string)prefs.GetValueOrDefault (key, value);
	public static void SetString (string key, string value) => prefs[key] = value;
}

public static class Engine {
	public static List<GameObject> objects = new ();
	internal static List<IEnumerator> routines = new ();

	internal static void Call (Component c, string method) =>
		c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (c, null);

	public static void Frame () {
		foreach (GameObject g in objects.ToArray ())
			if (g.activeSelf)
				foreach (Component c in g.components)
					Call (c, "FixedUpdate");
		foreach (GameObject g in objects)
			if (g.GetComponent<Rigidbody2D> () is Rigidbody2D r)
				g.transform.position += r.velocity * Time.fixedDeltaTime;
		routines.RemoveAll (r => !r.MoveNext ());
	}
}
