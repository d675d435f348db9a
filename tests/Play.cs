using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Drives the host as a player does: typed commands, each followed by frames.</summary>
static class Play
{
	public static string prefs;

	/// <summary>Starts the program on a fresh prefs file holding the given key=value lines.</summary>
	public static void Start (params string[] keys)
	{
		prefs = Path.GetTempFileName ();
		File.WriteAllLines (prefs, keys);
		ButtonClick.setOnceplayer = true;
		Program.Start (prefs);
	}

	/// <summary>Starts the program, chooses a tank on the menu and starts a mission.</summary>
	public static void Mission (int mission, int tank = 1, params string[] keys)
	{
		Start (keys);
		Run ("click Tank" + tank, "click Mission" + mission + "Start", "wait 2.5");
		Assert.Equal (mission + 1, Application.loadedLevel);
	}

	public static void Run (params string[] lines)
	{
		foreach (string line in lines)
			Program.Run (line);
	}

	/// <summary>The scene's object of that name, shown or hidden.</summary>
	public static GameObject Obj (string name) { return Engine.objects.First (g => g.name == name); }
	public static bool Shown (string name) { return Obj (name).activeSelf; }
	public static T Get<T> (string name) where T : Component { return Obj (name).GetComponent<T> (); }
}
