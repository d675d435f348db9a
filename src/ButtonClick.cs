/*
 * Handles the tank menu's button callbacks: tank selection, shop purchase, mission and level
 * loading, settings, sound, pause and quit. Each tank-selection method shows the matching spec
 * panel, shop model and text panel. It also stores a tank index in the ActivePlayer pref and uses
 * the saved per-tank status to show either the mission button or the purchase and price buttons.
 * purchase later reads that index back to charge the HighCash pref. Mission and level methods show
 * the loading screen and an interstitial ad, then start an async scene load two seconds later
 * through Invoke. Update copies that load's progress onto the slider and percentage text, while
 * menu state lives in static flags on MenuManager and control_Manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick : MonoBehaviour {
	
	/// <summary>
	/// Set by pauseFunction and Resume and cleared in Start; being static, it is shared by every
	/// instance and keeps its value across scene loads within one run.
	/// </summary>
	public static bool isPause;
	/// <summary>
	/// Spec panels, one per tank button; each selection method turns them all off except at most
	/// one.
	/// </summary>
	public GameObject SpecTank1;
	public GameObject SpecTank2;
	public GameObject SpecTank3;
	public GameObject SpecTank4;
	public GameObject SpecTank5;
	public GameObject SpecTank6;
	public GameObject SpecTank7;

	/// <summary>
	/// The shop model numbering has no 5; the TankN methods show ShopTankN for the numbers that
	/// exist.
	/// </summary>
	public GameObject ShopTank1;
	public GameObject ShopTank2;
	public GameObject ShopTank3;
	public GameObject ShopTank4;
	public GameObject ShopTank6;
	public GameObject ShopTank7;
	public GameObject ShopTank8;

	public GameObject settinGButton;
	public GameObject priceButton;
	public GameObject missionButton;
	public GameObject purchaseButton;
	/// <summary>
	/// Message shown for one second when purchase finds too little cash; falseText hides it again.
	/// </summary>
	public GameObject PurchaseTan1Text2;
	/// <summary>
	/// Text panels shown one at a time alongside the selected tank's shop model.
	/// </summary>
	public GameObject ShopTan1Text1;
	public GameObject ShopTan1Text2;
	public GameObject ShopTan1Text3;
	public GameObject ShopTan1Text4;
	public GameObject ShopTan1Text5;
	public GameObject ShopTan1Text6;
	public GameObject ShopTan1Text7;
	/// <summary>
	/// Null until one of the load methods starts a scene load; Update only polls progress once it
	/// is set.
	/// </summary>
	AsyncOperation async;
	public Text LoadText;
	public GameObject LoadImage;
	public GameObject LoadingBar;
	
	
	/// <summary>
	/// Mission list panel, hidden as soon as any mission starts loading.
	/// </summary>
	public GameObject MissionMenu;
	public GameObject loadText;
	public Slider loadSlider;
	public Text loading;
	/// <summary>
	/// Objective text pairs, all disabled in Start; each MissionNStart enables only its own pair on
	/// the loading screen.
	/// </summary>
	public Text mission1Objective;
	public Text mission1Objective1;
	public Text mission2Objective;
	public Text mission2Objective1;
	public Text mission3Objective;
	public Text mission3Objective1;
	public Text mission4Objective;
	public Text mission4Objective1;
	public Text mission5Objective;
	public Text mission5Objective1;
	public Text mission6Objective;
	public Text mission6Objective1;


	/// <summary>
	/// Static, so it persists across scenes; Start resets it to false each time this component
	/// starts.
	/// </summary>
	public static bool IsEnter=false;

	/// <summary>
	/// Static copy of the HighCash pref, refreshed from prefs at the start of every purchase call.
	/// </summary>
	public static int totalCash;
	/// <summary>
	/// Filled from the ActivePlayer pref inside purchase and used to pick the price and status key.
	/// </summary>
	int ActivePlayerNumber;
	/// <summary>
	/// Prices indexed by the ActivePlayer value 1 to 6; index 0 (Tank1) has no price, so purchase
	/// never charges for it. Example: Tank2 stores 1, so buying it costs player1Cash, 7000.
	/// </summary>
	int player1Cash = 7000;
	int player2Cash=25000;
	int player3Cash=40000;
	int player4Cash=150000;
	int player5Cash=300000;
	int player6Cash=500000;

	
	/// <summary>
	/// Static and only cleared by Start, so ActivePlayer is reset to 0 on the first Start of a run
	/// and never again, even after Restart or Menu reload scenes.
	/// </summary>
	public static bool setOnceplayer=true;
	
	/// <summary>
	/// Resets the screen to tank 1 selected: every objective text and the loading label hidden,
	/// only the first spec panel and shop model shown, and the mission button offered instead of
	/// purchase.
	/// </summary>
	void Start () {

		IsEnter = false;

		//Tank1 specification while start the mpre;
		mission3Objective.enabled = false;
		mission3Objective1.enabled = false;
		mission2Objective.enabled = false;
		mission2Objective1.enabled = false;
		mission1Objective.enabled = false;
		mission1Objective1.enabled = false;
		mission4Objective.enabled = false;
		mission4Objective1.enabled = false;
		mission5Objective.enabled = false;
		mission5Objective1.enabled = false;
		mission6Objective.enabled = false;
		mission6Objective1.enabled = false;
		loading.enabled = false;
		settinGButton.gameObject.SetActive (false);
		SpecTank1.gameObject.SetActive (true);
		SpecTank2.gameObject.SetActive (false);
		SpecTank3.gameObject.SetActive (false);
		SpecTank4.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (false);
		SpecTank7.gameObject.SetActive (false);
		
		missionButton.gameObject.SetActive (true);
		priceButton.gameObject.SetActive (false);
		purchaseButton.gameObject.SetActive (false);
		isPause = false;
		// Writes 0 to EnterShop on every start; Enter and BackButton2 write 1 and the mission and
		// back buttons write 0.
		PlayerPrefs.SetInt ("EnterShop", 0);

		//Tank 1 speification while open in shoping screen;
		PurchaseTan1Text2.gameObject.SetActive (false);
		ShopTan1Text1.SetActive (true);
		ShopTan1Text2.gameObject.SetActive (false);
		ShopTan1Text3.gameObject.SetActive (false);
		ShopTan1Text4.gameObject.SetActive (false);
		ShopTan1Text5.gameObject.SetActive (false);
		ShopTan1Text6.gameObject.SetActive (false);
		ShopTan1Text7.gameObject.SetActive (false);
		ShopTank1.gameObject.SetActive (true);
		ShopTank2.gameObject.SetActive (false);
		ShopTank3.gameObject.SetActive (false);
		ShopTank4.gameObject.SetActive (false);
		ShopTank6.gameObject.SetActive (false);
		ShopTank7.gameObject.SetActive (false);
		ShopTank8.gameObject.SetActive (false);
		// Runs only on the first Start in a run, so a tank chosen earlier survives later scene
		// reloads.
		if(setOnceplayer)
		{
			PlayerPrefs.SetInt("ActivePlayer",0);
			setOnceplayer=false;
		}
		
	}

	


	/// <summary>
	/// Polls the pending async load each frame so the bar and text track it without a coroutine.
	/// </summary>
	void Update () 
	{
		if (async != null) 
		{
			// progress runs from 0 to 1, so the slider is assumed to use the same range.
			loadSlider.value=async.progress;
			// The cast truncates: progress 0.456 gives 45.6, shown as "45%".
			int progressPercent=(int)(loadSlider.value*100);
			LoadText.text=""+progressPercent+"%";
		}
				
	}



	/*Player selection function which activate the player specification;
	 * */
	public void Tank1 ()
	{
		// Index 0 has no status key and no price, so this tank always gets the mission button and
		// never the purchase buttons.
		PlayerPrefs.SetInt("ActivePlayer",0);
		SpecTank1.gameObject.SetActive (true);
		SpecTank2.gameObject.SetActive (false);
		SpecTank3.gameObject.SetActive (false);
		SpecTank4.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (false);
		SpecTank7.gameObject.SetActive (false);
		ShopTan1Text1.SetActive (true);
		ShopTan1Text2.gameObject.SetActive (false);
		ShopTan1Text3.gameObject.SetActive (false);
		ShopTan1Text4.gameObject.SetActive (false);
		ShopTan1Text5.gameObject.SetActive (false);
		ShopTan1Text6.gameObject.SetActive (false);
		ShopTan1Text7.gameObject.SetActive (false);
		priceButton.gameObject.SetActive (false);
		purchaseButton.gameObject.SetActive (false);
		missionButton.gameObject.SetActive (true);
		
		
		ShopTank1.gameObject.SetActive (true);
		ShopTank2.gameObject.SetActive (false);
		ShopTank3.gameObject.SetActive (false);
		ShopTank4.gameObject.SetActive (false);
		ShopTank6.gameObject.SetActive (false);
		ShopTank7.gameObject.SetActive (false);
		ShopTank8.gameObject.SetActive (false);
	}
	public void Tank2()
	{
		// Stores index 1 so a later purchase call charges player1Cash (7000) and writes
		// activePlayer1Status.
		PlayerPrefs.SetInt("ActivePlayer",1);
		SpecTank1.gameObject.SetActive (false);
		SpecTank2.gameObject.SetActive (true);
		SpecTank3.gameObject.SetActive (false);
		SpecTank4.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (false);
		SpecTank7.gameObject.SetActive (false);
		// PlayerPrefs.GetInt returns 0 for a missing key, so a tank never bought falls to the
		// else-if branch. A stored value other than 0 or 1 matches neither, leaving the three
		// buttons as they were.
		if (PlayerPrefs.GetInt("activePlayer1Status") == 1)
		{
			missionButton.gameObject.SetActive (true);
			purchaseButton.gameObject.SetActive (false);
			priceButton.gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt("activePlayer1Status") == 0)
		{
			missionButton.gameObject.SetActive (false);
			purchaseButton.gameObject.SetActive (true);
			priceButton.gameObject.SetActive (true);
		}
		

		ShopTan1Text1.SetActive (false);
		ShopTan1Text2.gameObject.SetActive (true);
		ShopTan1Text3.gameObject.SetActive (false);
		ShopTan1Text4.gameObject.SetActive (false);
		ShopTan1Text5.gameObject.SetActive (false);
		ShopTan1Text6.gameObject.SetActive (false);
		ShopTan1Text7.gameObject.SetActive (false);
		
		ShopTank1.gameObject.SetActive (false);
		ShopTank2.gameObject.SetActive (true);
		ShopTank3.gameObject.SetActive (false);
		ShopTank4.gameObject.SetActive (false);
		ShopTank6.gameObject.SetActive (false);
		ShopTank7.gameObject.SetActive (false);
		ShopTank8.gameObject.SetActive (false);
	}
	public void Tank3()
	{
		// Same pattern as Tank2 with index 2: status key activePlayer2Status, price player2Cash
		// (25000).
		PlayerPrefs.SetInt("ActivePlayer",2);
		SpecTank1.gameObject.SetActive (false);
		SpecTank2.gameObject.SetActive (false);
		SpecTank3.gameObject.SetActive (true);
		SpecTank4.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (false);
		SpecTank7.gameObject.SetActive (false);
		if (PlayerPrefs.GetInt("activePlayer2Status") == 1)
		{
			missionButton.gameObject.SetActive (true);
			purchaseButton.gameObject.SetActive (false);
			priceButton.gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt("activePlayer2Status") == 0)
		{
			missionButton.gameObject.SetActive (false);
			purchaseButton.gameObject.SetActive (true);
			priceButton.gameObject.SetActive (true);
		}
		

		ShopTan1Text1.SetActive (false);
		ShopTan1Text2.gameObject.SetActive (false);
		ShopTan1Text3.gameObject.SetActive (true);
		ShopTan1Text4.gameObject.SetActive (false);
		ShopTan1Text5.gameObject.SetActive (false);
		ShopTan1Text6.gameObject.SetActive (false);
		ShopTan1Text7.gameObject.SetActive (false);
		
		ShopTank1.gameObject.SetActive (false);
		ShopTank2.gameObject.SetActive (false);
		ShopTank3.gameObject.SetActive (true);
		ShopTank4.gameObject.SetActive (false);
		ShopTank6.gameObject.SetActive (false);
		ShopTank7.gameObject.SetActive (false);
		ShopTank8.gameObject.SetActive (false);
	}
	public void Tank4()
	{
		// Index 3: status key activePlayer3Status, price player3Cash (40000).
		PlayerPrefs.SetInt("ActivePlayer",3);
		SpecTank1.gameObject.SetActive (false);
		SpecTank2.gameObject.SetActive (false);
		SpecTank3.gameObject.SetActive (false);
		SpecTank4.gameObject.SetActive (true);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (false);
		SpecTank7.gameObject.SetActive (false);
		if (PlayerPrefs.GetInt("activePlayer3Status") == 1)
		{
			missionButton.gameObject.SetActive (true);
			purchaseButton.gameObject.SetActive (false);
			priceButton.gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt("activePlayer3Status") == 0)
		{
			missionButton.gameObject.SetActive (false);
			purchaseButton.gameObject.SetActive (true);
			priceButton.gameObject.SetActive (true);
		}
		

		ShopTan1Text1.SetActive (false);
		ShopTan1Text2.gameObject.SetActive (false);
		ShopTan1Text3.gameObject.SetActive (false);
		ShopTan1Text4.gameObject.SetActive (true);
		ShopTan1Text5.gameObject.SetActive (false);
		ShopTan1Text6.gameObject.SetActive (false);
		ShopTan1Text7.gameObject.SetActive (false);
		
		ShopTank1.gameObject.SetActive (false);
		ShopTank2.gameObject.SetActive (false);
		ShopTank3.gameObject.SetActive (false);
		ShopTank4.gameObject.SetActive (true);
		ShopTank6.gameObject.SetActive (false);
		ShopTank7.gameObject.SetActive (false);
		ShopTank8.gameObject.SetActive (false);
	}
	public void Tank5()
	{
		SpecTank1.gameObject.SetActive (false);
		SpecTank2.gameObject.SetActive (false);
		SpecTank3.gameObject.SetActive (false);
		SpecTank4.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (false);
		SpecTank7.gameObject.SetActive (false);
		missionButton.gameObject.SetActive (false);
		priceButton.gameObject.SetActive (true);
		purchaseButton.gameObject.SetActive (true);
		ShopTan1Text1.SetActive (false);
		ShopTan1Text2.gameObject.SetActive (false);
		ShopTan1Text3.gameObject.SetActive (false);
		ShopTan1Text4.gameObject.SetActive (false);
		ShopTan1Text5.gameObject.SetActive (true);
		ShopTan1Text6.gameObject.SetActive (false);
		ShopTan1Text7.gameObject.SetActive (false);
		
		ShopTank1.gameObject.SetActive (false);
		ShopTank2.gameObject.SetActive (false);
		ShopTank3.gameObject.SetActive (false);
		ShopTank4.gameObject.SetActive (false);
		ShopTank6.gameObject.SetActive (false);
		ShopTank7.gameObject.SetActive (false);
		ShopTank8.gameObject.SetActive (false);
	}
	public void Tank6()
	{
		// Index 4: status key activePlayer4Status, price player4Cash (150000).
		PlayerPrefs.SetInt("ActivePlayer",4);
		SpecTank1.gameObject.SetActive (false);
		SpecTank2.gameObject.SetActive (false);
		SpecTank3.gameObject.SetActive (false);
		SpecTank4.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (true);
		SpecTank7.gameObject.SetActive (false);
		if (PlayerPrefs.GetInt("activePlayer4Status") == 1)
		{
			missionButton.gameObject.SetActive (true);
			purchaseButton.gameObject.SetActive (false);
			priceButton.gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt("activePlayer4Status") == 0)
		{
			missionButton.gameObject.SetActive (false);
			purchaseButton.gameObject.SetActive (true);
			priceButton.gameObject.SetActive (true);
		}
		

		ShopTan1Text1.SetActive (false);
		ShopTan1Text2.gameObject.SetActive (false);
		ShopTan1Text3.gameObject.SetActive (false);
		ShopTan1Text4.gameObject.SetActive (false);
		ShopTan1Text5.gameObject.SetActive (false);
		ShopTan1Text6.gameObject.SetActive (true);
		ShopTan1Text7.gameObject.SetActive (false);
		
		ShopTank1.gameObject.SetActive (false);
		ShopTank2.gameObject.SetActive (false);
		ShopTank3.gameObject.SetActive (false);
		ShopTank4.gameObject.SetActive (false);
		ShopTank6.gameObject.SetActive (true);
		ShopTank7.gameObject.SetActive (false);
		ShopTank8.gameObject.SetActive (false);
	}
	public void Tank7()
	{
		// Index 5: status key activePlayer5Status, price player5Cash (300000).
		PlayerPrefs.SetInt("ActivePlayer",5);
		SpecTank1.gameObject.SetActive (false);
		SpecTank2.gameObject.SetActive (false);
		SpecTank3.gameObject.SetActive (false);
		SpecTank4.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (false);
		SpecTank7.gameObject.SetActive (true);
		if (PlayerPrefs.GetInt("activePlayer5Status") == 1)
		{
			missionButton.gameObject.SetActive (true);
			purchaseButton.gameObject.SetActive (false);
			priceButton.gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt("activePlayer5Status") == 0)
		{
			missionButton.gameObject.SetActive (false);
			purchaseButton.gameObject.SetActive (true);
			priceButton.gameObject.SetActive (true);
		}
		

		ShopTan1Text1.SetActive (false);
		ShopTan1Text2.gameObject.SetActive (false);
		ShopTan1Text3.gameObject.SetActive (false);
		ShopTan1Text4.gameObject.SetActive (false);
		ShopTan1Text5.gameObject.SetActive (false);
		ShopTan1Text6.gameObject.SetActive (false);
		ShopTan1Text7.gameObject.SetActive (true);
		
		ShopTank1.gameObject.SetActive (false);
		ShopTank2.gameObject.SetActive (false);
		ShopTank3.gameObject.SetActive (false);
		ShopTank4.gameObject.SetActive (false);
		ShopTank6.gameObject.SetActive (false);
		ShopTank7.gameObject.SetActive (true);
		ShopTank8.gameObject.SetActive (false);
	}
	public void Tank8()
	{
		// Index 6: status key activePlayer6Status, price player6Cash (500000).
		PlayerPrefs.SetInt("ActivePlayer",6);
		SpecTank1.gameObject.SetActive (false);
		SpecTank2.gameObject.SetActive (false);
		SpecTank3.gameObject.SetActive (false);
		SpecTank4.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (false);
		SpecTank6.gameObject.SetActive (false);
		SpecTank7.gameObject.SetActive (false);
		SpecTank5.gameObject.SetActive (true);
		
		if (PlayerPrefs.GetInt("activePlayer6Status") == 1)
		{
			
			missionButton.gameObject.SetActive (true);
			purchaseButton.gameObject.SetActive (false);
			priceButton.gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt("activePlayer6Status") == 0)
		{
			missionButton.gameObject.SetActive (false);
			purchaseButton.gameObject.SetActive (true);
			priceButton.gameObject.SetActive (true);
		}
		

		ShopTan1Text1.SetActive (false);
		ShopTan1Text2.gameObject.SetActive (false);
		ShopTan1Text3.gameObject.SetActive (false);
		ShopTan1Text4.gameObject.SetActive (false);
		ShopTan1Text5.gameObject.SetActive (true);
		ShopTan1Text6.gameObject.SetActive (false);
		ShopTan1Text7.gameObject.SetActive (false);
		
		ShopTank1.gameObject.SetActive (false);
		ShopTank2.gameObject.SetActive (false);
		ShopTank3.gameObject.SetActive (false);
		ShopTank4.gameObject.SetActive (false);
		ShopTank6.gameObject.SetActive (false);
		ShopTank7.gameObject.SetActive (false);
		ShopTank8.gameObject.SetActive (true);
	}
	
