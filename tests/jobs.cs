// The game's jobs, each run through the scripts in scenes built by the start,
// then the rules they rest on. The scripts keep static state: the tests run one at a time.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game through host and reads the scripts' public fields and the static
/// others state afterwards; because that state outlives a test, the assembly attribute keeps the
/// tests from running in parallel.
/// </summary>
public class jobs {

	/// <summary>
	/// Loads MainMenu afresh and runs the space-separated steps in order; each host.step ends with
	/// a frame, so a scene that a click asks for is already loaded when the next step runs.
	/// </summary>
	static void play (string steps) {
		host.begin ();
		foreach (string s in steps.Split (' ', System.StringSplitOptions.RemoveEmptyEntries)) {
			host.step (s);
		}
	}

	/// <summary>
	/// Unlike GameObject.Find, this also finds hidden objects; it gives the first match in scene
	/// order, or null.
	/// </summary>
	static GameObject find (string name) {
		return engine.objects.Find (o => o.name == name);
	}

	/// <summary>
	/// First throws when the loaded scene holds no T, so a test that is in the wrong scene fails
	/// here.
	/// </summary>
	static T script<T> () {
		return engine.objects.Select (o => o.GetComponent<T> ()).First (s => s != null);
	}

	static SAICSmartAICar car (GameObject o) {
		return o.GetComponent<SAICSmartAICar> ();
	}

	static string sprite (GameObject image) {
		return image.GetComponent<UnityEngine.UI.Image> ().sprite.name;
	}

	static (float, float, float) xyz (GameObject o) {
		return (o.transform.position.x, o.transform.position.y, o.transform.position.z);
	}

	/// <summary>
	/// Two racers on the card track: cards07b is the last new card, so it carries the track, and
	/// scanning it again in the race makes startit clickable.
	/// </summary>
	const string twocards = "clictwo scan:cards03 scan:cards07b clickcard scan:cards07b startit";

	[Fact]
	public void menu_picks_the_number_of_racers () {
		host.begin ();
		// others keeps selectednum from earlier tests, so it is zeroed before the click is
		// checked.
		others.selectednum = 0;
		AudioSource audio = find ("menu").GetComponent<AudioSource> ();
		GameObject loading = find ("loading");
		host.step ("clictwo");
		// Single also proves the click sound played exactly once.
		Assert.Equal (("click", 0.7f), (audio.played.Single ().clip.name, audio.played.Single ().volume));
		Assert.True (loading.activeSelf);
		Assert.Equal (2, others.selectednum);
		Assert.Equal ("scenedetect", engine.scene);
	}

	[Theory]
	[InlineData ("clictwo", "back", true)]
	[InlineData ("clictwo", "esc", true)]
	[InlineData ("clictwo clickcard", "back", false)]
	[InlineData ("clictwo clickcard", "esc", true)]
	[InlineData ("afterwin", "replay", false)]
	public void back_to_the_menu (string before, string step, bool loadingshown) {
		// afterwin is loaded directly, because reaching it through play would need a whole race.
		if (before == "afterwin") {
			host.begin ();
			engine.load ("afterwin");
		} else {
			play (before);
		}
		// Taken before the step, so it is the old scene's object; afterwin builds no object named
		// loading, which leaves it null there.
		GameObject loading = find ("loading");
		host.step (step);
		Assert.Equal ("MainMenu", engine.scene);
		Assert.Equal (loadingshown, loading != null && loading.activeSelf);
	}

	[Fact]
	public void scanned_cards_show_their_cars_once () {
		// The repeated cards03 scan changes neither values nor nomap.
		play ("clictwo scan:cards03 scan:cards07b scan:cards03");
		Assert.Equal (new [] { "cards03", "cards07b" }, others.values);
		Assert.Equal ("cards07b", others.nomap);
		// Names of at most four letters that start with c select the pictures c01 to c10 and cb01
		// to cb10, and leave out cards and Camera objects.
		Assert.Equal (new [] { "c03", "cb07" }, engine.objects.Where (o => o.activeSelf && o.name.Length <= 4 && o.name.StartsWith ("c")).Select (o => o.name));
		// scenedetect placed c03 at x 30 (3 * 10) and cb07 at x 75 (7 * 10 + 5).
		Assert.Equal ((find ("c03").transform.position.x, -0.26f, 50.5f), xyz (find ("Camera01")));
		Assert.Equal ((find ("cb07").transform.position.x, -0.26f, 50.5f), xyz (find ("Camera02")));
	}

