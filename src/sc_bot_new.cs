/*
 * Walks its object straight toward the point given to GoToTarget at up to 4 units a second, halts
 * stop_distance short, then idles until the next call.
 */
using UnityEngine;

public class sc_bot_new : MonoBehaviour {

	Vector3 target;
	float stop_distance;
	bool go;

	void Update () {
		float dist = Vector3.Distance (target, transform.position) - stop_distance;
		go = go && dist > 0;
		if (go) {
			transform.position = Vector3.MoveTowards (transform.position, target, Mathf.Clamp (dist, 0, 4 * Time.deltaTime));
		}
	}

	public void GoToTarget (Vector3 point, float distance, bool run, bool flag) {
		target = point;
		stop_distance = distance;
		go = true;
	}
}
