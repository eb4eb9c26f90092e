/*
 * Rotates its icon and, when the network script's current player comes within one unit, adds this
 * item's weapon to that player's weapon script, selects it, and removes the pickup.
 */
using UnityEngine;

// sc_icon_weapon는 플레이어 근처에 가면 무기 보유 개수를 변경해주는 아이템
public class sc_icon_weapon : MonoBehaviour {
    [SerializeField] private int weapon;
    [SerializeField] private Transform icon;
    [SerializeField] private sc_net_work script_network;

    void Start() {
        if (!script_network) {
            script_network = GameObject.Find("NetWork").GetComponent<sc_net_work>();
        }
    }

    void Update() {
        if (icon) {
            icon.Rotate(new Vector3(0f, 100f * Time.deltaTime, 0f));
        }

        // Until the network script holds a player, the pickup only spins and never triggers.
        if (script_network.script_man) {
            float dis = Vector3.Distance(script_network.script_man.transform.position, transform.position);

            if (dis < 1f) {
                script_network.script_man.script_weapon.AddWeapon(weapon, -1, -1);
                // The weapon is selected right after it is added.
                script_network.script_man.script_weapon.SelectWeapon(0, false, weapon);
                Destroy(this.gameObject);
            }
        }
    }

}
