/*
 * Runs the tank level's HUD and game-state flow each frame. It activates the chosen tank, handles
 * fire and zoom touches, keeps the kill counter and reward texts, and switches between play and a
 * frozen state on pause, death or mission end. Much of its state sits in static fields that other
 * scripts read or write, such as AutoControl, gameFailed, sendFireLink, sendZoomLink, checkValue
 * and closestLink. It in turn reads PlayerCollision.playerhealth, EnemyHealth and
 * ButtonClick.isPause. Start resets those statics because static fields keep their values when the
 * level is loaded again, and ad requests go through paired flags so each is made once between
 * resets.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class control_Manager : MonoBehaviour
{
	
	public GameObject missioncomplete,PauseDialog,MissionFailed,pauseButton,reloadTexture,
	zoombutton,AutoButton,NonAutoButton,MapbuttonOn,MapbuttonOFF,firebutton2,joy,JoyRotate,joybgd;
	public RadarSystem map;
	public RadarSystem mp2;
	public RadarSystem mp3;
	public RadarSystem mp4;
	/// <summary>
	/// Map visibility toggle: while the game runs and this is true, Update enables the four radars
	/// and shows the off button; otherwise it disables them and shows the on button.
	/// </summary>
	public static bool MapOnOff=true;
	private bool ScoreAddonce = true;
	
     public static bool fireload;
     private Texture firebutton;
     private Texture loadtexture;
     private float loadingtime;
     private Rect firerect;
     /// <summary>
     /// Fire hit area in screen pixels with the origin at bottom-left, tested directly against
     /// Touch.position; it is a separate field from MobileTouchPosition below, whose name differs
     /// only in letter case.
     /// </summary>
     public static Rect MobiletouchPosition;
     private Texture fireReload;
     private Rect reloadRect;
     private bool reloadTime;
     private Slider vSlider;
     private bool reloadCannon;
     /// <summary>
     /// Set true by a fire touch in Update; within this class only Start sets it back to false.
     /// </summary>
     public static bool sendFireLink;
	public bool isMobiletouchPosition = true;
										
	
    /// ///////////////////////////////////////
    public static bool sendZoomLink;
    private Texture zoomButton;
	/// <summary>
	/// zoomRect is where OnGUI draws the binocular icon, and MobileTouchPosition is the slightly
	/// larger zoom hit area in GUI coordinates (origin top-left), so Update flips touch y before
	/// testing it.
	/// </summary>
	public static Rect zoomRect,MobileTouchPosition;
    /// <summary>
    /// Static and never reset here, so it carries over between plays; GameOver uses its parity to
    /// alternate between two ad calls.
    /// </summary>
    public static int alternateCounter;
    /// //////////////////////////////////////
    public GameObject zoomScroll, zoomImage;
    private Slider zScroll;
    /// <summary>
    /// Zoom level 1 to 4 copied from the zoom slider while zoomed; Start sets it to 0.
    /// </summary>
    public static int  checkValue;

    // Escape pause game ///////
    public GameObject pTank;
    private speedometer spMeter;
    public GameObject dMeter;
    /// /////////////////
    		
	private Texture reset;
	private Rect resetRect;
	private Rect resetTouch;
	public static bool resetLink;
	public GameObject Player;
	public static Vector3 posOf;
	public GameObject closest;
	/// <summary>
	/// Nearest enemy found by findClosest; Update sets it to null whenever auto aim is off.
	/// </summary>
	public static GameObject closestLink;
	/// <summary>
	/// Toggled by a touch in resetTouch or by the G key; switching it on runs findClosest once.
	/// </summary>
	public static bool switchBtn;
	
   	
	private Texture reset2;
	private Rect resetRect2;
	private Rect resetTouch2;
	/// <summary>
	/// game_helath_Ovr is set by over 2 s after death and shows MissionFailed; gameFailed is set by
	/// GameOver at mission end and drives the reward texts; either one freezes play in Update.
	/// </summary>
	public static bool AutoControl,gameFailed,game_helath_Ovr;
	public GameObject player;
	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	public GameObject player5;
	public GameObject player6;
	public GameObject player7;
	
	public GameObject ZoomCamera;
	
	public Text MissionText;
	public static bool timeScaleZero;
	private int CounterMinus;
	private bool istrue;
	
	public GameObject enemy1;
	public GameObject enemy2;
	public Text MissionTankReward,MissionReward,totalMissionReward;
	 public static int count;
	int missionCash;
	 public static int totalGameCash;
	int totalMission;
	public static bool StopTank;
	
	// Ads call vars

		public bool AdsLead; 
		public bool AdsHyzap;
		public bool AdsInter;
		

	/// List of game tips on GamePlay
		public Text tipText;
		public int RandomNum;
		public GameObject P1,P2,P3;

	/// <summary>
	/// Written several times per frame in Update; the last write comes from the pause check, so
	/// each frame it ends equal to ButtonClick.isPause.
	/// </summary>
	public static bool pauseVarForMusic;
	/// <summary>
	/// Each ad has a show flag and a matching H flag: the show method runs only while its flag is
	/// true and then flips both, and the H method flips them back, so one request is made between
	/// resets.
	/// </summary>
	private bool addBanner;
	private bool addBannerH;
	private bool addmobInt;
	private bool addmobIntH;
	private bool leadBold;
	private bool leadBoldH;
	private bool heyZap;
	private bool heyZapH;
	

	/// <summary>
	/// Sets every ad flag pair to its armed state, then activates only the tank at the saved
	/// ActivePlayer index 0 to 6 and hides the other six; any other value leaves the tanks as
	/// placed in the scene.
	/// </summary>
	void  Awake()
	{
		addBanner = true;
		addBannerH = true;
		addmobInt = true;
		addmobIntH = true;
		leadBold = true;
		leadBoldH = true;
		heyZap = true;
		heyZapH = true;




		/// player selection active


		switch (PlayerPrefs.GetInt ("ActivePlayer")) {
		case 0:
						player.SetActive (true);
						player2.SetActive (false);
						player3.SetActive (false);
						player4.SetActive (false);
						player5.SetActive (false);
						player6.SetActive (false);
			player7.SetActive (false);
						print ("active player value  =  " + PlayerPrefs.GetInt ("ActivePlayer"));

						break;
		case 1:

						player.SetActive (false);
						player2.SetActive (true);
						player3.SetActive (false);
						player4.SetActive (false);
						player5.SetActive (false);
						player6.SetActive (false);
			player7.SetActive (false);
						print ("active player value  =  " + PlayerPrefs.GetInt ("ActivePlayer"));
			break;
		case 2:

						player.SetActive (false);
						player2.SetActive (false);
						player3.SetActive (true);
						player4.SetActive (false);
						player5.SetActive (false);
						player6.SetActive (false);
			player7.SetActive (false);
						print ("active player value  =  " + PlayerPrefs.GetInt ("ActivePlayer"));
			break;

		case 3:

						player.SetActive (false);
						player2.SetActive (false);
						player3.SetActive (false);
						player4.SetActive (true);
						player5.SetActive (false);
						player6.SetActive (false);
			player7.SetActive (false);
						print ("active player value  =  " + PlayerPrefs.GetInt ("ActivePlayer"));

			break;
		case 4:

						player.SetActive (false);
						player2.SetActive (false);
						player3.SetActive (false);
						player4.SetActive (false);
						player5.SetActive (true);
						player6.SetActive (false);
			player7.SetActive (false);
			break;
						
		case 5:

						player.SetActive (false);
						player2.SetActive (false);
						player3.SetActive (false);
						player4.SetActive (false);
						player5.SetActive (false);
						player6.SetActive (true);
			player7.SetActive (false);
			break;
						
		case 6:

			player.SetActive (false);
			player2.SetActive (false);
			player3.SetActive (false);
			player4.SetActive (false);
			player5.SetActive (false);
			player6.SetActive (false);
			player7.SetActive (true);
			break;
		}
		
	}

	
	// Use this for initialization/////////////////////
	void  Start ()
	{
	
	   // Resets ad flags and shared statics, since static fields would otherwise keep their values
	   // from the last play of the level.
	   AdsLead = false; 
	   AdsHyzap = false;
	   AdsInter = false;
		
	StopTank = false;
	istrue = true;
		
		 count = 0;
		 MapOnOff = true;
		
		 game_helath_Ovr=false;
		 gameFailed=false;
		timeScaleZero = false;
		AutoControl = false;
		switchBtn = false;
		ButtonClick.isPause = false;

      checkValue = 0;
	  zoomImage.SetActive(false);
	  zoomScroll.SetActive(false);
	  sendZoomLink = false;
	  sendFireLink = false;
	  isMobiletouchPosition = true;
		/// Fire Button  //////////////////////////////
     reloadCannon = false;
     reloadTime = true;
     loadingtime = Time.time;
     fireload = false;
     firebutton  = (Texture) Resources.Load("tankfire");
     firerect = new Rect(Screen.width * +0.78f , Screen.height*0.7f ,+
     Screen.width *0.15f , Screen.width*0.15f);	
	 // Fire hit area starts at 78% of the width and 5% of the height from the bottom, as a square
	 // 16% of the width; on 1920x1080 it covers x 1497.6 to 1804.8 and y 54 to 361.2.
	 MobiletouchPosition = new Rect(Screen.width * +0.78f , Screen.height* 0.05f ,+
     Screen.width *0.16f , Screen.width*0.16f);	
     fireReload  = (Texture) Resources.Load("FireButton");
     reloadRect = new Rect(Screen.width * +0.78f , Screen.height*0.7f ,+
     Screen.width *0.15f , Screen.width*0.15f);		
     // Needs a scene object named Slider with a Slider component; it shows the cannon reload
     // progress from 0 to 1.
     GameObject s = GameObject.Find("Slider");
     vSlider = s.GetComponent<Slider>();




     //////////////// Zoom Button



     zoomRect = new Rect(Screen.width * +0.74f , Screen.height*0.005f ,+
							Screen.width *0.1f , Screen.width*0.06f);	
   // Zoom hit area near the top right in GUI coordinates; on 1920x1080 it covers x 1344 to 1584
   // and y 5.4 to 139.8.
   MobileTouchPosition = new Rect(Screen.width * +0.7f , Screen.height*0.005f ,+
							Screen.width *0.125f , Screen.width*0.07f);	

     zoomButton  = (Texture) Resources.Load("binocular");
		ScoreAddonce = true;


	/// Pause screen tank control

	dMeter.SetActive(false);
	/// music sound  off on game
	
	if( PlayerPrefs.GetInt ("sound") == 0 || PlayerPrefs.GetInt ("music") == 0){
		// Sound or music at 0 turns audio on, and sound or music at 1 turns it off; the second
		// test runs last and wins, so sound 0 with music 1 gives volume 0.
		AudioListener.volume = 1;
		}
	if( PlayerPrefs.GetInt ("sound") == 1 || PlayerPrefs.GetInt ("music") == 1){
		AudioListener.volume = 0;
		}
	/// hide banner ads
	AdsManager.Instance.HideBannner ();

	}
/////////////////////////////////////////////////////////
	
	void  OnGUI ()
	{
     // The binocular icon is drawn only while the player is alive, the mission has not ended and
     // the game is not paused.
     if (PlayerCollision.playerhealth > 0 && !gameFailed && !ButtonClick.isPause)
						GUI.DrawTexture (zoomRect, zoomButton);
	}
	
	////
		void ScaleZero()
		{
		// Clears istrue; Update sets it back to true on every frame the game runs.
		if(istrue==true)
		    istrue= false;
		
		}
	
			
	//////////////////////////************************//
	// Update is called once per frame
	void Update()
	{
	// Kill bonus is 1000 per tank counted in count, so 3 kills gives 3000.
	int CashReward=count*1000;
	// gameFailed is set by GameOver at mission end, so this branch fills the reward screen.
	// Mission cash depends on the scene index: scene 3 with 3 kills gives 7000 + 3000 = 10000. A
	// scene outside 2 to 8 keeps the previous missionCash, which is 0 on first use.
	if(gameFailed)
			{
			if(Application.loadedLevel==2){
			missionCash=5000;
			}
			if(Application.loadedLevel==3){
			missionCash=7000;
			}
			if(Application.loadedLevel==4){
			missionCash=9000;
			}
			if(Application.loadedLevel==5){
			missionCash=9000;
			}
			if(Application.loadedLevel==6){
			missionCash=9000;
			}
		
			if(Application.loadedLevel==7){
			missionCash=9000;
			}
			if(Application.loadedLevel==8){
			missionCash=12000;
			}

			MissionTankReward.text="Tank Destroy Reward : 1000*"+count.ToString()+"$ ="
			+CashReward.ToString()+"$";
			MissionReward.text="Mission Reward: "+missionCash.ToString()+"$";
			 totalMission=CashReward+missionCash;
			totalMissionReward.text="Total Reward: "+totalMission+"$";
			totalGameCash=totalMission;		
			// This branch runs every frame after the mission ends, so ScoreAddonce lets the total
			// be added to HighCash only once per scene load.
			if(ScoreAddonce == true)
			{
				ScoreAddonce = false;
				PlayerPrefs.SetInt ("HighCash", PlayerPrefs.GetInt("HighCash") + totalMission);	
			}
			PlayerPrefs.SetInt("totalMissionCash",totalMission);
			}
		else
			{
			MissionTankReward.text=null;
			MissionReward.text=null;
			totalMissionReward.text=null;
			////////////////
			}
		// For Demo GamePlay

			if(game_helath_Ovr== false && gameFailed == false && ButtonClick.isPause == false){

				// GameFinish is 1 while play is stopped by the death timer, mission end or pause;
				// the fire and zoom touches below and turretRotate's turret control act only while
				// it is 0.
				PlayerPrefs.SetInt("GameFinish",0);
			}
			else
				PlayerPrefs.SetInt("GameFinish",1);
		
			

		if(PlayerCollision.playerhealth >=0 && gameFailed==false && ButtonClick.isPause == false)
		{
		// Kill progress shown as destroyed/required: 2 for scene 2, 4 for scene 3 and 5 for scenes
		// 4 to 7; other scenes keep the previous text.
		if(Application.loadedLevel==2)
		{		
		MissionText.text="Tank: "+EnemyHealth.counter.ToString()+"/2";
		}
		if(Application.loadedLevel==3)
		{		
		MissionText.text="Tank: "+EnemyHealth.counter.ToString()+"/4";
		}
		if(Application.loadedLevel==4)
		{
			MissionText.text="Tank: "+EnemyHealth.counter.ToString()+"/5";
					}
		if(Application.loadedLevel==5)
		{
			MissionText.text="Tank: "+EnemyHealth.counter.ToString()+"/5";
		}
			
		if(Application.loadedLevel==6)
		{
			MissionText.text="Tank: "+EnemyHealth.counter.ToString()+"/5";
		}
		if(Application.loadedLevel==7)
		{
			MissionText.text="Tank: "+EnemyHealth.counter.ToString()+"/5";
		}
		
		}	
		
		
		// Clears the counter on death, mission end or pause; at health exactly 0 both tests pass,
		// and this clear runs after the text above is set.
		if(PlayerCollision.playerhealth <= 0 || gameFailed==true || ButtonClick.isPause == true)
		{		
		MissionText.text=null;
		}
		
		if(ButtonClick.isPause == true)
		{
		MissionText.text=null;
		}
		
		

		// Escape toggles pause only after the demo is finished, while the player is alive and
		// before the mission ends.
		if(Input.GetKeyDown(KeyCode.Escape) && PlayerCollision.playerhealth>0  && gameFailed==false
		 && PlayerPrefs.GetInt("DemoFinish") == 1)
		{
		print("Escape Pressed");
		ButtonClick.isPause = !ButtonClick.isPause;
		}
		
		
		// Runs every frame while EnemyHealth.GameFinish holds, so GameOver is queued many times;
		// each call sets the same state and AdsLead limits its ad to one. Otherwise leadH re-arms
		// the leadbolt flag pair.
		if(EnemyHealth.GameFinish){
			Invoke ("GameOver",1.5f);
			
		}
		else {
			leadH();
		}
					
		// Death path: hides the tanks at once unless the gun camera is active, hides them again
		// after 1.5 s and sets game_helath_Ovr after 2 s. These Invokes are queued again on each
		// frame while health stays at or below 0.
		if(PlayerCollision.playerhealth <= 0)
		{
			
			if(Gun_Camera_CS. Camera_Flag == false)
			{
                if (player)
						player.gameObject.SetActive (false);
				if (player2)
						player2.gameObject.SetActive (false);
				if(player3)
						player3.gameObject.SetActive(false);
						if (player4)
						player4.gameObject.SetActive (false);
						if (player5)
						player5.gameObject.SetActive (false);
							if (player6)
						player6.gameObject.SetActive (false);
						if (player7)
						player7.gameObject.SetActive (false);

			}
			Invoke ("PlayerDeactive",1.5f);
			Invoke ("over",2f);
			// addmobH resets the flag while the player is alive, so the ad is asked for once a death.
			if(addmobInt){
			addmobInt = false;
			addmobIntH = true;
			AdsManager.Instance.ShowHeyzappUnityAndAdmob ();
			}
		}
		else {
			addmobH(); 
		}
		
		
		
		// Auto aim hides the rotation joystick and picks the nearest enemy again every frame;
		// otherwise the target link is cleared.
		if (AutoControl == true && PlayerCollision.playerhealth > 0 && EnemyHealth.GameFinish==false) 
		{
		JoyRotate.gameObject.SetActive(false);
			findClosest();
			}
		else {
			JoyRotate.gameObject.SetActive(true);
			closestLink=null;
			}
		
		// Frozen state for death, mission end or pause: timeScale 0 stops physics and scaled time,
		// and the radars and on-screen controls are hidden so no input reaches the tank. On pause,
		// heyzp requests one ad until heyzpH re-arms it when play resumes.
		if(game_helath_Ovr == true || gameFailed == true || ButtonClick.isPause== true)
		{
		control_Manager.pauseVarForMusic=true;
			
	    Time.timeScale = 0;
		Invoke("ScaleZero",1f);
		map.enabled = false;
		mp2.enabled = false;
		mp3.enabled = false;
		mp4.enabled = false;
		MapbuttonOn.gameObject.SetActive(false);
		MapbuttonOFF.gameObject.SetActive(false);
		AutoButton.gameObject.SetActive(false);
		NonAutoButton.gameObject.SetActive(false);
		pauseButton.gameObject.SetActive(false);
		joy.gameObject.SetActive(false);
		joybgd.gameObject.SetActive(false);
		reloadTexture.gameObject.SetActive(false);
		firebutton2.gameObject.SetActive(false);
		zoomImage.SetActive(false);
		zoomScroll.SetActive(false);
		// hide tank meter for Escape pause
		dMeter.SetActive(false);
		if(ButtonClick.isPause == true)
			heyzp();
		}
		
		else 
		
		{
			// Running state: restores the radars and map buttons from MapOnOff, shows the non-auto
			// button while auto aim is on and the auto button otherwise, and sets timeScale back
			// to 1.
			control_Manager.pauseVarForMusic= false;	
		
			if(MapOnOff) 
			{
			MapbuttonOn.gameObject.SetActive(false);
			MapbuttonOFF.gameObject.SetActive(true);
			map.enabled = true;
			mp2.enabled = true;
			mp3.enabled = true;
			mp4.enabled = true;
			}
			else 
			{
			MapbuttonOn.gameObject.SetActive(true);
			MapbuttonOFF.gameObject.SetActive(false);
			map.enabled = false;
			mp2.enabled = false;
			mp3.enabled = false;
			mp4.enabled = false	;
			}
			if(AutoControl)
			{	
			NonAutoButton.gameObject.SetActive(true);
			AutoButton.gameObject.SetActive(false);
			}
			else 
			{
			NonAutoButton.gameObject.SetActive(false);
			AutoButton.gameObject.SetActive(true);
			}
			joy.gameObject.SetActive(true);
			joybgd.gameObject.SetActive(true);
			reloadTexture.gameObject.SetActive(true);
			pauseButton.gameObject.SetActive(true);
			firebutton2.gameObject.SetActive(true);
			
			timeScaleZero = false;
			
			istrue=true;
			Time.timeScale = 1;
			enemy2.SetActive(true);
			enemy1.SetActive(true);
			
			// Re-arms the banner and heyzap flag pairs so the next pause can request again.
			hBanner();
			heyzpH();
		}
		
		if(game_helath_Ovr)
		{
		MissionFailed.gameObject.SetActive(true);
		control_Manager.pauseVarForMusic= true;
			}
		else 
		{
		control_Manager.pauseVarForMusic= false;
		MissionFailed.gameObject.SetActive(false);
		}

		// pause condition
		if(ButtonClick.isPause)
			{
			// during pause 
			if(!AdsHyzap)
				{
					print("pause .....");

				// Quationary text show after pauser
				RandomNum = Random.Range(1,4);

				// Random.Range with int bounds excludes the upper bound, so RandomNum is 1, 2 or 3
				// and exactly one tip is set; AdsHyzap keeps that tip until the pause ends.
				if(RandomNum == 1)
					{
					tipText.text="Use Auto Focus aim to Locate the position of Tank";
					}
				if(RandomNum == 2)
					{
					tipText.text="Aim Proper then Fire else tank will take time to reload Cannon.";
					}
				if(RandomNum == 3)
					{
					tipText.text="Keep on Moving the Tank. Don't Stick to one Place.";
					}
					AdsHyzap = true;
					// heyzp has asked for this pause's ad already, so its flag keeps it to one.
					heyzp ();
				}

				control_Manager.pauseVarForMusic= true;
				PauseDialog.gameObject.SetActive(true);
			}
		else if(ButtonClick.isPause == false)
			{
			control_Manager.pauseVarForMusic= false;
			tipText.text = null;
			PauseDialog.gameObject.SetActive(false);
			// Clearing AdsHyzap lets the next pause pick a new tip.
			AdsHyzap = false;
			}
		
		/// FireBullet Code ------------------
       
	   if (isMobiletouchPosition && PlayerPrefs.GetInt("GameFinish") == 0)
	    {
	     // Fire input: a touch that begins inside the fire area fires and starts the reload. After
	     // the demo any such touch fires; during the demo it fires only once DemoScript.Firetouch5
	     // is set, which the zoom slider reaching 4 does further down.
	     for (int i = 0; i < Input.touchCount; i++)
	      {
		      Touch t = Input.GetTouch(i);
		      if ( MobiletouchPosition.Contains(t.position)  && t.phase == TouchPhase.Began)
				if(PlayerPrefs.GetInt("DemoFinish") == 1)
					{
						sendFireLink = true;
						vSlider.value =0;
						reloadCannon = true;									
				}
			else 
				{
						if(DemoScript.Firetouch5 == true)
						{
							DemoScript.Firetouch5 = true;
							DemoScript.Scrolltouch4 = false;
							sendFireLink = true;
							vSlider.value =0;
							reloadCannon = true;
						}
				}
			}					
		
		}
	
		// Reload: blocks fire touches and fills the slider by 0.43 per second; at 0.93 it snaps to
		// 1 and enables firing again, so a reload takes about 0.93 / 0.43 ≈ 2.16 s of scaled time.
		if(reloadCannon == true ) 
		{  
			isMobiletouchPosition = false;
			reloadTime = false;
			if(vSlider.value < 1)
			{
				vSlider.value +=0.43f * Time.deltaTime;
				if(vSlider.value >= 0.93)
				{
				vSlider.value = 1;
				reloadCannon = false;
				isMobiletouchPosition = true;
				}			
				
			}			
		}
		
		
			   //// mobile mouse for Zoom function start 
		     for (int i = 0; i < Input.touchCount; i++)
		      {
		      	Touch t = Input.GetTouch(i);
		      	Vector3 guiPosition = t.position;
		      	// Flips touch y into GUI space (origin top-left), which is the space
		      	// MobileTouchPosition is laid out in, like the GUI-drawn zoom icon.
		      	guiPosition.y = Screen.height - guiPosition.y; 
				
		      	if (MobileTouchPosition.Contains(guiPosition) && PlayerPrefs.GetInt("GameFinish") == 0 && t.phase == TouchPhase.Began  )
		        { 
					if(PlayerPrefs.GetInt("DemoFinish") == 1)
					{  
					sendZoomLink = true;
					}
		        	else
					{	
						// In the demo, zoom works only at the zoom step, and using it moves the
						// demo on to the auto step.
						if(DemoScript.Zoomtouch2 == true && DemoScript.Autotouch3 == false)
						{
							sendZoomLink = true;
							DemoScript.Zoomtouch2 = false;
							DemoScript.Autotouch3 = true;
						}
					}
		        }
		      }

      //// mobile mouse for Zoom function end 
		
		if(sendZoomLink == true || Gun_Camera_CS.Camera_Flag == true )
		{
			// While zoomed and playing, the zoom overlay shows and the slider is read; only exact
			// values 1 to 4 change checkValue, and any other value keeps the previous one.
			if (PlayerCollision.playerhealth > 0 && gameFailed==false && ButtonClick.isPause == false)
			{
			
				zoomImage.SetActive (true);
				if(PlayerPrefs.GetInt("DemoFinish") == 1)
				{
					zoomScroll.SetActive (true);
				}
				else 
				{
					if(DemoScript.Scrolltouch4 == true)
						{
						zoomScroll.SetActive (true);
						Invoke("ScrollCalled",2f);
						}
				}
			zScroll=zoomScroll.GetComponent<Slider>();
			if(zScroll.value == 1) {
					checkValue=1;					
			}
			if(zScroll.value == 2) {
				checkValue=2;
				
			}
			if(zScroll.value == 3) {
				checkValue=3;
				
			}
			// Reaching zoom 4 moves the demo on to its fire step.
			if(zScroll.value == 4) {
				checkValue=4;
						
				/// show fire button after zoom camera 
				DemoScript.Firetouch5 = true;
				DemoScript.Scrolltouch4 = false;////
				}
			}
		} else if(sendZoomLink == false &&  PlayerCollision.playerhealth > 0 && gameFailed == false && 
		ButtonClick.isPause == false ) {
			zoomScroll.SetActive (false);
			zoomImage.SetActive (false);
				
		}
		
		
		// A touch in resetTouch or the G key below toggles switchBtn; turning it on picks the
		// nearest enemy once.
		for (int i = 0; i < Input.touchCount; i++)
		      {
		      	Touch t = Input.GetTouch(i);
		 		if (resetTouch.Contains(t.position) && t.phase == TouchPhase.Began ) {

			
				if (switchBtn == false) {
						///
						findClosest();
						switchBtn = true;
					} else if (switchBtn == true) {
						switchBtn = false;
					}
		      		}
		      	}

		if (Input.GetKeyDown ("g")) 
		{

					if (switchBtn == false) 
						{
						findClosest ();
						switchBtn = true;
						} 
					else if (switchBtn == true) 
						{
						switchBtn = false;
						}
			}
	}
	void ScrollCalled()
	{
	}
	void ZoomCalled()
	{
	}