	[Theory]
	[InlineData ("clickcard", "notrackAR")]
	[InlineData ("clickmap", "LoadAR")]
	public void scan_scene_goes_to_the_race (string button, string scene) {
		// The detect scene builds its own menu object, so the clictwo sound belongs to MainMenu's
		// audio and Single counts only the new click.
		play ("clictwo scan:cards03 scan:cards07b");
		AudioSource audio = find ("menu").GetComponent<AudioSource> ();
		GameObject loading = find ("loading");
		host.step (button);
		Assert.Equal (0.7f, audio.played.Single ().volume);
		Assert.True (loading.activeSelf);
		Assert.Equal (scene, engine.scene);
	}

	[Theory]
	[InlineData ("clickone scan:cards03", "Jangan menggeser kartu\n kartu digunakan sebagai track")]
	[InlineData ("clictwo scan:cards05 scan:cards02", "Scan kartu terakhir\n untuk digunakan sebagai track")]
	public void the_track_goes_on_the_last_card (string scans, string hint) {
		play (scans + " clickcard");
		ingame g = script<ingame> ();
		Assert.Equal (hint, g.scaner.text);
		Assert.True (find (others.nomap).activeSelf);
		// objtnomap parents the track, so putting it under the card makes the host's scan of that
		// card show the track.
		Assert.Same (find (others.nomap).transform, g.objtnomap.transform.parent);
		Assert.False (g.pbtn.activeSelf);
		Assert.True (g.scaner.gameObject.activeSelf);
		host.step ("scan:" + others.nomap);
		Assert.True (g.pbtn.activeSelf);
		Assert.False (g.scaner.gameObject.activeSelf);
	}

	[Fact]
	public void one_racer_races_the_computer_car () {
		play ("clickone scan:cards03 clickcard scan:cards03 startit");
		ingame g = script<ingame> ();
		Assert.True (g.greenlight.activeSelf);
		// ca3 was built with a torque of 600 + 40 * 3 = 720.
		Assert.Equal (new [] { g.ca3, g.musuh [7] }, g.Cars);
		Assert.True (g.musuh [7].activeSelf);
		Assert.Equal (xyz (g.pos0201a), xyz (g.ca3));
		Assert.Equal (xyz (g.pos0202a), xyz (g.musuh [7]));
		Assert.InRange (car (g.musuh [7]).engineTorque, car (g.ca3).engineTorque - 500, car (g.ca3).engineTorque + 500);
		Assert.Equal (("car03", "musuh08"), (sprite (g.image01), sprite (g.image02)));
	}

	[Theory]
	[InlineData ("clickcard scan:cards09", "a")]
	[InlineData ("clickmap scan:Mapa", "a")]
	[InlineData ("clickmap scan:Mapb", "b")]
	public void three_racers_take_the_three_way_places_and_labels (string track, string map) {
		// cards01, cards05b and cards09 give ca1, cab5 and ca9; a map b grid place sits one unit
		// below its map a place in x.
		play ("clicthree scan:cards01 scan:cards05b scan:cards09 " + track + " startit");
		ingame g = script<ingame> ();
		Assert.Equal (new [] { g.ca1, g.cab5, g.ca9 }, g.Cars);
		Assert.Equal (xyz (find ("pos0301" + map)), xyz (g.ca1));
		Assert.Equal (xyz (find ("pos0302" + map)), xyz (g.cab5));
		Assert.Equal (xyz (find ("pos0303" + map)), xyz (g.ca9));
		Assert.Equal (("car01", "car05", "car09"), (sprite (g.image01), sprite (g.image02), sprite (g.image03)));
		Assert.Equal ("", g.Txt01.text);
		// 0.1 s is three frames at engine.step.
		host.step ("wait:0.1");
		Assert.Equal (("1st", "2nd", "3rd"), (g.Txt01.text, g.Txt02.text, g.Txt03.text));
		Assert.Equal (30000f, g.pbtn.transform.position.x);
	}

	[Fact]
	public void map_b_race_uses_its_own_grid () {
		play ("clictwo scan:cards03 scan:cards07b clickmap scan:Mapb startit");
		ingame g = script<ingame> ();
		Assert.Equal ("Mapb", others.map);
		Assert.False (g.imgTarget01.activeSelf);
		Assert.True (g.imgTarget02.activeSelf);
		Assert.Equal (xyz (g.pos0201b), xyz (g.ca3));
		Assert.Equal (xyz (g.pos0202b), xyz (g.cab7));
	}

