// Stand-in for the native share sheet: prints what it would share.
using UnityEngine;

public static class SocialNetworks {
	public static void ShareURL (string title, string url) {
		Debug.Log ("Share: " + title + " " + url);
	}
}
