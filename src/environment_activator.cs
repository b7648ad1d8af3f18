/*
 * When a Player-tagged collider enters this trigger, activates the next section and deactivates
 * the old one; either may be unassigned.
 */
using UnityEngine;

public class environment_activator : MonoBehaviour {
	public GameObject disable_objects;
	public GameObject upcoming_objects;

	void OnTriggerEnter (Collider coll) {
		if (coll.gameObject.CompareTag ("Player")) {
			if (upcoming_objects) {
				upcoming_objects.SetActive (true);
			}
			if (disable_objects) {
				disable_objects.SetActive (false);
			}
		}
	}
}