/*Restart Function which reload the level
 * */
	public void Restart()
	{
		// Reloads the current scene by its build index; static fields such as setOnceplayer and
		// isPause keep their values.
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/*Setting Button function*/
	public void Setting()
	{
		// Raises the shared settings flag that Enter, more and share check before acting.
		MenuManager.IsSetting = true;
		settinGButton.gameObject.SetActive (true);
		
	}
	/*Off function*/
	public void SounOff()
	{
		// A stored 1 means muted. AudioListener.volume is global, so this silences all audio, and
		// the music methods write the same volume.
		PlayerPrefs.SetInt ("sound", 1);
		AudioListener.volume = 0;
	}
	/*Soundon function*/
	public void SoundOn()
	{
		PlayerPrefs.SetInt ("sound", 0);
		AudioListener.volume = 1;
	}
	/*MusicOn*/
	public void MusicOn()
	{
		// Also sets the global listener volume, so turning music on restores sound too, whatever
		// the sound pref says.
		PlayerPrefs.SetInt ("music", 0);
		AudioListener.volume = 1;
	}
	/*MusicOff*/
	public void MusicOff()
	{
		PlayerPrefs.SetInt ("music", 1);
		AudioListener.volume = 0;
	}
	
	/*Purchase Function*/
	public void purchase()
	{
		// Cash and the selected index are read from prefs on every call, so changes written
		// elsewhere are picked up.
		totalCash= PlayerPrefs.GetInt ("HighCash");
		ActivePlayerNumber= PlayerPrefs.GetInt ("ActivePlayer");
		// The six ifs test a single value, so at most one runs; index 0 matches none and the call
		// does nothing.
		if (ActivePlayerNumber == 1)
		{
			// Example: HighCash 30000 with index 2 passes 30000 >= 25000, leaving 5000 saved and
			// activePlayer2Status set to 1.
			if (totalCash >= player1Cash)
			{
				totalCash =totalCash-player1Cash;
				PlayerPrefs.SetInt("HighCash",totalCash);
				PlayerPrefs.SetInt("activePlayer1Status",1);
				// Swapping the buttons here shows the purchased tank as playable without waiting
				// for the next selection.
				purchaseButton.SetActive(false);
				missionButton.SetActive(true);
				
			}
			else
			{
				// On too little cash, the status is written back as 0 and the warning is shown.
				// Invoke calls falseText by name after one second, so renaming that method
				// silently stops the warning from hiding.
				PlayerPrefs.SetInt("activePlayer1Status",0);
				PurchaseTan1Text2.gameObject.SetActive(true);
				Invoke("falseText",1);
			}
		}
		
		
		
		if (ActivePlayerNumber == 2)
		{
			if (totalCash >= player2Cash)
			{
				totalCash =totalCash-player2Cash;
				PlayerPrefs.SetInt("HighCash",totalCash);
				PlayerPrefs.SetInt("activePlayer2Status",1);
				purchaseButton.SetActive(false);
				missionButton.SetActive(true);
				
			}
			else
			{
				PlayerPrefs.SetInt("activePlayer2Status",0);
				PurchaseTan1Text2.gameObject.SetActive(true);
				Invoke("falseText",1);
			}
		}
		if (ActivePlayerNumber == 3)
		{
			if (totalCash >= player3Cash)
			{
				totalCash =totalCash-player3Cash;
				PlayerPrefs.SetInt("HighCash",totalCash);
				PlayerPrefs.SetInt("activePlayer3Status",1);
				purchaseButton.SetActive(false);
				missionButton.SetActive(true);
				
			}
			else
			{
				PlayerPrefs.SetInt("activePlayer3Status",0);
				PurchaseTan1Text2.gameObject.SetActive(true);
				Invoke("falseText",1);
			}
		}
		
		if (ActivePlayerNumber == 4)
		{
			if (totalCash >= player4Cash)
			{
				totalCash =totalCash-player4Cash;
				PlayerPrefs.SetInt("HighCash",totalCash);
				PlayerPrefs.SetInt("activePlayer4Status",1);
				purchaseButton.SetActive(false);
				missionButton.SetActive(true);
				
			}
			else
			{
				PlayerPrefs.SetInt("activePlayer4Status",0);
				PurchaseTan1Text2.gameObject.SetActive(true);
				Invoke("falseText",1);
			}
		}
		if (ActivePlayerNumber == 5)
		{
			if (totalCash >= player5Cash)
			{
				totalCash =totalCash-player5Cash;
				PlayerPrefs.SetInt("HighCash",totalCash);
				PlayerPrefs.SetInt("activePlayer5Status",1);
				purchaseButton.SetActive(false);
				missionButton.SetActive(true);
				
			}
			else
			{
				PlayerPrefs.SetInt("activePlayer5Status",0);
				PurchaseTan1Text2.gameObject.SetActive(true);
				Invoke("falseText",1);
			}
		}
		if (ActivePlayerNumber == 6)
		{
			if (totalCash >= player6Cash)
			{
				totalCash =totalCash-player6Cash;
				PlayerPrefs.SetInt("HighCash",totalCash);
				PlayerPrefs.SetInt("activePlayer6Status",1);
				purchaseButton.SetActive(false);
				missionButton.SetActive(true);
				
			}
			else
			{
				PlayerPrefs.SetInt("activePlayer6Status",0);
				PurchaseTan1Text2.gameObject.SetActive(true);
				Invoke("falseText",1);
			}
		}
		
	}
	/// <summary>
	/// Timer target for purchase; it only hides the warning text.
	/// </summary>
	void falseText()
	{
		
		PurchaseTan1Text2.gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Shows the loading screen, objectives and ad at once and defers the load by two seconds
	/// through the name-based Invoke. Calling it twice within that window starts two loads.
	/// </summary>
	public void Mission1Start()
	{
		Invoke ("mission1", 2);
		LoadImage.SetActive (true);
		// Tells MenuManager through its static flag that no quit is in progress while the mission
		// loads.
		MenuManager.isQuit = false;
		LoadingBar.SetActive (true);
		MissionMenu.SetActive (false);
		
		mission1Objective1.enabled = true;
		mission1Objective.enabled = true;
		loading.enabled = true;
		// Goes through the AdsManager singleton, so an instance must already exist when the button
		// is pressed.
		AdsManager.Instance.ShowInterstitial ();
	}
	
	public void Mission2Start()
	{
		// Same sequence as Mission1Start, loading scene index 3 through mission2.
		Invoke ("mission2", 2);
		LoadImage.SetActive (true);
		MenuManager.isQuit = false;
		LoadingBar.SetActive (true);
		MissionMenu.SetActive (false);
		mission2Objective.enabled = true;
		mission2Objective1.enabled = true;
		loading.enabled = true;
		AdsManager.Instance.ShowInterstitial ();
	}
	
	
	public void Mission3Start()
	{
		
		// Loads scene index 4 through mission3 after the two-second delay.
		Invoke ("mission3", 2);
		LoadImage.SetActive (true);
		LoadingBar.SetActive (true);
		MenuManager.isQuit = false;
		mission3Objective.enabled = true;
		mission3Objective1.enabled = true;
		MissionMenu.SetActive (false);
		loading.enabled = true;
		AdsManager.Instance.ShowInterstitial ();
	}
	
	public void Mission4Start()
	{
		// Loads scene index 5 through mission4 after the two-second delay.
		Invoke ("mission4", 2);
		LoadImage.SetActive (true);
		LoadingBar.SetActive (true);
		MenuManager.isQuit = false;
		MissionMenu.SetActive (false);
		loading.enabled = true;
		mission4Objective.enabled = true;
		mission4Objective1.enabled = true;
		AdsManager.Instance.ShowInterstitial ();
	}
	
	public void Mission5Start()
	{
		// Loads scene index 6 through mission5 after the two-second delay.
		Invoke ("mission5", 2);
		LoadImage.SetActive (true);
		LoadingBar.SetActive (true);
		MenuManager.isQuit = false;
		MissionMenu.SetActive (false);
		loading.enabled = true;
		mission5Objective.enabled = true;
		mission5Objective1.enabled = true;
		AdsManager.Instance.ShowInterstitial ();
	}
	
	public void Mission6Start()
	{
		// Loads scene index 7 through mission6 after the two-second delay.
		Invoke ("mission6", 2);
		LoadImage.SetActive (true);
		LoadingBar.SetActive (true);
		MenuManager.isQuit = false;
		MissionMenu.SetActive (false);
		loading.enabled = true;
		mission6Objective.enabled = true;
		mission6Objective1.enabled = true;
		AdsManager.Instance.ShowInterstitial ();
	}
	
	/*Mission Buttton*/
	public void MissionButton()
	{

		// Leaves the shop state: EnterShop goes to 0 and only the mission flag stays raised among
		// the three MenuManager screens.
		PlayerPrefs.SetInt ("EnterShop", 0);
		MenuManager.isMission = true;
		
		MenuManager.isMenu = false;
		MenuManager.isShop = false;
		
	}
	
	
	/*Back Button*/
	public void BackButton()
	{
		// Returns to the main menu by clearing the shop and mission flags and raising isMenu, then
		// sets sBa on the MenuManager instance.
		MenuManager.isShop = false;
		
		MenuManager.isMission = false;
		
		PlayerPrefs.SetInt ("EnterShop", 0);
		
		MenuManager.isMenu = true;

		MenuManager.instance.sBa = true;
		
	}
	public void BackButton2()
	{
		// Returns from missions to the shop, matching the state that Enter sets.
		MenuManager.isShop = true;
		PlayerPrefs.SetInt ("EnterShop", 1);
		MenuManager.isMenu = false;
		MenuManager.isMission = false;
	}
	
	

	/*First level function*/
	public void Level_1()
	{
		// Plays the ad now and starts the scene load two seconds later in levelFirst.
		Invoke ("levelFirst", 2);
		AdsManager.Instance.ShowInterstitial ();
	}
	void levelFirst()
	{
		// Loads the same scene index (2) as mission1. Storing the operation lets Update show its
		// progress.
		async=Application.LoadLevelAsync (2);
		// Seeds the slider straight away; Update keeps it current on each later frame.
		loadSlider.value=async.progress;
	}
	
	/*SEcond Level Function*/
	public void Level_2()
	{
		// Deferred load of scene index 3 through levelsecond.
		Invoke ("levelsecond", 2);
		AdsManager.Instance.ShowInterstitial ();
	}
	/// <summary>
	/// The mission loaders map mission N to build index N + 1, so mission1 loads 2 and mission6
	/// loads 7.
	/// </summary>
	void mission1(){
		async=Application.LoadLevelAsync (2);
		loadSlider.value=async.progress;
	}
	void mission2(){
		async=Application.LoadLevelAsync (3);
		loadSlider.value=async.progress;
	}
	void mission3(){
		async=Application.LoadLevelAsync (4);
		loadSlider.value=async.progress;
	}
	void mission4(){
		async=Application.LoadLevelAsync (5);
		loadSlider.value=async.progress;
	}
	void mission5(){
		async=Application.LoadLevelAsync (6);
		loadSlider.value=async.progress;
	}
	void mission6(){
		async=Application.LoadLevelAsync (7);
		loadSlider.value=async.progress;
	}
	
	void levelsecond()
	{
		// Same scene index as mission2.
		async=Application.LoadLevelAsync (3);
		loadSlider.value=async.progress;
	}
	
	/*Level 3 function*/
	public void Level_3()
	{
	}
	
	/*PauseFunction*/
	public void pauseFunction()
	{
		// Only raises the shared static flag; time scale and audio are left unchanged here.
		isPause = true;
		
	}
	
	/*Resume Function*/
	public void Resume()
	{
		isPause = false;
		
	}
	
	/* menu Function*/
	public void Menu()
	{
		// Loads build index 1 by number, so the scene order in the build settings must keep the
		// menu there.
		Application.LoadLevel (1);
		AdsManager.Instance.ShowStartApp ();
	}
	
	public void Play()
	{
		// Switches MenuManager to the shop state without writing EnterShop, unlike Enter.
		MenuManager.isShop = true;
		MenuManager.isMenu = false;
	}
	
	public void Enter()
	{
		
		
		// Ignored while the settings panel is open, so a tap through it does not open the shop.
		if (MenuManager.IsSetting != true) {
			PlayerPrefs.SetInt("EnterShop",1);
			MenuManager.isShop = true;
			MenuManager.isMenu = false;
		
			MenuManager.instance.sBa = false;
			// Sets sBa and hBa on the MenuManager instance, so that instance must exist when this
			// runs.
			MenuManager.instance.hBa = true;
			
		}
	}
	
	public void Next()
	{
	}
	
	public void Yes()
	{
		// Application.Quit closes the player in a build but has no effect in the editor.
		Application.Quit ();
	}
	public void No()
	{
		// Only raises isMenu; other MenuManager flags are left as they were.
		MenuManager.isMenu = true;
	}

	public void Auto()
	{
		// Flips the static flag, so each press reverses the previous state for every reader of
		// control_Manager.
		control_Manager.AutoControl = !control_Manager.AutoControl;
	}
	public void Map()
	{
		// Same toggle pattern for the map flag.
		control_Manager.MapOnOff = !control_Manager.MapOnOff;
		
	}
	
	/*SettingOff*/
	public void SettingOff()
	{

		// Clears the flag that blocks Enter, more and share while settings are shown.
		MenuManager.IsSetting = false;
	}
	
	public void more()
	{
		
		if (MenuManager.IsSetting == false) {
			// Opens the store's developer page in the system handler, only when the settings panel
			// is closed.
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
		}
	}
	
	
	public void share()
	{
		
		if (MenuManager.IsSetting == false) {
			// Shares the game's store link through SocialNetworks, again only when settings are
			// closed.
			SocialNetworks.ShareURL("Clash of Tanks War - Tank Shooting War Machines 3D", "https://play.google.com/store/apps/details?id=com.example.clashoftankswar.tankshootingwar");
		}
	}
}
