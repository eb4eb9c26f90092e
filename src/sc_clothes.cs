/*
 * Spins its icon each frame and, once the network script's current player comes within one unit,
 * asks that script to respawn the player with this item's clothing number, then removes itself.
 */
using UnityEngine;

// sc_clothes는 플레이어 근처에 가면 캐릭터 복장을 변경해주는 아이템
public class sc_clothes : MonoBehaviour {
    [SerializeField] private int clothes_num;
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

        if (script_network.script_man) {
            float dis = Vector3.Distance(script_network.script_man.transform.position, transform.position);

            // The distance is rechecked every frame, so the swap happens on the first frame the
            // player is inside one unit.
            if (dis < 1f) {
                script_network.SpawnMe(true, clothes_num);
                Destroy(this.gameObject);
            }
        }
    }

}
