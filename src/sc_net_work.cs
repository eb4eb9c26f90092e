/*
 * Respawns the player as a new man named after the clothes number, destroying the old one and, if
 * asked, keeping his position.
 */
using UnityEngine;

public class sc_net_work : MonoBehaviour {

	public sc_man script_man;

	public void SpawnMe (bool same_place, int clothes) {
		GameObject man = new GameObject ("man_" + clothes);
		man.AddComponent <sc_weapon>();
		if (script_man) {
			if (same_place) {
				man.transform.position = script_man.transform.position;
			}
			Destroy (script_man.gameObject);
		}
		script_man = man.AddComponent <sc_man>();
	}
}
