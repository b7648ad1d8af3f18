/*
 * Holds every falling object of the scene and restores each assigned one to its start pose; each
 * needs a rigid_fall component.
 */
using UnityEngine;

public class reset_rigid_positions : MonoBehaviour {
	public static reset_rigid_positions instance;
	public GameObject[] fall_objs;

	void Start () {
		instance = this;
	}

	public void reset_position () {
		foreach (GameObject i in fall_objs) {
			if (i) {
				i.GetComponent<rigid_fall> ().reset_transform ();
			}
		}
	}
}
