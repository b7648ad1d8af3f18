/*
 * When a collider tagged PlayerCollider enters this trigger, its parent car controller takes
 * near_Checkpoint as its spawn point, or as its reposition point when isReposition is set.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour {

    public Transform near_Checkpoint;
    public bool isReposition;

    void OnTriggerEnter(Collider trig)
    {
        if(trig.gameObject.CompareTag("PlayerCollider"))
        {
            if (!isReposition)
                trig.gameObject.GetComponentInParent<RCCCarControllerV2>().spawn_point = near_Checkpoint;
            else
                trig.gameObject.GetComponentInParent<RCCCarControllerV2>().reposition_point = near_Checkpoint;
        }
    }

}
