using UnityEngine;

/// <summary>
/// The first battle's tutorial: zoom, then auto aim, then the zoom scroll, then fire. control_Manager
/// moves zoom to auto and scroll to fire; this moves auto to scroll, and ends the tutorial with the
/// first shot.
/// </summary>
public class DemoScript : MonoBehaviour {
	public static bool Zoomtouch2, Autotouch3, Scrolltouch4, Firetouch5;

	void Start () {
		Zoomtouch2 = PlayerPrefs.GetInt ("DemoFinish") != 1;
		Autotouch3 = false;
		Scrolltouch4 = false;
		Firetouch5 = false;
	}

	void Update () {
		if (Autotouch3 && control_Manager.AutoControl) {
			Autotouch3 = false;
			Scrolltouch4 = true;
		}
		if (Firetouch5 && control_Manager.sendFireLink)
			PlayerPrefs.SetInt ("DemoFinish", 1);
	}
}
