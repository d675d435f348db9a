// Stand-in for the phone's share sheet plug-in, which is not on these machines: logs what would be shared.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL (string title, string url) { Engine.Log ("share \"" + title + "\" " + url); }
}
