/*
 * When enabled, drains the Image's fill from full to empty, then makes Game_Manager close the
 * reposition dialogue or the respawn dialogue.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class fade_out : MonoBehaviour {
	Image img;
	float fill_amount = 1f;

	void OnEnable () {
		fill_amount = 1f;
		img = GetComponent<Image> ();
		img.fillAmount = fill_amount;
		StartCoroutine ("_Update");
	}

	IEnumerator _Update () {

		while (fill_amount > 0) {
			// Steps of 0.003 from 1 take about 334 passes, roughly one per frame.
			fill_amount -= 0.003f;
			img.fillAmount = fill_amount;
			yield return new WaitForSeconds (0f);
		}

		if (!Game_Manager.instance.isReposition_dialogue ()) {
			Game_Manager.instance.Respawn_dialogue (false);
		} else {
			Game_Manager.instance.hide_RepositionDialogue ();
		}
		StopAllCoroutines ();
	}
}
