// A plain stand-in for the Unity engine, which can't be had here: only the members that src/ calls,
// plus Engine (scenes and frames), Input.mouseDown and BoxCollider, with which the example plays the engine's part.
// Vector3, Quaternion and Matrix4x4 are handed on to System.Numerics.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
global using Matrix4x4 = System.Numerics.Matrix4x4;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class GameObject {
	internal static List<GameObject> all = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public string name;
	public Transform transform;
	public bool activeSelf { get; private set; }

	public GameObject (string name) {
		this.name = name;
		activeSelf = true;
		transform = AddComponent<Transform>();
		all.Add(this);
	}
	/// <summary>
	/// Only sets the flag, with no OnDisable or OnEnable, unlike Unity.
	/// </summary>
	public void SetActive (bool value) {
		activeSelf = value;
	}
	/// <summary>
	/// Unity calls Awake here, but this stub never calls Awake at all.
	/// </summary>
	public T AddComponent<T> () where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}
	public T GetComponent<T> () where T : Component {
		foreach (Component component in components)
			if (component is T) return (T)component;
		return null;
	}
	public Camera camera {
		get { return GetComponent<Camera>(); }
	}
	// Finds an active object by name.
	public static GameObject Find (string name) {
		foreach (GameObject g in all)
			if (g.activeSelf && g.name == name) return g;
		return null;
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform {
		get { return gameObject.transform; }
	}
	public string name {
		get { return gameObject.name; }
	}
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.Identity;
}

public class Behaviour : Component {
}

public class MonoBehaviour : Behaviour {
	internal bool started;
}

[AttributeUsage(AttributeTargets.Class)]
public class ExecuteInEditModeAttribute : Attribute {
}

// Plays the engine's part for the example and the tests.
public static class Engine {
	// Drops the last scene's objects before the next is laid out.
	public static void NewScene () {
		GameObject.all.Clear();
	}
	// Plays one frame as the player loop does: Start once on each active script before its first Update,
	// then Update, then OnGUI. A click's button-down and the touches last this one frame.
	public static void Frame () {
		List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		foreach (GameObject g in GameObject.all)
			foreach (Component component in g.components)
				if (component is MonoBehaviour) scripts.Add((MonoBehaviour)component);
		foreach (MonoBehaviour script in scripts)
			if (script.gameObject.activeSelf && !script.started) {
				script.started = true;
				Call(script, "Start");
			}
		foreach (string message in new string[] { "Update", "OnGUI" })
			foreach (MonoBehaviour script in scripts)
				if (script.gameObject.activeSelf && script.started) Call(script, message);
		Input.mouseDown = false;
		Input.touches = new Touch[0];
	}
	static void Call (MonoBehaviour script, string message) {
		MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null) method.Invoke(script, null);
	}
}

public static class Input {
	public static Vector3 mousePosition;
	public static bool mouseDown;
	public static Touch[] touches = new Touch[0];
	public static int touchCount {
		get { return touches.Length; }
	}
	public static bool GetMouseButtonDown (int button) {
		return button == 0 && mouseDown;
	}
}

public enum TouchPhase { Began, Moved, Ended, Canceled }

public struct Touch {
	public Vector2 position;
	public TouchPhase phase;
}

public static class Screen {
	/// <summary>
	/// These can be set here, but Unity's Screen.width and height are read-only.
	/// </summary>
	public static int width;
	public static int height;
}

public static class Time {
	public static float timeScale = 1;
}

public static class Application {
	public static bool isEditor = false;
	public static string loadedLevelName;
	/// <summary>
	/// Only records the name. Unity's LoadLevel replaces the scene, while here every object stays.
	/// </summary>
	public static void LoadLevel (string name) {
		loadedLevelName = name;
	}
}

public static class AudioListener {
	public static float volume = 1;
}

public class Camera : Behaviour {
	// An orthographic UI camera looking along +z: a screen pixel is the same x,y in its world.
	public Ray ScreenPointToRay (Vector3 position) {
		return new Ray(new Vector3(position.X, position.Y, transform.position.Z), Vector3.UnitZ);
	}
}

public struct Ray {
	public Vector3 origin;
	public Vector3 direction;
	public Ray (Vector3 origin, Vector3 direction) {
		this.origin = origin;
		this.direction = direction;
	}
}

public struct RaycastHit {
	public Transform transform;
}

// A box of this size centred on its transform.
public class BoxCollider : Component {
	public Vector3 size = Vector3.One;
}

public static class Physics {
	// The nearest active object whose BoxCollider the ray passes through.
	public static bool Raycast (Ray ray, out RaycastHit hit) {
		hit = new RaycastHit();
		float nearest = float.MaxValue;
		foreach (GameObject g in GameObject.all) {
			BoxCollider box = g.GetComponent<BoxCollider>();
			if (box == null || !g.activeSelf) continue;
			Vector3 t1 = (g.transform.position - box.size / 2 - ray.origin) / ray.direction;
			Vector3 t2 = (g.transform.position + box.size / 2 - ray.origin) / ray.direction;
			Vector3 near = Vector3.Min(t1, t2), far = Vector3.Max(t1, t2);
			float enter = Math.Max(Math.Max(near.X, near.Y), Math.Max(near.Z, 0));
			float exit = Math.Min(Math.Min(far.X, far.Y), far.Z);
			if (enter <= exit && enter < nearest) {
				nearest = enter;
				hit.transform = g.transform;
			}
		}
		return hit.transform != null;
	}
}

public struct Vector2 {
	public float x;
	public float y;
	public Vector2 (float x, float y) {
		this.x = x;
		this.y = y;
	}
	public static Vector2 operator - (Vector2 a, Vector2 b) {
		return new Vector2(a.x - b.x, a.y - b.y);
	}
}

public struct Rect {
	public float xMin;
	public float yMin;
	public float width;
	public float height;
	public Rect (float x, float y, float width, float height) {
		xMin = x;
		yMin = y;
		this.width = width;
		this.height = height;
	}
	public bool Contains (Vector2 point) {
		return point.x >= xMin && point.x < xMin + width && point.y >= yMin && point.y < yMin + height;
	}
}

public static class Mathf {
	public const float Deg2Rad = (float)Math.PI / 180;
	public const float Rad2Deg = 180 / (float)Math.PI;
	public static float Atan2 (float y, float x) {
		return (float)Math.Atan2(y, x);
	}
	public static float Clamp (float value, float min, float max) {
		// Math.Clamp throws when min exceeds max, unlike Unity's Mathf.Clamp, which does not.
		return Math.Clamp(value, min, max);
	}
}

public static class GUI {
	public static Matrix4x4 matrix = Matrix4x4.Identity;
	// Draws nothing: there is no renderer here.
	public static void DrawTexture (Rect position, Texture image) {
	}
}

public static class GUIUtility {
	// Turns GUI.matrix by angle degrees (clockwise on screen) about the pivot, in GUI coordinates.
	public static void RotateAroundPivot (float angle, Vector2 pivot) {
		GUI.matrix = Matrix4x4.CreateRotationZ(angle * Mathf.Deg2Rad, new Vector3(pivot.x, pivot.y, 0)) * GUI.matrix;
	}
}

public class Texture {
}

public class Texture2D : Texture {
}

public class GUITexture : Behaviour {
	// In screen pixels, bottom-left origin as touches are.
	public Rect pixelInset;
	public bool HitTest (Vector2 screenPosition) {
		return pixelInset.Contains(screenPosition);
	}
}

}
