/*
 * Turns the rigidbody's speed into mph and km/h, writes a scaled km/h value into the dMeter text,
 * and draws a dial with a needle rotated by speed. Update computes the values and OnGUI draws the
 * needle from speedMov.
 */
using UnityEngine;
using UnityEngine.UI;


public class speedometer : MonoBehaviour
{
    public double mph;
    public double kph;
    public float displayV;
   private Text speed;
	
   
    public Texture2D dialTex;
    public Texture2D needleTex;
    public float topSpeed;
    public float stopAngle;
    public float topSpeedAngle;
	public float speedMov;
		
    void Start()
    {
        
        mph =0;
        kph =0;
      // Needs a scene object named dMeter with a Text component.
      speed = GameObject.Find("dMeter").GetComponent<Text>();

    }

    void Update()
    {
      
        // 2.237 converts m/s to mph, and 3.6 converts m/s to km/h.
        mph = rigidbody.velocity.magnitude * 2.23700;
        kph = rigidbody.velocity.magnitude * 3.6;
	
     // The shown value is km/h times 10 and the needle input is twice that; 5 m/s gives 18 km/h, a
     // shown 180 and a speedMov of 360.
     displayV = (float)kph*10;
	 speed.text = displayV.ToString("0.00");
		
		speedMov = displayV * 2;
    }
	
    void OnGUI () {
          
    if (PlayerCollision.playerhealth >=0 && EnemyHealth.counter < 2  && 
	    	ButtonClick.isPause == false)
    {
    GUI.DrawTexture(new Rect(Screen.width*0.45f, Screen.height * 0.75f ,+
		                          Screen.width*0.15f , Screen.width*0.15f), dialTex);
       

    
	 Vector2 needlePivot = new Vector2(Screen.width*0.45f+Screen.width*0.15f/2, Screen.height * 0.75f+Screen.width*0.15f/2);


    float percentSpeed = speedMov / topSpeed;


    // Mathf.Lerp clamps the fraction to 0..1, so the needle stops at topSpeedAngle once speedMov
    // reaches topSpeed; half of topSpeed lands midway between stopAngle and topSpeedAngle.
    float needleAngle = Mathf.Lerp(stopAngle, topSpeedAngle, percentSpeed);


    // Rotates the GUI matrix about the dial centre for the following draw; the needle is drawn
    // starting at the pivot, so it swings around its left end.
    GUIUtility.RotateAroundPivot(needleAngle, needlePivot);


    GUI.DrawTexture(new Rect(needlePivot.x, needlePivot.y - needleTex.height / 2,

        
	Screen.width*0.06f,needleTex.height*0.5f), needleTex);
	}	
}
}
////////////////////////////////////////////////////////////////////////////////
