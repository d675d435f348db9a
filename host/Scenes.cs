/*
 * Engine calls Build with the level index after clearing the previous scene, and the objects
 * created here, with their scripts, form the new one. Order matters: Fill looks up existing
 * objects by field name, so objects made earlier are shared between scripts. Anything Fill creates
 * comes out active unless it is hidden afterwards. Mission builds seven player tanks, and the
 * ActivePlayer pref picks the one that the enemies and the camera follow. It then adds that
 * level's enemies, the camera, the turret, the controls and the manager.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code, as the engine's scene files would hold them: 0 the splash,
/// 1 the menu, 2 to 7 the six missions.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Indexed by level minus 2: level 2 gets 2 enemies, level 3 gets 4.
	/// </summary>
	static readonly int[] enemies = { 2, 4, 5, 5, 5, 5 };

	public static void Build (int level)
	{
		Console.WriteLine ("scene " + level + " loaded");
		if (level == 0) {
			Fill (new GameObject ("SplashManager").AddComponent<SplashManager> ());
		} else if (level == 1) {
			ButtonClick buttons = new GameObject ("Canvas").AddComponent<ButtonClick> ();
			MenuManager menu = new GameObject ("MenuManager").AddComponent<MenuManager> ();
			new GameObject ("StartAppBackPlugin").AddComponent<StartAppBackPlugin> ();
			Fill (buttons);
			// Set before Fill, so the menu's SettingPanel is the object Fill made for
			// ButtonClick's settinGButton, not a new one.
			menu.SettingPanel = buttons.settinGButton;
			Fill (menu);
			buttons.LoadImage.SetActive (false);
			buttons.LoadingBar.SetActive (false);
		} else {
			Mission (level);
		}
	}

	static void Mission (int level)
	{
		new GameObject ("Slider").AddComponent<Slider> ().value = 1;
		new GameObject ("dMeter").AddComponent<Text> ();
		GameObject[] tanks = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			tanks[i] = new GameObject (i == 0 ? "player" : "player" + (i + 1)) { tag = "PlayerP" };
			tanks[i].AddComponent<PlayerCollision> ();
			tanks[i].AddComponent<Rigidbody> ();
			speedometer meter = tanks[i].AddComponent<speedometer> ();
			meter.topSpeed = 1500;
			meter.topSpeedAngle = 240;
			Fill (meter);
		}
		// A missing pref reads 0 and picks player; a value outside 0 to 6 throws.
		GameObject player = tanks[PlayerPrefs.GetInt ("ActivePlayer")];
		for (int i = 1; i <= enemies[level - 2]; i++) {
			GameObject enemy = new GameObject ("enemyTank" + i) { tag = "enemy" };
			// enemyTank1 stands at (30, 0, 160) and enemyTank2 at (60, 0, 120).
			enemy.transform.position = new Vector3 (30 * i, 0, 200 - 40 * i);
			enemy.AddComponent<EnemyHealth> ();
			enemy.AddComponent<lookAt> ().player = player;
		}
		touchorbit orbit = new GameObject ("Main Camera").AddComponent<touchorbit> ();
		orbit.target = player.transform;
		orbit.xspeed = orbit.yspeed = 1;
		GameObject turret = new GameObject ("turret");
		turret.AddComponent<AudioSource> ();
		turretRotate rotate = turret.AddComponent<turretRotate> ();
		rotate.js = new GameObject ("JoyRotate").AddComponent<Joystick1> ();
		rotate.speed = 60;
		new GameObject ("zoomScroll").AddComponent<Slider> ();
		control_Manager manager = new GameObject ("control_Manager").AddComponent<control_Manager> ();
		// closest stays null rather than being filled with a new empty object.
		Fill (manager, "closest");
		manager.missioncomplete.SetActive (false);
		new GameObject ("DemoScript").AddComponent<DemoScript> ();
		Fill (new GameObject ("Canvas").AddComponent<ButtonClick> ());
	}

	/// <summary>
	/// Fills the public fields that a script leaves to the scene with the object named after the
	/// field, made where the scene has none: a GameObject, one holding the field's component, or a
	/// blank texture.
	/// </summary>
	static void Fill (Component script, params string[] leave)
	{
		// Only instance fields that this class itself declares and that are still null are filled;
		// fields of other types are left alone.
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (f.GetValue (script) != null || leave.Contains (f.Name))
				continue;
			// Matches inactive objects too, unlike GameObject.Find, and takes the first one made.
			GameObject named = Engine.objects.FirstOrDefault (g => g.name == f.Name);
			if (f.FieldType == typeof (Texture2D))
				f.SetValue (script, new Texture2D (64, 64) { name = f.Name });
			else if (f.FieldType == typeof (GameObject))
				f.SetValue (script, named ?? new GameObject (f.Name));
			else if (typeof (Component).IsAssignableFrom (f.FieldType)) {
				named = named ?? new GameObject (f.Name);
				f.SetValue (script, named.GetComponent (f.FieldType) ?? named.AddComponent (f.FieldType));
			}
		}
	}
}
