/*
 * Shows the object numbered 1 to 10 that matches others.id, once, when this scene's object starts.
 */
using UnityEngine;

public class winner : MonoBehaviour {

	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public GameObject c5;
	public GameObject c6;
	public GameObject c7;
	public GameObject c8;
	public GameObject c9;
	public GameObject c10;

	// Use this for initialization
	void Start () {

		Debug.Log ("others.id "+others.id);

		// Any id outside 1 to 10, including the default 0, leaves all ten objects unchanged.
		if (others.id == 1) {
			c1.SetActive (true);
		}
		if (others.id == 2) {
			c2.SetActive (true);
		}
		if (others.id == 3) {
			c3.SetActive (true);
		}
		if (others.id == 4) {
			c4.SetActive (true);
		}
		if (others.id == 5) {
			c5.SetActive (true);
		}
		if (others.id == 6) {
			c6.SetActive (true);
		}
		if (others.id == 7) {
			c7.SetActive (true);
		}
		if (others.id == 8) {
			c8.SetActive (true);
		}
		if (others.id == 9) {
			c9.SetActive (true);
		}
		if (others.id == 10) {
			c10.SetActive (true);
		}

		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
