using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		// Quits only when the back key is released and the ad wrapper reports it did not handle
		// it.
		if (Input.GetKeyUp (KeyCode.Escape)
		    	&& !StartApp.StartAppWrapper.onBackPressed(this.gameObject.name)) {
			exit();
		}
	}

	void exit ()
	{
		Application.Quit ();
	}

}
