/*
 * Steers a bot-controlled man each frame: it follows a living boss if one is set, and otherwise
 * chases the enemy known to the sc_man on the same object, on foot or by vehicle. Update does
 * nothing unless an sc_bot_new is also attached. Start schedules FindEnemy after 2–5 seconds, and
 * FindEnemy then repeats every 5–10 seconds to renew the vehicle's chase order.
 */
using UnityEngine;

public class sc_band_new : MonoBehaviour {

	sc_man script_man;
	sc_man script_enemy;
	public sc_man script_boss;
	sc_bot_new script_bot;
	public sc_vehicle script_vehicle;
	/// <summary>
	/// Set once the drive-at-enemy order is sent for the current ride and cleared when the man
	/// exits or has no vehicle, so the next boarding sends the order again.
	/// </summary>
	bool sit_vehicle;
	float enemy_distance;
	float vehicle_distance;

	float go_timer;
	float go_boss_timer;
	public bool go_to_enemy = true;

	void Start () {
		
		script_man = GetComponent <sc_man>();
		script_bot = GetComponent <sc_bot_new>();
		Invoke ("FindEnemy", Random.Range (2.0f, 5.0f));
	}

	void Update () {
	
		if (script_bot) {

			if (script_man.script_enemy && !script_enemy) {
				script_enemy = script_man.script_enemy;
			}

			if (script_man.script_vehicle && !script_vehicle) {
				script_vehicle = script_man.script_vehicle;
			}

			if (!script_man.script_vehicle) {
				sit_vehicle = false;
			}

			// A living boss outranks any enemy: the man boards the boss's vehicle, leaves his own
			// when the boss is on foot, or walks toward the boss.
			if (script_boss && !script_boss.death) {
				
				if (script_boss.script_vehicle) {
					
					if (!script_man.go_to_vehicle && !script_man.script_vehicle) {
						script_man.GoToVehicle (script_boss.script_vehicle, 1, 100, true);
					}
				
				} else if (script_man.script_vehicle) {
						
					script_man.OutVehicle (false);

				} else {

					if (script_man.go_to_vehicle) {
						script_man.GoToVehicleFalse ();
					}
					 
					float dist_boss = Vector3.Distance (script_boss.transform.position, transform.position);
					if (dist_boss > 5.0f) {
						go_boss_timer += Time.deltaTime;
						// Re-paths at most once per second while more than 5 units from the boss;
						// the timer keeps its value while he is close.
						if (go_boss_timer > 1.0f) {
							script_bot.GoToTarget (script_boss.transform.position, 3, true, false);
							go_boss_timer = 0;
						}
					}
				}

			} else if (script_enemy) {
			
				enemy_distance = Vector3.Distance (script_enemy.transform.position, transform.position);
				if (script_vehicle) {
					vehicle_distance = Vector3.Distance (script_vehicle.transform.position, transform.position);
				}

				if (script_man.script_vehicle) {
			
					sc_vehicle_bot script_bot_vehicle = script_man.script_vehicle.GetComponent <sc_vehicle_bot>();
					script_bot_vehicle.stop_distance = 10;

					if (!sit_vehicle) {
						script_bot_vehicle.GoToTarget (true, Vector3.zero, 1.0f, 300, script_enemy, true, true);
						sit_vehicle = true;
					}

					if (script_man.script_vehicle.net_speed < 2.0f) {
						// Exits once nearly stopped, either within 30 units of an enemy on foot or
						// within 20 of an enemy whose vehicle moves slower than 5.
						if (enemy_distance < 30 && !script_enemy.script_vehicle || (enemy_distance < 20 && script_enemy.script_vehicle && Mathf.Abs (script_enemy.script_vehicle.net_speed) < 5.0f)) {
							script_man.OutVehicle (false);
							sit_vehicle = false;
						}
					}
			
				} else {
					if (go_to_enemy) {

						if (script_vehicle) {

							// Heads back to his own vehicle if it is over 10 away and the enemy
							// over 30, or if the enemy drives and is over 20 away; the return
							// skips the walk timer.
							if ((!script_enemy.script_vehicle && vehicle_distance > 10 && enemy_distance > 30) || (script_enemy.script_vehicle && enemy_distance > 20)) {

								if (!script_man.go_to_vehicle) {
									script_man.GoToVehicle (script_vehicle, 0, 100, false);
								}

								return;
							}
						}

						go_timer += Time.deltaTime;
						if (go_timer > 5) {
							script_bot.GoToTarget (script_enemy.transform.position, 0, true, false);
							go_timer = 0;
						}
					}
				}
			}
		}
	}

	void FindEnemy () {
		// Rescheduled before the checks so the loop continues even when there is no enemy or
		// vehicle.
		Invoke ("FindEnemy", Random.Range (5.0f, 10.0f));

		if (script_enemy && script_man.script_vehicle) {
			sc_vehicle_bot script_bot_vehicle = script_man.script_vehicle.GetComponent <sc_vehicle_bot>();
			script_bot_vehicle.GoToTarget (true, Vector3.zero, 1.0f, 300, script_enemy, true, true);
		}
	}
}
