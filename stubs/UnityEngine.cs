// A plain stand-in for the Unity engine, which is not rebuilt here: only what the game's scripts call,
// and Engine, the host's part that lays out the scenes and plays a frame for each typed line.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Rect {
		/// <summary>
		/// All four arguments are dropped in this stub, while Unity's Rect keeps them.
		/// </summary>
		public Rect (float x, float y, float width, float height) { }
	}
	public class GUIStyle { }
	public enum KeyCode { Escape, X }
	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public class Object {
		/// <summary>
		/// This stub removes the object at once, while Unity delays the removal until the current
		/// Update loop ends.
		/// </summary>
		public static void Destroy (GameObject obj) { Engine.objects.Remove (obj); }
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}
	public class Transform : Component {
		public Vector3 position, eulerAngles;
		/// <summary>
		/// This stub just adds the angles to eulerAngles, while Unity rotates through quaternions
		/// in local space.
		/// </summary>
		public void Rotate (float x, float y, float z) { eulerAngles += new Vector3 (x, y, z); }
	}
	public class Renderer : Component { public bool enabled = true; }
	public class Collider : Component { public bool enabled = true; }
	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) { Engine.Step (this, routine); }
	}
	public class GameObject : Object {
		public string name, tag;
		public Transform transform = new Transform ();
		Component[] components;
		public GameObject (string name, Vector3 position, params Component[] components) {
			this.name = name;
			transform.position = position;
			this.components = components.Append (transform).ToArray ();
			foreach (var c in this.components) c.gameObject = this;
			Engine.objects.Add (this);
		}
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// This stub does no tag check, while Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag (string tag) => Engine.objects.Find (o => o.tag == tag);
		// Unity calls its messages by name on each script, private as they are
		internal void Send (string message) {
			foreach (var c in components) c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke (c, null);
		}
	}
	public static class Input {
		public static bool GetKeyDown (KeyCode key) => Engine.line == key.ToString ();
		public static bool GetButtonDown (string name) => Engine.line == name;
		public static float GetAxis (string name) => Engine.line.StartsWith ("mouse ") ? float.Parse (Engine.line[6..]) : 0;
	}
	public static class Time {
		public static float timeScale = 1;
	}
	public static class Screen {
		public const int width = 800, height = 600;
	}
	public static class Application {
		public static void LoadLevel (string name) { Engine.next = name; }
		public static void Quit () { Engine.quit = true; }
	}
	public static class GUI {
		/// <summary>
		/// Position and style are ignored in this stub, unlike Unity.
		/// </summary>
		public static void Box (Rect position, string text, GUIStyle style = null) { GUILayout.Box (text); }
	}
	public static class GUILayout {
		public static void BeginArea (Rect area) { }
		public static void EndArea () { }
		public static void Box (string text) { Console.WriteLine ("[" + text + "]"); }
		public static bool Button (string text) {
			Console.WriteLine ("<" + text + ">");
			return Engine.line == text;
		}
	}
	public static class Engine {
		public static Dictionary<string, Action> scenes;
		internal static List<GameObject> objects = new ();
		static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new ();
		internal static string line, next;
		internal static bool quit;
		static float now;

		// runs a coroutine on to its next WaitForSeconds
		internal static void Step (MonoBehaviour owner, IEnumerator routine) {
			// Any yield other than WaitForSeconds throws here, while Unity also accepts null and
			// other yield instructions.
			if (routine.MoveNext ()) routines.Add ((owner, routine, now + ((WaitForSeconds) routine.Current).seconds));
		}
		static void Send (string message) {
			foreach (var o in objects.ToArray ()) o.Send (message);
		}
		// one frame for each typed line, the first before anything is typed
		public static void Run (string scene) {
			line = "";
			next = scene;
			quit = false;
			do {
				if (next != null) {
					objects.Clear ();
					routines.Clear ();
					scenes[next] ();
					next = null;
					Send ("Start");
				}
				var word = line.Split (' ', 2);
				if (word[0] == "goto") {
					var target = objects.Find (o => o.name == word[1]);
					GameObject.FindWithTag ("Player").transform.position = target.transform.position;
					target.Send ("OnTriggerEnter");
				}
				if (word[0] == "wait") now += float.Parse (word[1]) * Time.timeScale;
				Send ("Update");
				foreach (var c in routines.ToArray ()) {
					if (!objects.Contains (c.owner.gameObject)) routines.Remove (c);
					else if (c.due <= now) {
						routines.Remove (c);
						Step (c.owner, c.routine);
					}
				}
				foreach (var text in objects.Select (o => o.GetComponent<UI.Text> ()?.text).OfType<string> ()) Console.WriteLine (text);
				Send ("OnGUI");
				var player = GameObject.FindWithTag ("Player");
				if (player != null) Console.WriteLine ("Player at " + player.transform.position + " turned " + player.transform.eulerAngles.Y);
				Console.WriteLine ("shown: " + string.Join (", ", objects.Where (o => o.GetComponent<Renderer> ()?.enabled == true).Select (o => o.name)));
			} while (!quit && (line = Console.ReadLine ()) != null);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
