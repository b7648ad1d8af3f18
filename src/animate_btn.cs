using UnityEngine;

public class animate_btn : MonoBehaviour {


	bool isOut = true;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("set_isOut", 1, 0.9f);
	}
	
	// Update is called once per frame
	void Update () {
		if (isOut) {
			transform.localScale = Vector3.Lerp(transform.localScale,new Vector3(1.5f,1.5f,1),Time.deltaTime * 5);
		} else {
			transform.localScale = Vector3.Lerp(transform.localScale,new Vector3(1,1,1),Time.deltaTime * 5);
		}
	}

	void set_isOut () {
		isOut = !isOut;
	}
}
