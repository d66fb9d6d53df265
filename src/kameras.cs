/*
 * Decides the race winner at a trigger collider and then moves a camera onto that car. When a
 * collider whose name contains "musuh" or exactly equals one of the listed car names enters, its
 * SAICSmartAICar lap count is read; past five laps, that car becomes the winner, the static
 * finished flag is set and this object's BoxCollider is switched off. The winner's number is then
 * parsed from its name into others.id. From then on, Update moves kamera to the winner every frame
 * and activates kameraview.
 */
using UnityEngine;

public class kameras:MonoBehaviour {
	/// <summary>
	/// Assigned only in the same step that sets finished, so Update reads it only once it has been
	/// set.
	/// </summary>
	GameObject winner;
	/// <summary>
	/// Static, so one value is shared by every kameras instance and by the whole program; once any
	/// trigger declares a winner, all instances stop checking cars.
	/// </summary>
	public static bool finished = false;

	/// <summary>
	/// Its position is overwritten every frame after the finish, so it follows the winner as that
	/// car keeps moving.
	/// </summary>
	public GameObject kamera;
	public GameObject kameraview;

	// Use this for initialization
	void Start () {
		// A static field keeps its value across scene loads, so without this reset a replayed race
		// would start already finished.
		finished = false; 
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame after the finish, not once, which is what keeps the camera on the
		// winner rather than on where it crossed the line.
		if (finished) {
			kamera.transform.position = winner.transform.position;
			kameraview.SetActive(true);
		}
	}


	void OnTriggerEnter(Collider other)
	{
		// Blocks a second car that enters in the same physics step or before the collider is
		// disabled from replacing the winner.
		if (!finished) {
			Debug.Log ("nabrakkkk");
			// Substring test, so any name containing the word matches, such as "musuh07", unlike
			// the exact comparisons below.
			if (other.gameObject.name.Contains ("musuh")) {

				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				// Strictly greater: a car reporting lap 5 is only logged, and lap 6 or more wins.
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					// Turning off this trigger's collider stops further OnTriggerEnter calls here,
					// so later cars are not evaluated at all.
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}

				Debug.Log ("nabrakkkk " + cs.lap);
			}
			
			// Exact equality, so "Car01b" does not match this block and is handled by its own
			// check further down; since the names differ, at most one of these blocks runs for a
			// given collider.
			if (other.gameObject.name == "Car01") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk " + cs.lap);
			}

			if (other.gameObject.name == "Car02") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}

			if (other.gameObject.name == "Car03") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}

			if (other.gameObject.name == "Car04") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}

			if (other.gameObject.name == "Car05") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}

			if (other.gameObject.name == "Car06") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}

			if (other.gameObject.name == "Car07") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}

			if (other.gameObject.name == "Car08") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk " + cs.lap);
			}

			if (other.gameObject.name == "Car09") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}

			if (other.gameObject.name == "Car10") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}





			// The "b" cars follow the same rule as the plain ones: more than five laps wins,
			// otherwise only a log line is written.
			if (other.gameObject.name == "Car01b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk " + cs.lap);
			}
			
			if (other.gameObject.name == "Car02b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}
			
			if (other.gameObject.name == "Car03b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}
			
			if (other.gameObject.name == "Car04b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}
			
			if (other.gameObject.name == "Car05b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}
			
			if (other.gameObject.name == "Car06b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}
			
			if (other.gameObject.name == "Car07b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}
			
			if (other.gameObject.name == "Car08b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk " + cs.lap);
			}
			
			if (other.gameObject.name == "Car09b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}
			
			if (other.gameObject.name == "Car10b") {
				
				SAICSmartAICar cs = other.GetComponent<SAICSmartAICar> ();
				
				if (cs.lap > 5) {
					finished = true;
					winner = other.gameObject;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Debug.Log ("nabrakkkk");
			}
		
		
		
		
		
			//car number of the winner: Car07, Car07b and musuh07 are 7
			if (finished) {
				// Takes the first run of digits in the name and parses it, for example "Car10b"
				// gives "10" and 10, and "musuh03" gives "03" and 3.
				others.id = int.Parse (System.Text.RegularExpressions.Regex.Match (winner.name, "[0-9]+").Value);
			}
		}

	}
}
