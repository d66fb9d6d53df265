// Stand-in for BoneCracker's Smart AI Car asset (paid, not to be had): a car that drives its
// waypoints in order, faster with more engine torque, and counts waypoints passed and laps.
using UnityEngine;

public class SAICSmartAICar : MonoBehaviour {

	public SAICWaypointsContainer waypointsContainer;
	public float engineTorque;
	public float brakeTorque;
	public int lap;
	public int totalWaypointPassed;
	public float dist;
	int next;

	// Update is called once per frame
	void Update () {
		Vector3 target = waypointsContainer.waypoints[next].position;
		// a kinematic car stays still
		if (!GetComponent<Rigidbody>().isKinematic) {
			transform.position = Vector3.MoveTowards(transform.position, target, engineTorque / 20 * Time.deltaTime);
			if (Vector3.Distance(transform.position, target) == 0) {
				totalWaypointPassed++;
				next = (next + 1) % waypointsContainer.waypoints.Count;
				if (next == 0) {
					lap++;
				}
				target = waypointsContainer.waypoints[next].position;
			}
		}
		dist = Vector3.Distance(transform.position, target);
	}
}
