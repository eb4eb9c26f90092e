/*
 * Shared car state: sc_vehicle_bot writes the speed, sc_man the driver.
 */
using UnityEngine;

public class sc_vehicle : MonoBehaviour {

	public float net_speed;
	public sc_man driver;
}
