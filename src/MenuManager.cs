using UnityEngine;

/// <summary>
/// Switches the menu scene's panels from the flags that ButtonClick sets.
/// </summary>
public class MenuManager : MonoBehaviour {
	public static bool isMenu, isShop, isMission, IsSetting, isQuit;
	public static MenuManager instance;
	public bool sBa, hBa;
	public GameObject MenuPanel, ShopPanel, MissionPanel, SettingPanel;

	void Awake () {
		instance = this;
	}

	void Start () {
		isMenu = true;
		isShop = false;
		isMission = false;
		IsSetting = false;
		// A battle can end paused or won with timeScale 0, which would stop the menu's Invokes.
		Time.timeScale = 1;
	}

	void Update () {
		MenuPanel.SetActive (isMenu);
		ShopPanel.SetActive (isShop);
		MissionPanel.SetActive (isMission);
		SettingPanel.SetActive (IsSetting);
	}
}
