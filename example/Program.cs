/*
 * Builds a demo scene with a player, two pickups, a boss with a car and two band members, then
 * plays 400 frames of 0.1 s and prints the state every 2 s. The static helpers below place an
 * object at a z position and add the components each role needs. The tests build their scenes with
 * the same helpers.
 */
using UnityEngine;

// The engine's part: a scene, its frames and the players' input.
sc_net_work net = Network ();
sc_clothes clothes = Item <sc_clothes> ("clothes_num", 1, 3);
sc_icon_weapon weapon = Item <sc_icon_weapon> ("weapon", 2, 6);
sc_man boss = Man ("boss", 100);
sc_vehicle car = Car ("car_boss", 120);
sc_man band_1 = Band ("band_1", 90, boss, null, null);
sc_man band_2 = Band ("band_2", 200, null, Man ("enemy", 260), Car ("car_2", 215));

for (int frame = 1; frame <= 400; frame++) {
	// The player walks 0.1 a frame along z for frames 1 to 79, ending near z 7.9, past the clothes
	// at 3 and the weapon icon at 6. net.script_man is read anew each frame, so whichever player
	// is current keeps walking.
	if (frame < 80) {
		net.script_man.transform.position += new Vector3 (0, 0, 0.1f);
	}
	if (frame == 50) {
		boss.GoToVehicle (car, 0, 100, false);
	}
	if (frame == 250) {
		boss.OutVehicle (false);
	}
	Engine.Frame (0.1f);
	if (frame % 20 == 0) {
		// frame / 10 is integer division, so frame 20 prints 2 s. The items test false once
		// destroyed.
		System.Console.WriteLine ($"{frame / 10} s: weapon in hand {net.script_man.script_weapon.weapon_in_hand}, items left" + (clothes ? " clothes" : "") + (weapon ? " icon_weapon" : ""));
		foreach (sc_man man in new[] { net.script_man, boss, band_1, band_2, band_2.script_enemy }) {
			System.Console.WriteLine ($"  {man.gameObject.name} at z {man.transform.position.z:F1}" + (man.script_vehicle ? " in " + man.script_vehicle.gameObject.name : ""));
		}
	}
}

public partial class Program {

	public static GameObject Place (string name, float z) {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (0, 0, z);
		return g;
	}

	public static sc_man Man (string name, float z) {
		GameObject g = Place (name, z);
		g.AddComponent <sc_bot_new>();
		g.AddComponent <sc_weapon>();
		return g.AddComponent <sc_man>();
	}

	public static sc_man Band (string name, float z, sc_man boss, sc_man enemy, sc_vehicle car) {
		sc_man man = Man (name, z);
		man.script_enemy = enemy;
		sc_band_new band = man.gameObject.AddComponent <sc_band_new>();
		band.script_boss = boss;
		band.script_vehicle = car;
		return man;
	}

	public static sc_vehicle Car (string name, float z) {
		GameObject g = Place (name, z);
		g.AddComponent <sc_vehicle_bot>();
		return g.AddComponent <sc_vehicle>();
	}

	public static sc_net_work Network () {
		sc_net_work net = Place ("NetWork", 0).AddComponent <sc_net_work>();
		net.SpawnMe (false, 0);
		return net;
	}

	public static T Item <T> (string field, int value, float z) where T : MonoBehaviour, new () {
		T item = Place ("item", z).AddComponent <T>();
		// Both fields are set by reflection on non-public instance fields, so T must declare the
		// named field and icon that way.
		Engine.Set (item, field, value);
		Engine.Set (item, "icon", item.transform);
		return item;
	}
}
