using UnityEngine;

public class cardtarget : MonoBehaviour {

	// the AR camera calls this when it finds the target
	public void OnTrackingFound () {
		//printed map
		if (gameObject.name == "Mapa" || gameObject.name == "Mapb") {
			others.map = gameObject.name;
		}
		//card, once
		else if (!others.values.Contains (gameObject.name)) {
			others.values.Add (gameObject.name);
		}
	}

}
