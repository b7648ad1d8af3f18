/*
 * Five seconds after the scene starts, Invoke calls lodmenu, which loads the scene named Menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Load_level : MonoBehaviour {

	public string level_name = string.Empty;
	public Slider loading_slider;
	void Start () {
		Invoke ("lodmenu", 5f);
	}
	

	public void lodmenu ()
	{
		Application.LoadLevel ("Menu");
	}


}
