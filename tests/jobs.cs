/*
 * xUnit tests that build scenes with Program's helpers, play them at 0.1 s a frame and check
 * positions, boarding and pickups. xUnit makes a new instance for each test, so the constructor
 * clears the scene first.
 */
using UnityEngine;
using Xunit;
using static Program;

public class jobs {

	public jobs () {
		Engine.Clear ();
	}

	static void Play (float seconds) {
		// Plays seconds * 10 frames, so Play (0.1f) plays one.
		for (int i = 0; i < seconds * 10; i++) {
			Engine.Frame (0.1f);
		}
	}

	[Fact]
	public void band_member_follows_leader () {
		sc_man boss = Man ("boss", 10);
		sc_man member = Band ("member", 0, boss, null, null);
		sc_vehicle car = Car ("car", 30);
		Play (4);
		// After 4 s the member is expected 3 short of the boss at 10. Precision 1 rounds both
		// values to one decimal.
		Assert.Equal (7, member.transform.position.z, 1);
		boss.GoToVehicle (car, 0, 100, false);
		// The boss walks 19 units at 4 a second, about 4.75 s, before boarding. The member is
		// expected in the same car within the 15 s.
		Play (15);
		Assert.Same (car, member.script_vehicle);
		boss.OutVehicle (false);
		Play (0.1f);
		Assert.Null (member.script_vehicle);
	}

	// Also: no dead leader is followed, nor is the car left while it goes over 2.
	[Fact]
	public void band_member_chases_enemy () {
		sc_man boss = Man ("boss", -10);
		boss.death = true;
		sc_vehicle car = Car ("car", 15);
		sc_man member = Band ("member", 0, boss, Man ("enemy", 60), car);
		Play (5);
		Assert.Same (car, member.script_vehicle);
		Assert.True (car.transform.position.z > 30 && car.net_speed > 2);
		Play (15);
		Assert.Null (member.script_vehicle);
		Assert.Equal (60, member.transform.position.z, 1);
	}

	// Nothing happens with no player, nor with him 1 away.
	[Fact]
	public void clothes_respawn_player () {
		sc_net_work net = Network ();
		sc_man player = net.script_man;
		net.script_man = null;
		sc_clothes clothes = Item <sc_clothes> ("clothes_num", 1, 1);
		Item <sc_icon_weapon> ("weapon", 2, 9);
		Play (1);
		net.script_man = player;
		Play (0.1f);
		// 11 frames have played, and the clothes are expected to have turned 110 degrees.
		Assert.Equal (110, clothes.transform.eulerAngles.y, 1);
		// Half a unit from the clothes at 1, where 1 away was not enough.
		player.transform.position = new Vector3 (0, 0, 0.5f);
		Play (0.1f);
		Assert.Equal ("man_1", net.script_man.gameObject.name);
		Assert.Equal (0.5f, net.script_man.transform.position.z);
		Assert.False (player || clothes);
	}

	[Fact]
	public void weapon_icon_arms_player () {
		sc_net_work net = Network ();
		sc_icon_weapon weapon = Item <sc_icon_weapon> ("weapon", 2, 1);
		Play (1);
		Assert.Equal (100, weapon.transform.eulerAngles.y, 1);
		sc_weapon arms = net.script_man.script_weapon;
		Assert.Equal (0, arms.weapon_count[2]);
		net.script_man.transform.position = new Vector3 (0, 0, 0.5f);
		Play (0.1f);
		Assert.Equal (1, arms.weapon_count[2]);
		Assert.Equal (2, arms.weapon_in_hand);
		Assert.False (weapon);
	}
}
