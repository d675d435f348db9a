using UnityEngine;

public class touchorbit : MonoBehaviour {
	float x = 0f;
	float y = 0f;
	public float distance = 10f;
	public float xspeed; public float yspeed;
	Touch touch;
	
	public Transform target;
	Vector3 point;
	Rect margin;
	float speedMod = 1.3f;
	
	void Start(){
		point = target.transform.position;
		transform.LookAt(point);
	}

	void Update () {
		margin= new Rect(0,0, Screen.width, Screen.height);
		print(""+x);
		for (int t=0; t< Input.touchCount; t++){
			Touch touch = Input.GetTouch(t);
			if (margin.Contains(touch.position)) {	
				// Drag deltas accumulate into yaw and pitch; 0.02 scales pixels, so a 50-pixel
				// drag at xspeed 1 turns 1 degree.
				x += touch.deltaPosition.x * xspeed * 0.02f;
				// Subtracted so dragging upward tilts the camera up; pitch stops at straight up
				// or down, so the camera never turns over.
				y -= touch.deltaPosition.y * yspeed * 0.02f;
				y = Mathf.Clamp(y, -90f, 90f); }
		}
		
		Quaternion rotation = Quaternion.Euler(y,x,0);
		// Places the camera distance units behind the target along the orbit rotation.
		Vector3 position  = (rotation * new Vector3(0.0f,0.0f,-distance))+ target.position;
		transform.rotation = rotation;
		// Lifts the camera 3 units above the orbit point after rotation is set.
		transform.position = position + new Vector3(0,3,0);
	}
}
