/*
 * Moves this object each frame in one of three modes: spins it by x, y, z degrees per second, bobs
 * its height from center_val up by ping_pong_val and back, or, once move_once_ is set, eases its
 * height toward y.
 */
using UnityEngine;

public class rotate_ : MonoBehaviour
{

	public enum status {rotate, move, move_once};
	float delta_val;

	public float x;
	public float y;
	public float z;

	public float ping_pong_val;
	public float center_val;
	public status obj_status = status.rotate;
	public float speed = 1.2f;
	[HideInInspector]public bool move_once_ = false;

	void Start ()
	{
		move_once_ = false;
	}

	// Update is called once per frame
	void Update ()
	{	
		delta_val = Time.deltaTime;

		if(obj_status == status.rotate)
		{
			transform.Rotate(x * delta_val, y * delta_val, z * delta_val);
		} else if(obj_status == status.move)
		{
			transform.position = new Vector3 (transform.position.x, center_val + Mathf.PingPong(Time.time * speed, ping_pong_val), transform.position.z);
		} else if(obj_status == status.move_once && move_once_)
		{
			// y doubles as the target height; each frame closes about deltaTime*speed of the
			// remaining gap, e.g. 0.02 at 60 fps with speed 1.2.
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, y, transform.position.z), delta_val * speed);
		}
	}
}
