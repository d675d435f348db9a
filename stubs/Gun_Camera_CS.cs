// Stand-in for the gun camera script, which is not in this repository: no gun camera view opens here.
public class Gun_Camera_CS
{
	public static bool Camera_Flag = false;
}
