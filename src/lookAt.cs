using UnityEngine;

public class lookAt : MonoBehaviour {
	public GameObject player;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the object keeps facing the player as either one moves.
		transform.LookAt (player.transform.position);
	}
}