////////////////
		void GameOver ()
		{
		
		// Mission end: unless the gun camera is active the tanks are hidden. The complete dialog
		// is shown and gameFailed is set, which freezes play and fills the reward texts in Update.
		if(Gun_Camera_CS.Camera_Flag == false)
			{
			player.gameObject.SetActive(false);
			player2.gameObject.SetActive(false);
			player3.gameObject.SetActive(false);
			player4.gameObject.SetActive(false);
			player5.gameObject.SetActive(false);
			player6.gameObject.SetActive(false);
			player7.gameObject.SetActive(false);
			}
		missioncomplete.gameObject.SetActive(true);
		gameFailed=true;
		if (AdsLead == false) {
			// AdsLead limits this to one ad per scene, and the static alternateCounter alternates
			// across plays: at 0 it shows Applovin and becomes 1, so the next finish uses the
			// Unity and AdMob call.
			if(alternateCounter % 2 == 0)
				{
				AdsManager.Instance.ShowApplovin();
				alternateCounter++;
				}
			else 
				{
				AdsManager.Instance.ShowUnityaddAndAdmob();
				alternateCounter++;
				}
			
			AdsLead = true;
		}
	}
	
	////
		void PlayerDeactive()
		{
		// Runs 1.5 s after death; it is skipped while the gun camera is active.
		if(Gun_Camera_CS.Camera_Flag == false)
			{
			player.gameObject.SetActive(false);
			player2.gameObject.SetActive(false);
			player3.gameObject.SetActive(false);
			player4.gameObject.SetActive(false);
			player5.gameObject.SetActive(false);
			player6.gameObject.SetActive(false);
			player7.gameObject.SetActive(false);
			}
		}
	////
		void over()
		{
		// Runs 2 s after death; from then on Update shows MissionFailed and freezes play.
		game_helath_Ovr=true;
		}
		
		//Closest Enemy Find also Switch Between Two Enemy
	void findClosest() {

	// Picks the enemy-tagged object nearest the PlayerP-tagged object by comparing squared
	// distances, which keeps the order without a square root. For example, offsets (3,0,4) and
	// (6,0,0) give 25 and 36, so the first wins. closestLink follows each new nearest, and with no
	// enemies it keeps its old value.
	if (player.gameObject || player2.gameObject) {
			GameObject playerP = GameObject.FindGameObjectWithTag("PlayerP");
			GameObject[] gos;
			gos = GameObject.FindGameObjectsWithTag("enemy");
			closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = playerP.transform.position;
			
			foreach (GameObject go in gos) {
	
				Vector3 diff = go.transform.position - position;
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance) {
					closest = go;
					distance = curDistance;
					closestLink=closest;
				}
				
				
			}
		}
	}
	///// mediation during gameplay
	IEnumerator mediation()
	{
		// Each WaitForSeconds(0) resumes no sooner than the next frame, so the ad call comes after
		// about 30 frames.
		int counter = 30;
		while(true)
		{
			counter--;
			yield return new WaitForSeconds(0f);
			
			if(counter <= 0)
				break;
		}
		
		// Load interst ads here
		AdsManager.Instance.ShowUnityaddAndHeyzapp();
	}
	
		
	////
	     IEnumerator callBanner()
		{
			// Waits about 20 frames the same way, then ends without further effect.
			int counter = 20;
			while(true)
			{
				counter--;
				
				yield return new WaitForSeconds(0f);
				
				if(counter <= 0)
					break;
			}
			
		}

	
	/// <summary>
	/// Show half of the banner pair; it runs once until hBanner re-arms it.
	/// </summary>
	void sBanner(){
		if(addBanner){
		addBannerH = true;
		addBanner = false;	
		StartCoroutine("callBanner");
		
		print("show banner");
		}
	}
	void hBanner(){
		if(addBannerH){
		addBanner = true;
		addBannerH = false;
		print("hide banner");
		}
	}

	/// <summary>
	/// Starts the mediation coroutine once; addmobH re-arms it on frames while the player is alive.
	/// </summary>
	void addmob (){
		if(addmobInt){
		addmobIntH = true;
		addmobInt = false;
		print("show adb inter before");
		StartCoroutine("mediation");
		print("show adb inter after");
		}
		
	}

	void addmobH (){
		if(addmobIntH){
			addmobInt = true;
			addmobIntH = false;
			print("hide inter");
			}
		
	}
	/// <summary>
	/// Starts mediation once; leadH re-arms it on each frame the mission has not ended.
	/// </summary>
	void lead (){
		if(leadBold){
			leadBoldH = true;
			leadBold = false;
		print("show leadbolt");
		StartCoroutine("mediation");
						
		print("show leadbolt after");
		}
	}

	void leadH (){
		if(leadBoldH){
			leadBold = true;
			leadBoldH = false;
			print("hide leadbolt");
			}
	}
	/// <summary>
	/// Requests the Unity/Heyzap ad once; heyzpH, called on every running frame, re-arms it for the
	/// next pause.
	/// </summary>
	void heyzp(){
		if(heyZap){
			heyZapH = true;
			heyZap = false;
			print("hey zap before call");
			AdsManager.Instance.ShowUnityaddAndHeyzapp();
			print("hey zap true");
			}
	}

	void heyzpH(){
		if(heyZapH){
			heyZap = true;
			heyZapH = false;
			print("heyzap hide");
			}
	}
}
