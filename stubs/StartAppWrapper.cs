// Stand-in for the StartApp ad plug-in, which is not on these machines: loadAd only logs, and
// onBackPressed answers false, as no exit ad can show here, so the game handles the back key.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd () { Engine.Log ("startapp ad load asked for"); }
		public static bool onBackPressed (string gameObjectName) { return false; }
	}
}
