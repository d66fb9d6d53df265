// The start: does the Unity host's part. It loads MainMenu, plays the user's steps from the command
// line (NAME: a button click, scan:NAME: the AR camera finds a target, esc: the back key, wait:SECONDS)
// and prints what the player would see after each one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class host {
	// the loaded scene's buttons, the objects it built hidden, and the track the AR camera can see
	static List<(string method, MonoBehaviour script, GameObject button)> buttons = new List<(string, MonoBehaviour, GameObject)> ();
	static List<GameObject> hidden = new List<GameObject> ();
	static Renderer track;

	public static void Main (string[] steps) {
		begin ();
		foreach (string s in steps) {
			step (s);
			Console.WriteLine ("> " + s);
			Console.Write (report ());
			if (engine.quit) {
				Console.WriteLine ("quit");
				return;
			}
		}
	}

	public static void begin () {
		scene ("MainMenu", mainmenu);
		scene ("scenedetect", scenedetect);
		scene ("notrackAR", () => race ("notrackAR"));
		scene ("LoadAR", () => race ("LoadAR"));
		scene ("afterwin", afterwin);
		engine.quit = false;
		engine.load ("MainMenu");
	}

	static void scene (string name, Action build) {
		engine.register (name, () => {
			buttons.Clear ();
			track = null;
			build ();
			hidden = engine.objects.Where (o => !o.activeSelf).ToList ();
		});
	}

	public static void step (string s) {
		if (s.StartsWith ("wait:")) {
			int frames = (int)Math.Round (double.Parse (s.Substring (5), CultureInfo.InvariantCulture) / engine.step);
			for (int i = 0; i < frames; i++) {
				frame ();
			}
			return;
		}
		if (s == "esc") {
			engine.press (KeyCode.Escape);
		} else if (s.StartsWith ("scan:")) {
			scan (s.Substring (5));
		} else {
			var b = buttons.FirstOrDefault (x => x.method == s && x.button.activeInHierarchy);
			if (b.script == null) {
				Console.Error.WriteLine ("no button " + s + " in " + engine.scene);
			} else {
				b.script.gameObject.SendMessage (s);
			}
		}
		frame ();
	}

	// a scene that loads is shown after its first frame
	static void frame () {
		List<GameObject> before = engine.objects;
		engine.frame ();
		if (engine.objects != before) {
			engine.frame ();
		}
	}

	// the AR camera finds the target, and sees the track from then on if it lies on it (LoadAR: either map)
	static void scan (string name) {
		GameObject target = engine.objects.Find (o => o.name == name);
		if (target == null) {
			return;
		}
		target.SendMessage ("OnTrackingFound");
		if (track != null && (engine.scene == "LoadAR" || under (track.transform, target.transform))) {
			track.isVisible = true;
		}
	}

	static bool under (Transform t, Transform target) {
		return t != null && (t == target || under (t.parent, target));
	}

	public static string report () {
		string r = "scene: " + engine.scene + "\n";
		r += "state: selectednum=" + others.selectednum + " values=" + string.Join (",", others.values) + " nomap=" + others.nomap + " map=" + others.map + " id=" + others.id + "\n";
		r += "shown: " + string.Join (" ", hidden.Where (o => o.activeSelf).Select (o => o.name)) + "\n";
		foreach (GameObject o in engine.objects.Where (o => o.activeInHierarchy)) {
			Text t = o.GetComponent<Text> ();
			Image i = o.GetComponent<Image> ();
			SAICSmartAICar c = o.GetComponent<SAICSmartAICar> ();
			if (!string.IsNullOrEmpty (t?.text)) {
				r += "text: " + o.name + "=" + t.text.Replace ("\n", "\\n") + "\n";
			}
			if (i?.sprite != null) {
				r += "image: " + o.name + "=" + i.sprite.name + "\n";
			}
			if (c != null) {
				r += "car: " + o.name + " lap=" + c.lap + " waypoints=" + c.totalWaypointPassed + "\n";
			}
		}
		return r;
	}
}
