/*
 * A piece frozen in place until the Player touches it, when it drops under gravity with all
 * constraints lifted; reset_transform puts it back at local position x, y, z with no rotation.
 */
using UnityEngine;

public class rigid_fall : MonoBehaviour {
	public float x;
	public float y;
	public float z;

	void OnCollisionExit (Collision col) {
		if (col.gameObject.CompareTag ("Player")) {
		}
	}
	void OnCollisionStay (Collision coll) {
		Debug.Log ("coll");
		// Runs on each physics step of contact, so the fall starts while the player rests on it.
		if (coll.gameObject.CompareTag ("Player")) {
			fall_obj ();
		}
	}
	void fall_obj () {
		gameObject.GetComponent <Rigidbody>().useGravity = true;
		gameObject.GetComponent <Rigidbody>().constraints = RigidbodyConstraints.None;
	}
	public void reset_transform () {
		// Gravity goes off and every axis is frozen again, so the piece stays put until touched
		// again.
		gameObject.GetComponent <Rigidbody>().useGravity = false;
		transform.localPosition = new Vector3(x,y,z);
		transform.localRotation = Quaternion.identity;
		freez_rig ();
	}
	void freez_rig () {
		gameObject.GetComponent <Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY |
			RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | 
			RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationY ;
	}
}
