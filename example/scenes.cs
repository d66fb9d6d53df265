// The start: each scene's objects, built, named and wired as the Unity editor's scene would.
// Blank sprites and clips stand in for the art.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class host {

	/// <summary>
	/// Button names must match the menu script's method names, since a button calls its script's
	/// method by name. clictwo picks two racers.
	/// </summary>
	static void mainmenu () {
		menuscript m = menu ();
		button ("clickone", m);
		button ("clictwo", m);
		button ("clicthree", m);
	}

	static void scenedetect () {
		menuscript m = menu ();
		button ("back", m);
		button ("clickcard", m);
		button ("clickmap", m);
		// Every field name built below must exist on others, or set throws. The car views sit
		// apart on x: c03 is at 30 and cb07 at 75.
		others s = new GameObject ("others").AddComponent<others> ();
		for (int i = 1; i <= 10; i++) {
			set (s, "img" + nn (i), new Sprite { name = "car" + nn (i) });
			set (s, "c" + nn (i), hide (new GameObject ("c" + nn (i)), i * 10, 0, 0));
			set (s, "cb" + nn (i), hide (new GameObject ("cb" + nn (i)), i * 10 + 5, 0, 0));
			// The tests scan these targets by name, such as cards03 or cards07b.
			new GameObject ("cards" + nn (i)).AddComponent<cardtarget> ();
			new GameObject ("cards" + nn (i) + "b").AddComponent<cardtarget> ();
		}
		for (int i = 1; i <= 3; i++) {
			new GameObject ("Camera0" + i);
		}
	}

	static menuscript menu () {
		GameObject o = new GameObject ("menu");
		o.AddComponent<AudioSource> ();
		menuscript m = o.AddComponent<menuscript> ();
		m.mySound = new AudioClip { name = "click" };
		m.loading = hide (new GameObject ("loading"));
		return m;
	}

	// the track: waypoints round a loop whose last one is on the start line, where the finish gate stands
	static readonly Vector3[] waypoints = { new Vector3 (15, 0, 0), new Vector3 (30, 0, 0), new Vector3 (30, 0, 15), new Vector3 (-15, 0, 15), new Vector3 (-15, 0, 0), new Vector3 (0, 0, 0) };
	// the grid behind the start line: pos0101 pos0201 pos0202 pos0301 pos0302 pos0303, on map a and on map b
	static readonly string[] grid = { "pos0101", "pos0201", "pos0202", "pos0301", "pos0302", "pos0303" };
	/// <summary>
	/// Each row is the x and z of the grid place at the same index. Map b puts each place 1 further
	/// back in x, so pos0302b stands at (-7, 0, -1).
	/// </summary>
	static readonly float[,] places = { { -1.5f, 0 }, { -3, -1 }, { -6, 1 }, { -3, 0 }, { -6, -1 }, { -9, 1 } };

	static void race (string scene) {
		ingame g = new GameObject ("ingame").AddComponent<ingame> ();
		g.objtnomap = new GameObject ("objtnomap");
		g.tracks = new GameObject ("tracks");
		g.tracks.transform.parent = g.objtnomap.transform;
		track = g.tracks.AddComponent<Renderer> ();
		SAICWaypointsContainer way = new GameObject ("waypoints").AddComponent<SAICWaypointsContainer> ();
		// The list order is the driving order.
		way.waypoints = waypoints.Select (p => place (new GameObject ("waypoint"), p.x, p.y, p.z).transform).ToList ();

		// the finish gate on the start line, and the win view
		GameObject gate = place (new GameObject ("gate"), 1, 0, 0);
		// The trigger spans x 0 to 2 and z -5 to 5, so cars on the grid, at x -1.5 and below,
		// start outside it.
		BoxCollider box = gate.AddComponent<BoxCollider> ();
		box.isTrigger = true;
		box.size = new Vector3 (2, 2, 10);
		kameras k = gate.AddComponent<kameras> ();
		k.kamera = new GameObject ("kamera");
		k.kameraview = hide (new GameObject ("kameraview"));
		winpage w = k.kameraview.AddComponent<winpage> ();
		button ("replay", w, k.kameraview);
		button ("exit", w, k.kameraview);

		// the cars, each with its own engine torque, and their pictures
		g.musuh = new GameObject[10];
		g.musuhplayerScriptc = new SAICSmartAICar[10];
		g.musuhimg = new Sprite[10];
		for (int i = 1; i <= 10; i++) {
			// Field names have no leading zero, unlike object names. Car03 is ca3 with torque 720,
			// Car07b is cab7 with 920, and every musuh car has 800.
			set (g, "ca" + i, car ("Car" + nn (i), 600 + 40 * i, way));
			set (g, "cab" + i, car ("Car" + nn (i) + "b", 620 + 40 * i, way));
			g.musuh [i - 1] = car ("musuh" + nn (i), 800, way);
			set (g, "img" + nn (i), new Sprite { name = "car" + nn (i) });
			g.musuhimg [i - 1] = new Sprite { name = "musuh" + nn (i) };
		}
		for (int i = 0; i < grid.Length; i++) {
			set (g, grid [i] + "a", place (new GameObject (grid [i] + "a"), places [i, 0], 0, places [i, 1]));
			set (g, grid [i] + "b", place (new GameObject (grid [i] + "b"), places [i, 0] - 1, 0, places [i, 1]));
		}

		// the screen
		foreach (string name in new [] { "image01", "image02", "image03" }) {
			// Images are stored as their objects and texts as their components. A field of the
			// other type makes SetValue throw.
			set (g, name, new GameObject (name).AddComponent<Image> ().gameObject);
		}
		foreach (string name in new [] { "Txt01", "Txt02", "Txt03", "laps01", "laps02", "laps03", "scaner" }) {
			set (g, name, new GameObject (name).AddComponent<Text> ());
		}
		g.pbtn = hide (new GameObject ("pbtn"));
		button ("startit", g, g.pbtn);
		button ("back", g);
		g.greenlight = hide (new GameObject ("greenlight"));
		g.loading = hide (new GameObject ("loading"));

		// the image targets: the cards (the track goes on the last one), or the printed maps
		if (scene == "notrackAR") {
			for (int i = 1; i <= 10; i++) {
				set (g, "tgtnomap" + nn (i), hide (new GameObject ("cards" + nn (i))));
				set (g, "tgtnomap" + nn (i) + "b", hide (new GameObject ("cards" + nn (i) + "b")));
			}
		} else {
			g.imgTarget01 = new GameObject ("Mapa");
			g.imgTarget01.AddComponent<cardtarget> ();
			g.imgTarget02 = new GameObject ("Mapb");
			g.imgTarget02.AddComponent<cardtarget> ();
		}
	}

	static GameObject car (string name, float torque, SAICWaypointsContainer way) {
		// The car starts hidden and kinematic, so it neither shows nor moves until the race
		// releases it.
		GameObject o = hide (new GameObject (name));
		o.AddComponent<Rigidbody> ().isKinematic = true;
		o.AddComponent<BoxCollider> ();
		SAICSmartAICar c = o.AddComponent<SAICSmartAICar> ();
		c.engineTorque = torque;
		c.waypointsContainer = way;
		return o;
	}

	static void afterwin () {
		winner w = new GameObject ("winner").AddComponent<winner> ();
		for (int i = 1; i <= 10; i++) {
			set (w, "c" + i, hide (new GameObject ("c" + i)));
		}
		// the buttons call the win page's methods; its own object stays hidden
		winpage p = hide (new GameObject ("winpage")).AddComponent<winpage> ();
		button ("replay", p);
		button ("exit", p);
	}

	// a button that calls script.method, clickable while it is shown
	static void button (string method, MonoBehaviour script, GameObject parent = null) {
		GameObject b = new GameObject (method);
		// With no parent the button sits at the root. Under a hidden parent it is not clickable
		// until the parent shows.
		b.transform.parent = parent?.transform;
		buttons.Add ((method, script, b));
	}

	static GameObject hide (GameObject o, float x = 0, float y = 0, float z = 0) {
		o.SetActive (false);
		return place (o, x, y, z);
	}

	static GameObject place (GameObject o, float x, float y, float z) {
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	// a public field of a script, as the editor's inspector sets it
	static void set (object script, string field, object value) {
		// GetField finds public fields only. A wrong name gives null, and SetValue then throws
		// NullReferenceException.
		script.GetType ().GetField (field).SetValue (script, value);
	}

	static string nn (int i) {
		// This always gives two digits: 3 gives 03 and 10 gives 10.
		return i.ToString ("00");
	}
}
