// Plain stand-in for the Unity engine: what src/ calls, as state that example/Scene.cs steps.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class Transform {
		public Vector3 position, localScale = new Vector3 (1, 1, 1);
	}

	public class GameObject {
		public static List<GameObject> all = new List<GameObject> ();
		public string name, tag;
		public Transform transform = new Transform ();
		public List<Component> components = new List<Component> ();
		public bool activeSelf = true;

		public GameObject (string name) { this.name = name; all.Add (this); }
		public T AddComponent<T> () where T : Component, new () { T c = new T (); c.gameObject = this; components.Add (c); return c; }
		public T GetComponent<T> () { return (T)(object)components.Find (c => c is T); }
		public void SetActive (bool value) { activeSelf = value; }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return all.FindAll (o => o.tag == tag).ToArray (); }
		public static GameObject FindGameObjectWithTag (string tag) { return all.Find (o => o.tag == tag); }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {
		public static float time;
		static List<IEnumerator> waiting = new List<IEnumerator> ();

		/// <summary>
		/// This stub returns nothing and only supports coroutines that yield WaitForSeconds: a
		/// yield of null or any other object fails when Resume casts it. Unity's StartCoroutine
		/// returns a Coroutine and accepts those yields.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { if (routine.MoveNext ()) waiting.Add (routine); }

		public static void Resume () {
			time += 0.02f;
			foreach (IEnumerator r in waiting.ToArray ())
				if (((WaitForSeconds)r.Current).end <= time + 0.001f && !r.MoveNext ()) waiting.Remove (r);
		}
	}

	public class WaitForSeconds {
		public float end;
		public WaitForSeconds (float seconds) { end = MonoBehaviour.time + seconds; }
	}

	public class Collider2D : Component { }

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		/// <summary>
		/// Unlike Unity, which applies force divided by mass at the next physics step, this stub
		/// changes velocity at once by force times 0.02 and ignores mass.
		/// </summary>
		public void AddForce (Vector2 force) { velocity.x += force.x * 0.02f; velocity.y += force.y * 0.02f; }
	}

	public class AudioSource : Component {
		public int played;
		public void Play () { played++; }
	}

	public class Animator : Component {
		public Dictionary<string, float> parameters = new Dictionary<string, float> ();
		public void SetFloat (string name, float value) { parameters[name] = value; }
		public void SetTrigger (string name) { parameters[name] = 1; }
	}

	public enum KeyCode { Space, UpArrow, DownArrow }

	public static class Input {
		public static string[] held = {}, last = {};
		public static bool GetKey (KeyCode key) { return held.Contains (key.ToString ()); }
		public static bool GetKeyDown (KeyCode key) { return GetKey (key) && !last.Contains (key.ToString ()); }
		/// <summary>
		/// Unlike Unity, this stub ignores the axis name and has no smoothing. It gives exactly 1,
		/// -1 or 0 from the held RightArrow and LeftArrow names, with right winning when both are
		/// held.
		/// </summary>
		public static float GetAxis (string axis) { return held.Contains ("RightArrow") ? 1 : held.Contains ("LeftArrow") ? -1 : 0; }
	}

	public static class Mathf {
		public static float Abs (float f) { return System.Math.Abs (f); }
	}

	public static class Random {
		public static int Range (int min, int max) { return new System.Random ().Next (min, max); }
	}

	public static class Application {
		public static bool quit;
		public static void Quit () { quit = true; }
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
