// Stand-in for the Unity engine: its player loop (engine, for the start: scenes, frames, keys) and the
// static helpers that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class engine {
		public const float step = 1f / 30;	// one frame of game time
		public static string scene;
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		internal static string next;	// the scene Application.LoadLevel asked for
		internal static KeyCode? key;	// the key that went down in this frame
		static double time;
		static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static List<(MonoBehaviour owner, IEnumerator routine, double at)> routines = new List<(MonoBehaviour, IEnumerator, double)> ();

		// the start's builder makes the scene's objects
		public static void register (string name, Action build) {
			builders [name] = build;
		}

		public static void load (string name) {
			objects = new List<GameObject> ();
			started.Clear ();
			routines.Clear ();
			next = null;
			scene = name;
			builders [name] ();
		}

		public static void press (KeyCode k) {
			key = k;
		}

		public static void frame () {
			Time.deltaTime = step;
			time += step;
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (live).ToList ();
			foreach (MonoBehaviour s in scripts) {
				if (started.Add (s)) {
					call (s, "Start");
				}
			}
			foreach (MonoBehaviour s in scripts.Where (live)) {
				call (s, "Update");
			}
			foreach (var r in routines.ToList ()) {
				if (r.at <= time + 1e-6) {
					routines.Remove (r);
					if (live (r.owner)) {
						resume (r.owner, r.routine);
					}
				}
			}
			triggers ();
			key = null;
			if (next != null) {
				load (next);
			}
		}

		// a collider that moves into a trigger box sends OnTriggerEnter to the box's scripts, once per entry
		static void triggers () {
			List<Collider> colliders = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<Collider> ()).Where (c => c.enabled).ToList ();
			foreach (BoxCollider box in colliders.OfType<BoxCollider> ().Where (b => b.isTrigger)) {
				foreach (Collider c in colliders.Where (c => c != box)) {
					if (!box.contains (c.transform.position)) {
						box.inside.Remove (c);
					} else if (box.inside.Add (c)) {
						box.gameObject.SendMessage ("OnTriggerEnter", c);
					}
				}
			}
		}

		static bool live (MonoBehaviour s) {
			return s.enabled && s.gameObject.activeInHierarchy;
		}

		internal static void resume (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ()) {
				WaitForSeconds w = routine.Current as WaitForSeconds;
				routines.Add ((owner, routine, time + (w == null ? 0 : w.seconds)));
			}
		}

		// as Unity: a script's error is logged and the game goes on
		internal static void call (MonoBehaviour s, string method, object value = null) {
			MethodInfo m = s.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke (s, m.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return engine.key == key;
		}
	}

	public static class Application {
		// takes effect at the end of the frame
		public static void LoadLevel (string name) {
			engine.next = name;
		}

		public static void Quit () {
			engine.quit = true;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Random {
		static System.Random rng = new System.Random ();

		public static float Range (float min, float max) {
			return min + (float)rng.NextDouble () * (max - min);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
