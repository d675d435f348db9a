// Stand-in for the ad mediation plug-in, which is not on these machines: each call logs which ad
// the game asked for; no ad is shown.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager ();

	void Ask (string ad) { Engine.Log ("ad asked for: " + ad); }
	public void ShowInterstitial () { Ask ("ShowInterstitial"); }
	public void ShowStartApp () { Ask ("ShowStartApp"); }
	public void HideBannner () { Ask ("HideBannner"); }
	public void ShowHeyzappUnityAndAdmob () { Ask ("ShowHeyzappUnityAndAdmob"); }
	public void ShowUnityaddAndHeyzapp () { Ask ("ShowUnityaddAndHeyzapp"); }
	public void ShowApplovin () { Ask ("ShowApplovin"); }
	public void ShowUnityaddAndAdmob () { Ask ("ShowUnityaddAndAdmob"); }
}
