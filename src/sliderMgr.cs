/// <summary>
/// The level that the splash loads: the menu.
/// </summary>
public class sliderMgr {
	public static int levelIndex = 1;
}
