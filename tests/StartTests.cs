/*
 * Checks that starting hands the splash over to the menu at level 1, and that Escape there quits.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashLoadsTheMenuAndGoes ()
	{
		Play.Start ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.Null (GameObject.Find ("SplashManager"));
		Assert.True (Play.Shown ("MenuPanel"));
	}

	[Fact]
	public void BackKeyOnTheMenuQuits ()
	{
		Play.Start ();
		Play.Run ("key Escape");
		Assert.True (Engine.quit);
	}
}