	[Fact]
	public void cars_are_released_after_three_seconds () {
		// The startit frame plus 87 frames falls just short of three seconds, and 0.2 s (six
		// frames) passes that mark.
		play (twocards + " wait:2.9");
		ingame g = script<ingame> ();
		Assert.True (g.ca3.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (xyz (g.pos0201a), xyz (g.ca3));
		host.step ("wait:0.2");
		Assert.False (g.ca3.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (g.cab7.GetComponent<Rigidbody> ().isKinematic);
		host.step ("wait:1");
		// A free car moves engineTorque / 20 units a second: ca3 moves 36, well past the first
		// waypoint about 18 units from its grid place.
		Assert.True (car (g.ca3).totalWaypointPassed > 0);
	}

	[Fact]
	public void two_racers_rank_by_waypoints_passed () {
		play (twocards + " wait:0.1");
		ingame g = script<ingame> ();
		// Counts are set by hand: ca3 leads with 5 waypoints against 4, and lap 6 is expected to
		// read Lap 6 while lap 7 reads FINISH.
		car (g.ca3).totalWaypointPassed = 5;
		car (g.cab7).totalWaypointPassed = 4;
		car (g.ca3).lap = 6;
		car (g.cab7).lap = 7;
		host.step ("wait:0.1");
		Assert.Equal (("car03", "Lap 6"), (sprite (g.image01), g.laps01.text));
		Assert.Equal (("car07", "FINISH"), (sprite (g.image02), g.laps02.text));
		car (g.cab7).totalWaypointPassed = 6;
		host.step ("wait:0.1");
		Assert.Equal (("car07", "FINISH"), (sprite (g.image01), g.laps01.text));
		Assert.Equal (("car03", "Lap 6"), (sprite (g.image02), g.laps02.text));
	}

	[Fact]
	public void three_racers_rank_by_waypoints_less_distance_once_a_second () {
		play ("clicthree scan:cards01 scan:cards05b scan:cards09 clickcard scan:cards09 startit wait:0.1");
		ingame g = script<ingame> ();
		foreach (GameObject c in new [] { g.ca1, g.cab5, g.ca9 }) {
			car (c).totalWaypointPassed = 2;
		}
		// With equal counts the distance to the next waypoint decides; the cars are still held, so
		// each aims at (15,0,0), and ca9 is only 1 unit away.
		g.ca9.transform.position = new Vector3 (14, 0, 0);
		// The first half second keeps the grid order; the next one brings the recomputed order.
		host.step ("wait:0.5");
		Assert.Equal (("car01", "car05", "car09"), (sprite (g.image01), sprite (g.image02), sprite (g.image03)));
		host.step ("wait:0.5");
		Assert.Equal (("car09", "car01", "car05"), (sprite (g.image01), sprite (g.image02), sprite (g.image03)));
		Assert.Equal (("Lap 0", "Lap 0", "Lap 0"), (g.laps01.text, g.laps02.text, g.laps03.text));
	}

	[Theory]
	[InlineData (twocards, "Car03", "Car07b", 7)]
	[InlineData ("clickone scan:cards10 clickcard scan:cards10 startit", "Car10", "musuh08", 8)]
	public void the_first_car_past_five_laps_wins (string race, string slow, string fast, int id) {
		play (race);
		others.id = 0;
		kameras k = script<kameras> ();
		// The gate's box is 2 by 2 by 10 around x 1, so a car moved onto its position is inside,
		// and OnTriggerEnter fires on that entry.
		car (find (slow)).lap = 5;
		find (slow).transform.position = find ("gate").transform.position;
		host.step ("wait:0.1");
		Assert.False (kameras.finished);
		// The winner's number goes into others.id: 7 for Car07b, 8 for musuh08.
		car (find (fast)).lap = 6;
		find (fast).transform.position = find ("gate").transform.position;
		host.step ("wait:0.1");
		Assert.True (kameras.finished);
		Assert.Equal (id, others.id);
		Assert.False (find ("gate").GetComponent<BoxCollider> ().enabled);
		Assert.Equal (xyz (find (fast)), xyz (k.kamera));
		Assert.True (k.kameraview.activeSelf);
	}

	[Fact]
	public void win_page_goes_on_after_five_seconds () {
		play (twocards);
		car (find ("Car03")).lap = 6;
		find ("Car03").transform.position = find ("gate").transform.position;
		host.step ("wait:0.1");
		Assert.True (find ("kameraview").activeSelf);
		// Together with the 0.1 s before, five seconds pass in the race scene; afterwin loads in
		// the next 0.1 s.
		host.step ("wait:4.9");
		Assert.Equal ("notrackAR", engine.scene);
		host.step ("wait:0.1");
		Assert.Equal ("afterwin", engine.scene);
		// afterwin's buttons are root objects, so they stay clickable although the winpage object
		// is hidden.
		host.step ("exit");
		Assert.True (engine.quit);
	}

	[Fact]
	public void winner_screen_shows_the_faster_car () {
		// cab7 runs at 900 torque, or 45 units a second, against ca3's 36, so Car07b is expected
		// to win and only c7 is shown.
		play (twocards + " wait:40");
		Assert.Equal ("afterwin", engine.scene);
		Assert.Equal (7, others.id);
		Assert.Equal (new [] { "c7" }, engine.objects.Where (o => o.activeSelf && o.name.StartsWith ("c")).Select (o => o.name));
	}
}
