/*
 * Shows or hides the boost particle object, when one is assigned.
 */
using UnityEngine;

public class boost_effect : MonoBehaviour {
	public GameObject boost_particles;
	public void boost_enable (bool status)
	{
		if (boost_particles) {
			boost_particles.SetActive (status);
		}
	}
}
