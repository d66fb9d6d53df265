/*
 * Places cameras over selected cards each frame in the scene named "scenedetect". The shared
 * static list values holds selection strings such as "cards03" or "cards03b". For each entry, the
 * matching card object is shown and its x position is stored in PosSlct0101. The camera whose name
 * comes from that entry's index is then moved to this point. The static id field is read by
 * winner.Start in a later scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class others:MonoBehaviour {

	/// <summary>
	/// Read by winner.Start, which shows the object numbered 1 to 10 that matches this value.
	/// </summary>
	public static int id;
	public static int page;
	public static int track;

	public static int selectednum;
	public static int playbtn;
	public static string map;
	public static string nomap;
	public static string crtmap;
	private Vector3 PosSlct0101;

	/// <summary>
	/// Static, so every instance of this class and any other class share one list; it also keeps
	/// its contents across scene loads until some Start clears it.
	/// </summary>
	public static List<string> values = new List<string>();
	
	public Sprite img01;
	public Sprite img02;
	public Sprite img03;
	public Sprite img04;
	public Sprite img05;
	public Sprite img06;
	public Sprite img07;
	public Sprite img08;
	public Sprite img09;
	public Sprite img10;

	public GameObject c01;
	public GameObject c02;
	public GameObject c03;
	public GameObject c04;
	public GameObject c05;
	public GameObject c06;
	public GameObject c07;
	public GameObject c08;
	public GameObject c09;
	public GameObject c10;

	public GameObject cb01;
	public GameObject cb02;
	public GameObject cb03;
	public GameObject cb04;
	public GameObject cb05;
	public GameObject cb06;
	public GameObject cb07;
	public GameObject cb08;
	public GameObject cb09;
	public GameObject cb10;

	// Use this for initialization
	void Start () {
		// Replaces the shared list, so anything added before this instance starts is dropped.
		values = new List<string>();
	}
	
	// Update is called once per frame
	void Update () {

		// The scene is checked on every frame, so the placement below runs only while
		// "scenedetect" is the active scene.
		Scene scene = SceneManager.GetActiveScene ();
		string name = scene.name;
	
		// With an empty list nothing runs, so values[values.Count - 1] below always has an element
		// to read.
		if (name == "scenedetect" && values.Count > 0) {

			print(values.Count);
			// Stores the most recently added entry.
			nomap = values [values.Count - 1];
				
			// This runs every frame, but SetActive(true) and moving a camera to the same point
			// again change nothing after the first frame.
			for (int i = 0; i < values.Count; i++) {
					
			Debug.Log ("values " + i + " " + values [i]);
				

				// Only the x coordinate comes from the card; y and z are fixed at -0.26 and 50.5.
				// If an entry matches no name, PosSlct0101 keeps the last value set, from an
				// earlier entry or an earlier frame, and starts at zero.
				if(values[i] == "cards01"){
				c01.SetActive (true);
				PosSlct0101.x = c01.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}

				if(values[i] == "cards02"){
				c02.SetActive (true);
				PosSlct0101.x = c02.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}

				if(values[i] == "cards03"){
				c03.SetActive (true);
				PosSlct0101.x = c03.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}

				if(values[i] == "cards04"){
				c04.SetActive (true);
				PosSlct0101.x = c04.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}

				if(values[i] == "cards05"){
				c05.SetActive (true);
				PosSlct0101.x = c05.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}

				if(values[i] == "cards06"){
					c06.SetActive (true);
				PosSlct0101.x = c06.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}

				if(values[i] == "cards07"){
				c07.SetActive (true);
				PosSlct0101.x = c07.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;				}

				if(values[i] == "cards08"){
				c08.SetActive (true);
				PosSlct0101.x = c08.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;				}

				if(values[i] == "cards09"){
				c09.SetActive (true);
				PosSlct0101.x = c09.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;				}

				if(values[i] == "cards10"){
				c10.SetActive (true);
				PosSlct0101.x = c10.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;				}




				// The "b" names select the second set of objects, cb01 to cb10, using the same
				// placement rule.
				if(values[i] == "cards01b"){
				cb01.SetActive (true);
				PosSlct0101.x = cb01.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}
				
				if(values[i] == "cards02b"){
				cb02.SetActive (true);
				PosSlct0101.x = cb02.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}
				
				if(values[i] == "cards03b"){
				cb03.SetActive (true);
				PosSlct0101.x = cb03.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}
				
				if(values[i] == "cards04b"){
				cb04.SetActive (true);
				PosSlct0101.x = cb04.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}
				
				if(values[i] == "cards05b"){
				cb05.SetActive (true);
				PosSlct0101.x = cb05.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}
				
				if(values[i] == "cards06b"){
					cb06.SetActive (true);
				PosSlct0101.x = cb06.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;
				}
				
				if(values[i] == "cards07b"){
				cb07.SetActive (true);
				PosSlct0101.x = cb07.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;				}
				
				if(values[i] == "cards08b"){
				cb08.SetActive (true);
				PosSlct0101.x = cb08.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;				}
				
				if(values[i] == "cards09b"){
				cb09.SetActive (true);
				PosSlct0101.x = cb09.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;				}
				
				if(values[i] == "cards10b"){
				cb10.SetActive (true);
				PosSlct0101.x = cb10.transform.position.x;
				PosSlct0101.y = -0.26f;
				PosSlct0101.z = 50.5f;				}






				if (GameObject.Find ("Image0" + (i + 1)) != null) {
				}
				// The camera name comes from the entry's index, not from the card it names. Index
				// 0 gives "Camera01", and index 9 gives "Camera010". If two entries name the same
				// card, each of their cameras moves to that card's x.
				if (GameObject.Find ("Camera0" + (i + 1)) != null) {
					// The object is looked up a second time here, and its position is set to the
					// point chosen for this entry.
					GameObject.Find ("Camera0" + (i + 1)).GetComponent<Transform> ().position = PosSlct0101;
					//There is a Camera with given name
				}
	
			}

		}
	}

	void Awake(){

	}

	public static void setnew(){
		
	}

}
