// Stand-in for the ad mediation plug-in, which is not on these machines: each call logs which ad
// the game asked for, once while it asks for the same ad again and again; no ad is shown.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager ();

	void Ask (string ad)
	{
		string line = "ad asked for: " + ad;
		if (Engine.log.Count == 0 || Engine.log[Engine.log.Count - 1] != line)
			Engine.Log (line);
	}
	public void ShowInterstitial () { Ask ("ShowInterstitial"); }
	public void ShowStartApp () { Ask ("ShowStartApp"); }
	public void HideBannner () { Ask ("HideBannner"); }
	public void ShowHeyzappUnityAndAdmob () { Ask ("ShowHeyzappUnityAndAdmob"); }
	public void ShowUnityaddAndHeyzapp () { Ask ("ShowUnityaddAndHeyzapp"); }
	public void ShowApplovin () { Ask ("ShowApplovin"); }
	public void ShowUnityaddAndAdmob () { Ask ("ShowUnityaddAndAdmob"); }
}
