/*
 * Each test starts the program through Play on a fresh prefs file holding only the key=value lines
 * it passes in. It then feeds in click, key and wait commands, and checks which scene objects are
 * shown, the stored prefs, the audio volume, the loaded level, the time scale and the lines the
 * Engine logs.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ButtonsSwitchTheScreensAndSettingsBlockEnterMoreAndShare ()
	{
		Play.Start ();
		Play.Run ("click Play");
		Assert.True (Play.Shown ("ShopPanel"));
		Assert.False (Play.Shown ("MenuPanel"));
		Play.Run ("click MissionButton");
		Assert.True (Play.Shown ("MissionPanel"));
		Assert.False (Play.Shown ("ShopPanel"));
		Play.Run ("click BackButton");
		Assert.True (Play.Shown ("MenuPanel"));
		Assert.False (Play.Shown ("MissionPanel"));
		Play.Run ("click BackButton2");
		Assert.True (Play.Shown ("ShopPanel"));
		// Enter from the menu also leads to the shop panel.
		Play.Run ("click BackButton", "click Enter");
		Assert.True (Play.Shown ("ShopPanel"));

		// While the settings panel is open, Enter, more and share must do nothing: the shop stays
		// hidden and no url or share line is logged.
		Play.Run ("click BackButton", "click Setting");
		Assert.True (Play.Shown ("settinGButton"));
		Play.Run ("click Enter", "click more", "click share");
		Assert.False (Play.Shown ("ShopPanel"));
		Assert.DoesNotContain (Engine.log, l => l.StartsWith ("open url") || l.StartsWith ("share"));
		Play.Run ("click SettingOff");
		Assert.False (Play.Shown ("settinGButton"));

		// No on the quit prompt returns to the menu.
		Play.Run ("click MissionButton", "click No");
		Assert.True (Play.Shown ("MenuPanel"));
	}

	[Fact]
	public void TankChoiceShowsPurchaseForUnownedAndMissionForOwned ()
	{
		// Tank n is owned when activePlayer(n-1)Status is 1, as the purchase test confirms for
		// Tank2. So this key makes Tank4 owned and Tank2 unowned.
		Play.Start ("activePlayer3Status=1");
		Play.Run ("click Play", "click Tank2");
		Assert.True (Play.Shown ("priceButton") && Play.Shown ("purchaseButton"));
		Assert.False (Play.Shown ("missionButton"));
		Play.Run ("click Tank4");
		Assert.True (Play.Shown ("missionButton"));
		Assert.False (Play.Shown ("priceButton") || Play.Shown ("purchaseButton"));

		// Choosing Tank3 and then Tank1 leaves only tank 1's shop text and model shown.
		Play.Run ("click Tank3", "click Tank1");
		Assert.True (Play.Shown ("ShopTan1Text1") && Play.Shown ("ShopTank1"));
		Assert.False (Play.Shown ("ShopTan1Text3") || Play.Shown ("ShopTank3"));
	}

	[Fact]
	public void PurchaseSpendsTheCashOrWarnsAndKeepsTheLock ()
	{
		// Tank2 costs 7000. Exactly 7000 buys it and leaves 0, while 6999 in the next run fails
		// and keeps the cash.
		Play.Start ("HighCash=7000");
		Play.Run ("click Tank2", "click purchase");
		Assert.Equal (1, PlayerPrefs.GetInt ("activePlayer1Status"));
		Assert.Equal (0, PlayerPrefs.GetInt ("HighCash"));
		Assert.True (Play.Shown ("missionButton"));

		Play.Start ("HighCash=6999");
		Play.Run ("click Tank2", "click purchase");
		Assert.True (Play.Shown ("PurchaseTan1Text2"));
		// The not-enough-cash warning hides itself after one second.
		Play.Run ("wait 1");
		Assert.False (Play.Shown ("PurchaseTan1Text2"));
		Assert.Equal (6999, PlayerPrefs.GetInt ("HighCash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("activePlayer1Status"));
		Assert.False (Play.Shown ("missionButton"));

		// A failed purchase still writes the locked status to the prefs file on disk.
		Play.Run ("click Tank3", "click purchase");
		Assert.Contains ("activePlayer2Status=0", File.ReadAllLines (Play.prefs));
	}

	[Fact]
	public void SoundAndMusicSetTheVolumeAndTheStoredFlag ()
	{
		Play.Start ();
		// The stored sound and music flags are inverted: 1 means off and sets the volume to 0.
		Play.Run ("click SounOff");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Play.Run ("click SoundOn");
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
		Play.Run ("click MusicOff");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (1, PlayerPrefs.GetInt ("music"));
		Play.Run ("click MusicOn");
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (0, PlayerPrefs.GetInt ("music"));
	}

	[Fact]
	public void MissionStartLoadsItsSceneAndMenuComesBackWithTimeRunning ()
	{
		Play.Start ();
		Play.Run ("click MissionButton", "click Mission4Start");
		Assert.True (Play.Shown ("LoadImage"));
		Assert.False (Play.Shown ("MissionMenu"));
		Assert.True (Play.Get<Text> ("mission4Objective").enabled && Play.Get<Text> ("mission4Objective1").enabled);
		Assert.False (Play.Get<Text> ("mission3Objective").enabled);
		Assert.Contains ("ad asked for: ShowInterstitial", Engine.log);

		// Frames are stepped one at a time, up to 30, while the menu level is loaded. The expected
		// labels show progress stepping 25% then 50% before level 5, mission 4 plus one, loads.
		Play.Run ("wait 1.9");
		List<string> labels = new List<string> ();
		for (int i = 0; i < 30 && Application.loadedLevel == 1; i++) {
			// Frames where the text is still unset are skipped.
			if (Play.Get<Text> ("LoadText").text != null)
				labels.Add (Play.Get<Text> ("LoadText").text + " " + Play.Get<Slider> ("loadSlider").value);
			Play.Run ("wait 0");
		}
		Assert.Equal (new[] { "25% 0.25", "50% 0.5" }, labels);
		Assert.Equal (5, Application.loadedLevel);

		// Pause stops time, and Menu must reload level 1 with the time scale back at 1.
		Play.Run ("wait 0.5", "click pauseFunction");
		Assert.Equal (0, Time.timeScale);
		Play.Run ("click Menu", "wait 0");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void YesQuitsAndMoreAndShareHandOnTheirLinks ()
	{
		Play.Start ();
		Play.Run ("click more", "click share");
		Assert.Contains (Engine.log, l => l.StartsWith ("open url https://play.google.com/store/apps/developer"));
		Assert.Contains (Engine.log, l => l.StartsWith ("share \"") && l.EndsWith ("tankshootingwar"));
		Play.Run ("click Yes");
		Assert.True (Engine.quit);
	}
}
