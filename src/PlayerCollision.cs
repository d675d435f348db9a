using UnityEngine;

/// <summary>
/// Health of the player tank. Each shell tagged "bullet" takes 10; at 0 control_Manager hides the
/// tanks and opens the failed panel.
/// </summary>
public class PlayerCollision : MonoBehaviour {
	public static int playerhealth;

	void Start () {
		playerhealth = 100;
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "bullet")
			playerhealth -= 10;
	}
}
