// Stand-in for the car-physics asset's car controller: keeps the specs and control modes the
// game sets, and puts the car back at its spawn or reposition point.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public Transform spawn_point, reposition_point;
	public float engineTorque, maxspeed, minEngineRPM, maxEngineRPM, brake;
	public bool useAccelerometerForSteer, steeringWheelControl;

	// Falling platforms come back with the car.
	public void resetCar_at_CheckPoint () {
		place (spawn_point);
		if (reset_rigid_positions.instance) {
			reset_rigid_positions.instance.reset_position ();
		}
	}

	public void resetCarPosition () {
		place (reposition_point ? reposition_point : spawn_point);
	}

	void place (Transform point) {
		transform.position = point.position;
		transform.rotation = point.rotation;
		Rigidbody body = GetComponent<Rigidbody> ();
		if (body) {
			body.velocity = new Vector3 ();
		}
		Debug.Log (name + " placed at " + point.name);
	}

	public void sound_off () {
		GetComponent<AudioSource> ().Pause ();
	}

	public void SoundsInitialize () {
		GetComponent<AudioSource> ().Play ();
	}
}
