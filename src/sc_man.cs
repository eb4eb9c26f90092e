/*
 * Sends a man to a vehicle through his sc_bot_new and boards him once he is within 2 units, making
 * him driver for seat 0. Until OutVehicle, each frame puts him at the vehicle's position.
 */
using UnityEngine;

public class sc_man : MonoBehaviour {

	public sc_man script_enemy;
	public sc_vehicle script_vehicle;
	public sc_weapon script_weapon => GetComponent <sc_weapon>();
	public bool go_to_vehicle;
	public bool death;
	sc_bot_new script_bot;
	sc_vehicle target_vehicle;
	int target_seat;

	void Start () {
		script_bot = GetComponent <sc_bot_new>();
	}

	void Update () {
		if (go_to_vehicle) {
			if (Vector3.Distance (target_vehicle.transform.position, transform.position) < 2) {
				go_to_vehicle = false;
				script_vehicle = target_vehicle;
				if (target_seat == 0) {
					script_vehicle.driver = this;
				}
			} else {
				// This is reissued every frame, so he tracks a moving car. Stopping 1 short lands
				// him inside the 2-unit boarding radius.
				script_bot.GoToTarget (target_vehicle.transform.position, 1, true, false);
			}
		}
		if (script_vehicle) {
			transform.position = script_vehicle.transform.position;
		}
	}

	public void GoToVehicle (sc_vehicle vehicle, int seat, float range, bool run) {
		target_vehicle = vehicle;
		target_seat = seat;
		go_to_vehicle = true;
	}

	public void GoToVehicleFalse () {
		go_to_vehicle = false;
		script_bot.GoToTarget (transform.position, 0, true, false);
	}

	public void OutVehicle (bool fast) {
		// Needs a current vehicle, as script_vehicle is read without a check.
		if (script_vehicle.driver == this) {
			script_vehicle.driver = null;
		}
		script_vehicle = null;
	}
}
