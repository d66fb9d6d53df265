using UnityEngine;
using System.Collections;

public class winpage : MonoBehaviour {

	// Use this for initialization
	void Start () {

		StartCoroutine (gonext ());

	}
	
	// Update is called once per frame
	void Update () {
	}

	public void replay(){
		Application.LoadLevel("MainMenu");
	}

	public void exit(){
		Application.Quit ();
	}

	IEnumerator gonext()
	{
		yield return new WaitForSeconds(5f);
		Application.LoadLevel("afterwin");
	}

}
