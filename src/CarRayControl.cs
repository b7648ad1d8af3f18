/*
 * Spawns a hit particle, removed after two seconds, at each collision contact point, at most once
 * per half second.
 */
using UnityEngine;

public class CarRayControl : MonoBehaviour {
	public GameObject car;
	public bool carInAir;
	public Animator Playeranimator;
	public float minx,maxX;
	float movementonAir;
	public GameObject hitParticlePrefab;

	float moveHorizontal;

	float lastOpenTime;
	float  lastHitSoundTime;

	// Use this for initialization
	void Start () {
	
	}

	void OnCollisionEnter(Collision info){
		if(Time.timeSinceLevelLoad - lastHitSoundTime > 0.5f)	{
			// Set before the Finish check, so Finish hits also start the half-second wait.
			lastHitSoundTime =  Time.timeSinceLevelLoad;
			if(info.collider.name.Contains("Finish")){
				return;
			}
			foreach(var point in info.contacts){
				
				GameObject particles = Instantiate(hitParticlePrefab,point.point,Quaternion.identity);
				Destroy(particles,2);
			}
		}
	}
}
