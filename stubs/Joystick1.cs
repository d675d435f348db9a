// Stand-in for the on-screen stick asset, which is not in this repository: the host sets position
// from the player's "stick X Y" command.
using UnityEngine;

public class Joystick1 : MonoBehaviour
{
	public Vector2 position;
}
