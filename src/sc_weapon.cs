/*
 * Counts pickups per weapon index 0 to 9 and arms one only if it has been picked up. A value of -1
 * means nothing is in hand.
 */
using UnityEngine;

public class sc_weapon : MonoBehaviour {

	public int[] weapon_count = new int[10];
	public int weapon_in_hand = -1;

	public void AddWeapon (int weapon, int ammo, int clip) {
		weapon_count[weapon]++;
	}

	public void SelectWeapon (int slot, bool fast, int weapon) {
		if (weapon_count[weapon] > 0) {
			weapon_in_hand = weapon;
		}
	}
}
