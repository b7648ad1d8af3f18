// Stand-in for the car-physics asset's camera setup: the car's cameras, one active at a time.
using UnityEngine;

public class RCCCarCameraConfig : MonoBehaviour {
	public GameObject[] cameras;
	int current;

	public void switch_current_camera () {
		current = (current + 1) % cameras.Length;
		for (int i = 0; i < cameras.Length; i++) {
			cameras [i].SetActive (i == current);
		}
	}
}
