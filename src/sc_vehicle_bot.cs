/*
 * Drives its car toward a point, or toward a man each frame when GoToTarget names one. It starts
 * aimed at its own position, so it stays put until told.
 */
using UnityEngine;

public class sc_vehicle_bot : MonoBehaviour {

	public float stop_distance;
	Vector3 target_position;
	sc_vehicle script_vehicle;
	sc_man script_target;

	void Start () {
		script_vehicle = GetComponent <sc_vehicle>();
		target_position = transform.position;
	}

	void Update () {
		if (script_target) {
			target_position = script_target.transform.position;
		}
		// With a driver, up to 15 a second, slowing to a stop at stop_distance.
		float dist = Vector3.Distance (target_position, transform.position) - stop_distance;
		// Speed equals the gap beyond stop_distance, so at 0.1 s a frame each step closes a tenth
		// of it: from 10 away it moves 1, then 0.9.
		script_vehicle.net_speed = script_vehicle.driver ? Mathf.Clamp (dist, 0, 15) : 0;
		transform.position = Vector3.MoveTowards (transform.position, target_position, script_vehicle.net_speed * Time.deltaTime);
	}

	public void GoToTarget (bool to_man, Vector3 point, float power, float range, sc_man target, bool flag, bool flag2) {
		target_position = point;
		script_target = to_man ? target : null;
	}
}
