using UnityEngine;

/// <summary>
/// Health of an enemy tank. Two shells destroy it; counter is shown as "Tank: n/N", and GameFinish
/// is set once no enemy is left.
/// </summary>
public class EnemyHealth : MonoBehaviour {
	public static int counter;
	public static bool GameFinish;
	int health = 100;

	void Start () {
		counter = 0;
		GameFinish = false;
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag != "bullet")
			return;
		health -= 50;
		if (health <= 0) {
			gameObject.SetActive (false);
			counter++;
			// Each destroyed tank pays 1000 in the mission reward.
			control_Manager.count++;
			GameFinish = GameObject.FindGameObjectsWithTag ("enemy").Length == 0;
		}
	}
}
