using UnityEngine;

public class SmoothCamera2D : MonoBehaviour {
	public Transform target;

	void Update () {
		if (target) {
			transform.position = Vector3.Lerp (transform.position, new Vector3 (target.position.x, transform.position.y, transform.position.z), Time.deltaTime * 5);
		}
	}
}
