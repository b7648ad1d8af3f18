/*
 * At start, statically batches the meshes under this GameObject.
 */
using UnityEngine;
public class MeshCombiner : MonoBehaviour {

	void Start () {
		StaticBatchingUtility.Combine (gameObject);
	}

}
