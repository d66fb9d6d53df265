// Stand-in for BoneCracker's Smart AI Car asset (paid, not to be had): the track's waypoints, in order.
using UnityEngine;
using System.Collections.Generic;

public class SAICWaypointsContainer : MonoBehaviour {

	public List<Transform> waypoints = new List<Transform>();

}
