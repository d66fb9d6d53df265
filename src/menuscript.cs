/*
 * Menu button handlers that play a click sound, show the loading object and switch scenes. The
 * three numbered buttons store 1, 2 or 3 in others.selectednum and then open the same detection
 * scene, so that scene can tell which was chosen. The card and map buttons each open their own
 * scene, and both the back handler and the Escape key return to the main menu.
 */
using UnityEngine;

public class menuscript : MonoBehaviour {

	//audio
	public AudioClip mySound;
	/// <summary>
	/// Activated before every scene load so it is visible while the next scene opens.
	/// </summary>
	public GameObject loading;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		//android back button
		if (Input.GetKeyDown(KeyCode.Escape)) {
			loading.SetActive(true);
			Application.LoadLevel("MainMenu");
		}
	
	}


	public void clickone(){
		//audio
		GetComponent<AudioSource>().PlayOneShot(mySound,0.7F);

		loading.SetActive(true);
		// Must be set before LoadLevel, since the static value is what carries the choice into the
		// new scene.
		others.selectednum = 1;
		Application.LoadLevel("scenedetect");
	}


	public void clictwo(){
		//audio
		GetComponent<AudioSource>().PlayOneShot(mySound,0.7F);
		
		loading.SetActive(true);
		others.selectednum = 2;
		Application.LoadLevel("scenedetect");
	}

	public void clicthree(){
		//audio
		GetComponent<AudioSource>().PlayOneShot(mySound,0.7F);
		
		loading.SetActive(true);
		others.selectednum = 3;
		Application.LoadLevel("scenedetect");
	}


	public void clickcard(){
		//audio
		GetComponent<AudioSource>().PlayOneShot(mySound,0.7F);

		loading.SetActive(true);
		Application.LoadLevel("notrackAR");
	}

	public void clickmap(){
		//audio
		GetComponent<AudioSource>().PlayOneShot(mySound,0.7F);

		loading.SetActive(true);
		Application.LoadLevel("LoadAR");
	}


	public void back(){
		loading.SetActive(true);
		Application.LoadLevel("MainMenu");
	}

}
