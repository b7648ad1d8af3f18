/*
 * Each physics step pushes this rigidbody along world -X with force_val. When it hits an object
 * tagged WorldBounds, it freezes the body, turns off gravity, activates enable_obj and disables
 * itself, so FixedUpdate stops adding force.
 */
using UnityEngine;

public class moveVehicleFWD : MonoBehaviour {

	private Rigidbody rgb;
	private Transform thisTransform;
	public GameObject enable_obj;
	public float force_val = 9000.0f;
	void Start () {
		rgb = this.gameObject.GetComponent<Rigidbody>();
		thisTransform = this.transform;
	
	}
	void FixedUpdate () {
		rgb.AddForce(Vector3.left * force_val);
	
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "WorldBounds")
		{
			rgb.constraints = RigidbodyConstraints.FreezeAll;
			enable_obj.SetActive(true);
			rgb.useGravity = false;
			this.gameObject.GetComponent<moveVehicleFWD>().enabled = false;
		}
	}
}
