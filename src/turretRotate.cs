using UnityEngine;

/// <summary>
/// Turns the turret by hand from the joystick x axis. This is off during auto aim and after the
/// game ends.
/// </summary>
public class turretRotate : MonoBehaviour
{
	public Joystick1 js;
	public float speed;
	public AudioClip clipTurrent;
	private float tFlt;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{	
	if(control_Manager.AutoControl == false && 
	PlayerPrefs.GetInt("GameFinish") == 0
	  ){
			// speed is in degrees a second at full stick.
			transform.Rotate (0, speed * js.position.x * Time.deltaTime, 0);
			if(Mathf.Abs(js.position.x) < 0.1f){
				audio.Stop();
				}
			}
			
		}
	}
