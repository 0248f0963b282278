// Stands in for the Unity engine, which is not rebuilt: just the members that src/, the start and the tests
// call. It records what the engine would do, with no physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void Destroy (Object obj) { var c = (Component)obj; c.gameObject.components.Remove (c); }
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new ();
		public string tag = "Untagged";
		public List<Component> components = new ();
		public GameObject () { all.Add (this); }
		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));
		public Component AddComponent (string className) => AddComponent (Type.GetType (className));
		Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () where T : Component => (T)components.Find (c => c is T);
		public void SendMessage (string name, object value = null) { foreach (var c in components.ToArray ()) c.Call (name, value); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody> ();
		public AudioSource audio => gameObject.GetComponent<AudioSource> ();
		public void SendMessage (string name) => gameObject.SendMessage (name);
		// Calls the method of that name, public or not, as Unity does.
		internal object Call (string name, object value)
		{
			var m = GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return m?.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine (string methodName) => Engine.Resume ((IEnumerator)Call (methodName, null));
	}

	public class Collider : Component { public Rigidbody attachedRigidbody => rigidbody; }
	public class Rigidbody : Component { public Vector3 velocity; public bool isKinematic, useGravity; }
	public class AudioSource : Component { public bool isPlaying; public void Play () => isPlaying = true; }
	public class Camera : Component { public static Camera main => GameObject.all.Find (o => o.tag == "MainCamera")?.GetComponent<Camera> (); }
	public class ControllerColliderHit { public Collider collider; public Vector3 moveDirection; }
	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 operator * (Vector3 v, float d) => new Vector3 (v.x * d, v.y * d, v.z * d);
	}
	public record WaitForSeconds (float seconds);
	public static class Application { public static int loadedLevel = -1; public static void LoadLevel (int index) => loadedLevel = index; }
	public static class Screen { public static bool lockCursor; public static int width, height; }
	public static class Time { public static float time, deltaTime; }
	public record struct Color (float r, float g, float b, float a);
	public record struct Rect (float x, float y, float width, float height);
	public class Texture2D : Object { public static Texture2D whiteTexture = new Texture2D (); }
	// Draws nothing; GUI.color keeps the colour last drawn with.
	public static class GUI { public static Color color; public static void DrawTexture (Rect position, Texture2D image) { } }

	// The engine's frame loop, which the start and the tests drive.
	public static class Engine
	{
		static List<(float due, IEnumerator routine)> waiting = new ();

		public static void Resume (IEnumerator routine)
		{
			if (routine.MoveNext ())
				waiting.Add ((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}

		// One frame: Update on every object, the coroutines that are due, then OnGUI.
		public static void RunFrame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Send ("Update");
			foreach (var w in waiting.ToArray ())
				if (w.due <= Time.time && waiting.Remove (w))
					Resume (w.routine);
			Send ("OnGUI");
		}

		static void Send (string name) { foreach (var o in GameObject.all.ToArray ()) o.SendMessage (name); }
	}
}
