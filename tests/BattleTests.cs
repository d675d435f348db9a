/*
 * Plays missions headlessly. Each test starts one through Play.Mission, feeds host command lines
 * through Play.Run, then checks the game scripts' static fields, Engine's objects, draws and log,
 * PlayerPrefs and displayed texts. Times are given through wait commands, which count frames at 60
 * a second.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests
{
	/// <summary>
	/// Heading about the vertical axis from the object's forward vector: 0 along +z, 90 along +x.
	/// </summary>
	static float Yaw (string name)
	{
		Vector3 facing = Play.Obj (name).transform.rotation * new Vector3 (0, 0, 1);
		return (float)(Math.Atan2 (facing.x, facing.z) * 180 / Math.PI);
	}

	[Fact]
	public void OnlyTheChosenTankIsActiveAndTheSoundPrefsApply ()
	{
		Play.Mission (1, 4, "sound=1");
		Assert.Equal (new[] { "player4" }, Engine.objects.Where (g => g.activeSelf && g.tag == "PlayerP").Select (g => g.name));
		Assert.Equal (0, AudioListener.volume);
	}

	[Fact]
	public void TutorialStepsEndWithTheFirstShot ()
	{
		Play.Mission (1);
		Play.Run ("key Escape", "touch 1600 200");
		Assert.False (ButtonClick.isPause);
		Assert.False (control_Manager.sendFireLink);
		Play.Run ("touch 1400 1000", "click Auto", "wait 0.1", "slide zoomScroll 4", "touch 1600 200", "wait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("DemoFinish"));
	}

	[Fact]
	public void FireEmptiesTheReloadWhichRefillsInAbout2Seconds ()
	{
		Play.Mission (1, 1, "DemoFinish=1");
		Play.Run ("touch 1600 200");
		Assert.True (control_Manager.sendFireLink);
		Slider reload = Play.Get<Slider> ("Slider");
		float first = reload.value;
		Assert.True (first < 0.01f);
		// A second shot would empty it again; ignored, it goes on filling.
		Play.Run ("touch 1600 200");
		Assert.True (reload.value > first);
		Play.Run ("wait 2");
		Assert.True (reload.value < 1);
		Play.Run ("wait 0.3");
		Assert.Equal (1, reload.value);
	}

	[Fact]
	public void BinocularShowsTheZoomAndItsSliderSetsCheckValue ()
	{
		Play.Mission (1, 1, "DemoFinish=1");
		Play.Run ("touch 1400 1000");
		Assert.True (Play.Shown ("zoomImage") && Play.Shown ("zoomScroll"));
		Play.Run ("slide zoomScroll 2");
		Assert.Equal (2, control_Manager.checkValue);
	}

	[Fact]
	public void EscapePausesWithATipAndResumeBringsPlayBack ()
	{
		Play.Mission (1, 1, "DemoFinish=1");
		Play.Run ("key Escape");
		Assert.True (Play.Shown ("PauseDialog"));
		Assert.NotEmpty (Play.Get<Text> ("tipText").text);
		Assert.Equal (0, Time.timeScale);
		Assert.False (Play.Get<RadarSystem> ("map").enabled);
		Play.Run ("click Resume");
		Assert.False (Play.Shown ("PauseDialog"));
		Assert.Equal (1, Time.timeScale);
		Assert.True (Play.Get<RadarSystem> ("map").enabled);
	}

	[Fact]
	public void DestroyingBothEnemiesWinsAndPaysTheRewardOnce ()
	{
		Play.Mission (1, 1, "DemoFinish=1");
		Play.Run ("hit enemyTank1", "hit enemyTank1");
		Assert.False (Play.Shown ("enemyTank1"));
		Assert.Equal ("Tank: 1/2", Play.Get<Text> ("MissionText").text);
		Play.Run ("hit enemyTank2", "hit enemyTank2", "wait 1.4");
		Assert.Equal ("Tank: 2/2", Play.Get<Text> ("MissionText").text);
		Assert.False (Play.Shown ("missioncomplete"));
		// The complete panel appears between 1.4 and 1.6 seconds after the last hit.
		Play.Run ("wait 0.2");
		Assert.True (Play.Shown ("missioncomplete"));
		Assert.Equal ("Total Reward: 7000$", Play.Get<Text> ("totalMissionReward").text);
		Play.Run ("wait 5");
		Assert.Equal (7000, PlayerPrefs.GetInt ("HighCash"));
	}

	[Fact]
	public void TenHitsKillThePlayerAndTheFailedPanelFollows ()
	{
		Play.Mission (1, 1, "DemoFinish=1");
		// Ten hits of 10 take playerhealth from 100 to 0.
		for (int i = 0; i < 10; i++)
			Play.Run ("hit player");
		Assert.False (Play.Shown ("player"));
		Assert.False (Play.Shown ("MissionFailed"));
		Play.Run ("wait 2.1");
		Assert.True (Play.Shown ("MissionFailed"));
		// Assert.Single also checks that the ad was asked for exactly once.
		Assert.Single (Engine.log, line => line == "ad asked for: ShowHeyzappUnityAndAdmob");
	}

	[Fact]
	public void AutoAimAndGPickTheNearestEnemyAndMapSwitchesTheRadars ()
	{
		Play.Mission (1, 1, "DemoFinish=1");
		Play.Run ("key g");
		// With the player at the origin, enemyTank2 at (60, 0, 120) is about 134.2 away and
		// enemyTank1 at (30, 0, 160) about 162.8, so enemyTank2 is the nearest.
		Assert.Equal ("enemyTank2", Play.Get<control_Manager> ("control_Manager").closest.name);
		Play.Run ("hit enemyTank2", "hit enemyTank2", "click Auto");
		// With enemyTank2 destroyed and inactive, the only enemy left is picked.
		Assert.Equal ("enemyTank1", control_Manager.closestLink.name);
		Play.Run ("click Map");
		Assert.False (Play.Get<RadarSystem> ("mp4").enabled);
		Play.Run ("click Map");
		Assert.True (Play.Get<RadarSystem> ("mp4").enabled);
	}

	[Fact]
	public void SpeedometerTurretCameraAndEnemiesFollowTheControls ()
	{
		Play.Mission (1, 1, "DemoFinish=1");
		Play.Run ("speed 10");
		Assert.Equal ("360.00", Play.Get<Text> ("dMeter").text);
		Assert.Contains ("needleTex at (1008, 922, 115.2 x 32) angle 115.2", Engine.drawn);

		// 60 degrees a second at full stick: 31 frames turn it 31 degrees.
		Play.Run ("stick 1 0", "wait 0.5");
		// The stick command's own frame, plus 29 and 1 from wait 0.5, make the 31.
		Assert.InRange (Yaw ("turret"), 30.9f, 31.1f);
		Play.Run ("click Auto", "wait 0.5");
		Assert.InRange (Yaw ("turret"), 30.9f, 31.1f);

		Play.Run ("touch 500 500 moved 100 0");
		Assert.InRange (Yaw ("Main Camera"), 1.99f, 2.01f);
		// enemyTank1 at (30, 0, 160) faces the player at the origin: atan2(-30, -160) is about
		// -169.4 degrees.
		Assert.InRange (Yaw ("enemyTank1"), -169.5f, -169.3f);
	}

	[Fact]
	public void RestartReloadsTheSameMissionFresh ()
	{
		Play.Mission (2, 1, "DemoFinish=1");
		Play.Run ("hit enemyTank1", "hit enemyTank1", "click pauseFunction", "click Restart", "wait 0.1");
		// Mission 2 is scene 3, as scenes 2 to 7 hold the six missions; its 4 enemies give the
		// 0/4.
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (Play.Shown ("enemyTank1"));
		Assert.Equal ("Tank: 0/4", Play.Get<Text> ("MissionText").text);
		Assert.Equal (1, Time.timeScale);
	}
}
