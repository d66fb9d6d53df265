// Stand-in for the Unity engine: game objects and their components, only the members that the
// game's scripts and the start call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public Transform transform;
		bool active = true;
		internal List<Component> components = new List<Component>();

		// a new object joins the loaded scene
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		// an active object of the loaded scene
		public static GameObject Find (string name) {
			return engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		// calls the method on every script of the object, private ones too
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour s in components.OfType<MonoBehaviour> ().ToList ()) {
				engine.call (s, methodName, value);
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (IEnumerator routine) {
			engine.resume (this, routine);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
		public Vector3 size;
		internal HashSet<Collider> inside = new HashSet<Collider> ();

		internal bool contains (Vector3 p) {
			Vector3 c = transform.position;
			return System.Math.Abs (p.x - c.x) <= size.x / 2 && System.Math.Abs (p.y - c.y) <= size.y / 2 && System.Math.Abs (p.z - c.z) <= size.z / 2;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	// set by the AR camera (the start) when it sees the object
	public class Renderer : Component {
		public bool isVisible;
	}

	public class AudioSource : Behaviour {
		public List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)> ();

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			played.Add ((clip, volumeScale));
		}
	}

	public class AudioClip {
		public string name;
	}

	public class Sprite {
		public string name;
	}
}
