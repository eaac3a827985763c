/*
 * Drives a main-menu scene built from screen-space GUI textures. On start it writes default saved
 * progress, resizes every button to the screen, and then does one of two things: it slides the
 * main menu into view, or, after a finished level, opens the upgrade page directly. Each frame,
 * Update watches for a mouse release and passes the position to clickcontrol. clickcontrol
 * hit-tests named buttons in turn, tweens page groups on or off screen, and updates the game
 * manager's page state. Money and train and level unlock flags are kept in PlayerPrefs, and
 * purchases are started as in-app billing requests. Public static fields carry the chosen train,
 * the chosen level and the level-complete flag between scenes and scripts.
 */
using UnityEngine;

public class Menu: MonoBehaviour
{
	/// <summary>
	/// Scaleguitextures walks each of these six group transforms child by child. Every child must
	/// carry a GUITexture, or reading its pixelInset there throws.
	/// </summary>
	public Transform Menugroup;
	public Transform Settingsgroup;
	public Transform Levelgroup;
	public Transform Levelsparent;
	public Transform Upgradegroup;
	public Transform Storegroup;
	
	/// <summary>
	/// Static, so it survives a scene load. When it is true at Start, the menu animation is skipped
	/// and the upgrade page opens for the next level; Start then clears the flag.
	/// </summary>
	public static bool islevelcomplete;
	/// <summary>
	/// Set true when the upgrade page is opened from level select, and false at each Start.
	/// </summary>
	public static bool inupgrade;
	public static bool inlevel;
	
	/// <summary>
	/// Train index chosen on the upgrade page. Awake resets it to 1, and the Next and Previous
	/// buttons keep it between 1 and 5.
	/// </summary>
	public static int Trainnumber;
	/// <summary>
	/// Level to play, from 1 to 10. It comes from a level button or from the finished level plus
	/// one, and Select turns it into the scene name for the loading scene.
	/// </summary>
	public static int Levelnumber;
	
	/// <summary>
	/// True while the main menu is on screen. Menuup sets it and Menudown clears it, and the Money
	/// button reads it to decide which page to hide before showing the store.
	/// </summary>
	bool ismenu;
	/// <summary>
	/// Static and set false in Start; the Money button hides the upgrade page when it is true.
	/// </summary>
	public static bool isupgrade;
	/// <summary>
	/// Records which page was hidden when the store opened ("Menudown", "Upgradedown" or
	/// "Levelsdown"), so Storehome can bring the same page back. It is emptied after each return.
	/// </summary>
	string Lastfunction;
	
	/// <summary>
	/// Found once in Start and reused, both for tweening and for showing the money total.
	/// </summary>
	GameObject Cash;

	/// <summary>
	/// Static, so it counts every Start of this component across scene loads instead of resetting.
	/// </summary>
	public static int showedtimes;
	
	/// <summary>
	/// Horizontal step offset of the level strip, held between -9 and 0 by the Levelnext and
	/// Levelprevious buttons.
	/// </summary>
	int counter;

	/// <summary>
	/// Runs before Start, so every load of this scene begins with the first train selected.
	/// </summary>
	void Awake()
	{
		Trainnumber = 1;
	}
	
		void Start()
		{	
			showedtimes++;
		audio.Play();
			// timeScale is global and keeps any value set before this scene loaded, so it is put
			// back to normal speed here.
			Time.timeScale = 1;
		
			// Defaults are written before any PlayerPrefs reads below, and buttons are sized
			// before the tweens start moving them.
			Initiateplayerpref();
			Scaleguitextures();
		
			Cash = GameObject.Find("Cash");
			// Font size follows screen width by integer division; a 1280-pixel-wide screen gives
			// 1280/35 = 36.
			Cash.guiText.fontSize = (Screen.width/35);
		
			counter = 0;
		
		if(gameConfigs.mee){
		gameConfigs.mee.runActions(gameConfigs.MENU_page);
	}
	
		// Starts with no page to return to from the store.
		Lastfunction = string.Empty;
		
			GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
			inupgrade = false;
			inlevel =false;
		
		// Stretches the background over the whole screen in pixels.
		GameObject.Find("Menubg").guiTexture.pixelInset= new Rect(0,0, Screen.width, Screen.height);
					// Normal entry: each menu item slides to its resting height with its own
					// delay, between 1.5 and 3 seconds, so the items arrive one after another.
					if(islevelcomplete == false)
				{
			iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y", 0.04, "time",0.5, "delay",2, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Title").gameObject,iTween.Hash("y", 0.75, "time",0.5, "delay",2.45, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Settings").gameObject,iTween.Hash("y", 0.04, "time",0.5, "delay",2.10, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Money").gameObject, iTween.Hash("y", 0.92, "time",0.5, "delay",3, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("y", 0.57, "time",0.5, "delay",2.5, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("RateUs").gameObject,iTween.Hash("y", 0.01, "time",0.5, "delay",2.70, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("SignIn").gameObject,iTween.Hash("y", 0.046, "time",0.5, "delay",2.3, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("NoAds").gameObject,iTween.Hash("y", 0.046, "time",0.5, "delay",2.3, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("y", 0.39, "time",0.5, "delay",2.6, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y", 0.04, "time",0.5, "delay",2.1, "easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y", 0.03, "time",0.5, "delay",1.5, "easetype","easeOutExpo"));
			iTween.MoveTo(Cash, iTween.Hash("y", 0.99, "time",0.5, "delay",2.85, "easetype","easeOutExpo"));
			ismenu=true;
			isupgrade=false;
				}
				else
				{
			// After a finished level the menu stays hidden and the upgrade page opens at once. For
			// example, finishing level 4 sets Levelnumber to 5. Clearing the flag makes the next
			// load show the normal menu again.
			Invoke("LevelComAd",0.64f);
			Upgradepage.mee.Upgradeup();
		
					Levelnumber = Leveltarget.currentlevel + 1;

					islevelcomplete = false;
				}
			// Fadein runs on both paths.
			Fadein();
		
			// Joining with the empty string turns the saved integer into its decimal text.
			Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
		}

	void Update()
	{
		// These pulsing scale tweens on the three purchase buttons are started again on every
		// frame.
		iTween.ScaleTo(GameObject.Find("UnlockAllLevels").gameObject,iTween.Hash("x", 0.03, "y", 0.03, "time", 0.2f, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("UnlockAllTrains").gameObject,iTween.Hash("x", 0.03, "y", 0.03, "time", 0.2f, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("NoAds").gameObject,iTween.Hash("x", 0.01, "y", 0.01, "time", 0.2f, "looptype", iTween.LoopType.pingPong));
	
		// Clicks are handled on release of the left button, at the release position.
		if (Input.GetMouseButtonUp(0))
			{
				clickcontrol(Input.mousePosition);
			}
		
		// Other scripts raise these flags to ask for a confirmation dialog. Clearing each flag
		// right after the dialog opens keeps one request from opening a new dialog on every frame.
		if(Levels.show_level_popup)
			{
				Debug.Log( "Native Popup1");
				MobileNativeDialog dlg = new MobileNativeDialog("Unlock All Levels", "Do you want to Unlock All Levels?");
				dlg.OnComplete += OnUnlockLevelsDialogClose;
				Levels.show_level_popup=false;
			}
		
		if(Upgradepage.show_upgrade_popup)
			{
				Debug.Log( "Native Popup2");
				MobileNativeDialog dlg = new MobileNativeDialog("Unlock All Trains", "Do you want to Unlock All Trains?");
				dlg.OnComplete += OnUnlockTrainsDialogClose;
				Upgradepage.show_upgrade_popup=false;
			}
	}
	
	void LevelComAd()
	{
	}
	
	/// <summary>
	/// Every button test below runs on each click, with no early return, so later tests see state
	/// changed by earlier ones. Objects are looked up by name on every call, and a missing one
	/// throws before the remaining tests run.
	/// </summary>
	void clickcontrol(Vector2 pos)
		{
			{
				if (GameObject.Find("Facebooks").guiTexture.HitTest(pos))
				{
					GameConfigs2015.shareNew();
				}
			
			if (GameObject.Find("Moregames").guiTexture.HitTest(pos))
				{
					GameConfigs2015.moreGames();
				}
			
			if (GameObject.Find("Setmoregames").guiTexture.HitTest(pos))
				{
					GameConfigs2015.moreGames();
				}
			
			if (GameObject.Find("Upgrademoregames").guiTexture.HitTest(pos))
				{
					GameConfigs2015.moreGames();
				}
			
			if (GameObject.Find("Levelmoregames").guiTexture.HitTest(pos))
				{
					GameConfigs2015.moreGames();
				}
			
			if (GameObject.Find("Storemoregames").guiTexture.HitTest(pos))
				{
					GameConfigs2015.moreGames();
				}
			
			
			if (GameObject.Find("Achievements").guiTexture.HitTest(pos))
				{
				}
			
			if (GameObject.Find("Leaderboard").guiTexture.HitTest(pos))
			{
			}
			
			if (GameObject.Find("SignIn").guiTexture.HitTest(pos))
			{	
			}
			
			// Runs only when no purchase request is pending and NoAdsDone is not stored as "true".
			// Setting onTimeclick then blocks the guarded purchase buttons for as long as it stays
			// true.
			if (GameObject.Find("NoAds").guiTexture.HitTest(pos) && Storepage.onTimeclick == false && PlayerPrefs.GetString(gameConfigs.NoAdsDone) != "true")
				{
					print("purchasing noads");
				GoogleIAB.purchaseProduct("com.obrono.trainsim2015.noads","payload that gets stored and returned");
					Storepage.onTimeclick = true;		
				}
			
			if (GameObject.Find("RateUs").guiTexture.HitTest(pos))
				{
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.obrono.trainsim2015&hl=en");

				}
            if  (GameObject.Find("UnlockAllLevels").guiTexture.GetScreenRect().Contains(pos) && Storepage.onTimeclick == false)
                {
                Debug.Log("unlockalllevels");
					GoogleIAB.purchaseProduct("com.obrono.trainsim2015.unlockalllevels","payload that gets stored and returned");
					Storepage.onTimeclick = true;	
				}
			
			if  (GameObject.Find("UnlockAllTrains").guiTexture.GetScreenRect().Contains(pos))
				{	
				// The all-trains purchase is offered only while at least one of trains 2 to 5 is
				// not stored as "true".
				if(PlayerPrefs.GetString(gameEnum.Train2unlocked)!="true" || PlayerPrefs.GetString(gameEnum.Train3unlocked)!="true" || PlayerPrefs.GetString(gameEnum.Train4unlocked)!="true" || PlayerPrefs.GetString(gameEnum.Train5unlocked)!="true")
				{
					if(Storepage.onTimeclick == false)
					{
						GoogleIAB.purchaseProduct("com.obrono.trainsim2015.unlockalltrains","payload that gets stored and returned");	
						Storepage.onTimeclick = true;	
					}
				}				
				}
			
			// Hides whichever page is showing, opens the store and records the hidden page in
			// Lastfunction. The first two branches both set the state to STORE, so the
			// level-selection branch fires only when neither of them ran.
			if (GameObject.Find("Money").guiTexture.GetScreenRect().Contains(pos))
				{	
				if(ismenu == true)
			{
				Menudown();		
				Storepage.mee.Storeup();
				ismenu=false;
    			Lastfunction = "Menudown";
					GameManager.Instance.currentState = PageState.STORE;
			}
			if(isupgrade == true)
			{
				Upgradepage.mee.Upgradedown();
				Storepage.mee.Storeup();
				Lastfunction = "Upgradedown";
					print("moneyu");
					GameManager.Instance.currentState = PageState.STORE;
			}
			if(GameManager.Instance.currentState == PageState.LEVEL_SELECTION)
			{
				Levels.mee.Levelsdown();
				Storepage.mee.Storeup();
				Lastfunction = "Levelsdown";
					GameManager.Instance.currentState = PageState.STORE;
			}
				}
			
			// Reverses the Money step using Lastfunction; when it is empty, only the log line
			// runs.
			if (GameObject.Find("Storehome").guiTexture.GetScreenRect().Contains(pos))
				{	
						print("moneyu"+ ismenu + Lastfunction);
			if(Lastfunction == "Upgradedown")
			{
				Upgradepage.mee.Upgradeup();
				Storepage.mee.Storedown();
				Lastfunction = string.Empty;
					GameManager.Instance.currentState = PageState.UPGRADE;
			}
			if(Lastfunction == "Menudown")
			{
				Menuup();
				Storepage.mee.Storedown();
				Lastfunction = string.Empty;
					GameManager.Instance.currentState = PageState.MAIN_MENU;
			}
			if(Lastfunction == "Levelsdown")
			{
				Levels.mee.Levelsup();
				Storepage.mee.Storedown();
				Lastfunction = string.Empty;
					GameManager.Instance.currentState = PageState.LEVEL_SELECTION;
			}
				}
			
			// Each navigation button sets the page state, then swaps one page out and another in.
			if (GameObject.Find("Settings").guiTexture.GetScreenRect().Contains(pos))
				{
					GameManager.Instance.currentState = PageState.SETTING;
				Menudown();
				Settings.mee.Settingsup();
				}
			
			if (GameObject.Find("Sethome").guiTexture.GetScreenRect().Contains(pos))
				{
				GameManager.Instance.currentState = PageState.MAIN_MENU;
				Menuup();
				Settings.mee.Settingsdown();
				}
			
			if (GameObject.Find("Play").guiTexture.GetScreenRect().Contains(pos))
				{
					GameManager.Instance.currentState = PageState.LEVEL_SELECTION;
				Menudown();
				Levels.mee.Levelsup();
				}
			
			if (GameObject.Find("Levelhome").guiTexture.GetScreenRect().Contains(pos))
				{
					GameManager.Instance.currentState = PageState.MAIN_MENU;
				Menuup();
				Levels.mee.Levelsdown();
				}
			
			// Opens the upgrade page for whatever Levelnumber already holds, such as the finished
			// level plus one.
			if (GameObject.Find("Levelplay").guiTexture.GetScreenRect().Contains(pos))
				{
					GameManager.Instance.currentState = PageState.UPGRADE;
				inupgrade = true;
				Levels.mee.Levelsdown();
				Upgradepage.mee.Upgradeup();
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				}
		
				// A button from Level1 to Level10 whose index is at most the saved LevelsUnlocked
				// opens the upgrade page for that level. With LevelsUnlocked at 3, Level3 opens
				// while Level4 starts the unlock-all-levels purchase. The first branch takes the
				// case where i equals the count, so the else branch only acts on higher indices.
				for(var i=1; i<=10; i=i+1)
				{
				if (GameObject.Find("Level"+i).guiTexture.GetScreenRect().Contains(pos) && i<=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
					{
						Debug.Log("CHK>>>>");
					Levelnumber = i;
						GameManager.Instance.currentState = PageState.UPGRADE;
					inupgrade  =true;
					Levels.mee.Levelsdown();
					Upgradepage.mee.Upgradeup();
						
						Debug.Log("Call Ad Here");
						Invoke("LevelComAd", 1.2f);
						GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
					}
				else if(GameObject.Find("Level"+i).guiTexture.GetScreenRect().Contains(pos) && i>= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
				{
					GoogleIAB.purchaseProduct("com.obrono.trainsim2015.unlockalllevels","payload that gets stored and returned");
					Storepage.onTimeclick = true;	
				}
				}
		
			// Next and Previous step the train index within 1 to 5 and refresh the engine and
			// carriages. At 5 Next does nothing, and at 1 Previous does nothing.
			if (GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos) && Trainnumber < 5)
				{
					Trainnumber = Trainnumber + 1;
					GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
					Bogiechange.mee.Changebogies();
				}
			
			if (GameObject.Find("Previous").guiTexture.GetScreenRect().Contains(pos) && Trainnumber > 1)
				{
					Trainnumber = Trainnumber - 1;
					GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
					Bogiechange.mee.Changebogies();
				}
			
			if (GameObject.Find("Upgradehome").guiTexture.HitTest(pos))
					{
					GameManager.Instance.currentState = PageState.LEVEL_SELECTION;
						Upgradepage.mee.Upgradedown();
						Levels.mee.Levelsup();
					}

			// The name of the Select texture decides the action. "Unlock" loads the loading scene
			// with a name built from Levelnumber (level 3 gives "LEVEL3"), and "Lock" starts the
			// unlock-all-trains purchase. Any other name does nothing.
			if (GameObject.Find("Select").guiTexture.GetScreenRect().Contains(pos) && GameObject.Find("Select").guiTexture.texture.name == "Unlock" )
					{
				loading.levelname = "LEVEL"+Levelnumber;
				Application.LoadLevel("Loading");
					}
				else if(GameObject.Find("Select").guiTexture.GetScreenRect().Contains(pos) && GameObject.Find("Select").guiTexture.texture.name == "Lock" )
				{
					GoogleIAB.purchaseProduct("com.obrono.trainsim2015.unlockalltrains","payload that gets stored and returned");	
					Storepage.onTimeclick = true;
				}
			
			// Each press moves counter one step toward -9 and tweens LevelsDrag to that x. The
			// tween still starts when counter is already at the limit.
			if (GameObject.Find("Levelnext").guiTexture.GetScreenRect().Contains(pos))
				{
				if(counter > -9)
					{
					counter--;
					}
				iTween.MoveTo(GameObject.Find("LevelsDrag").gameObject,iTween.Hash("x", counter , "time",0.5f, "delay",0.3, "easetype","easeOutElastic"));
				}
			
			// Mirror of Levelnext: steps counter toward 0 and tweens the strip back.
			if (GameObject.Find("Levelprevious").guiTexture.GetScreenRect().Contains(pos))
				{
				if(counter < 0)
					{
					counter++;
					}
				iTween.MoveTo(GameObject.Find("LevelsDrag").gameObject,iTween.Hash("x", counter , "time",0.5f, "delay",0.3, "easetype","easeOutElastic"));
				}
			
			// Trains 2, 3, 4 and 5 cost 25000, 50000, 75000 and 100000, and the money must be
			// strictly greater than the price. So exactly 25000 cannot buy train 2, while 30000
			// buys it and leaves 5000. A purchase stores the train as unlocked, refreshes the
			// engine view and updates the cash text.
			if(GameObject.Find("Upgradebuy").guiTexture.GetScreenRect().Contains(pos))
				{
				print("In buy" + PlayerPrefs.GetInt(gameEnum.Money) + " train 2" + PlayerPrefs.GetString(gameEnum.Train2unlocked));
					if(Trainnumber == 2 && PlayerPrefs.GetInt(gameEnum.Money) > 25000 && PlayerPrefs.GetString(gameEnum.Train2unlocked) != "true" )
					{
					print("In if");
						PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) - 25000);
						PlayerPrefs.SetString (gameEnum.Train2unlocked,"true");
						GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
						
						Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
						Debug.Log("Fourth Achievement");
					}
					
					if(Trainnumber == 3 && PlayerPrefs.GetInt(gameEnum.Money) > 50000 && PlayerPrefs.GetString(gameEnum.Train3unlocked) != "true")
					{
						PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) - 50000);
						PlayerPrefs.SetString (gameEnum.Train3unlocked,"true");
						GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
						
						Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
					}
					
					if(Trainnumber == 4 && PlayerPrefs.GetInt(gameEnum.Money) > 75000 && PlayerPrefs.GetString(gameEnum.Train4unlocked) != "true")
					{
						PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) - 75000);
						PlayerPrefs.SetString (gameEnum.Train4unlocked,"true");
						GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
						
						Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
					}
					
					if(Trainnumber == 5 && PlayerPrefs.GetInt(gameEnum.Money) > 100000 && PlayerPrefs.GetString(gameEnum.Train5unlocked) != "true")
					{
						PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) - 100000);
						PlayerPrefs.SetString (gameEnum.Train5unlocked,"true");
						GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
						
						Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
						Debug.Log("Fifth Achievement");
					}
				}
			}
		}

	/// <summary>
	/// YES starts the unlock-all-levels purchase and marks a request as pending, NO only logs, and
	/// any other result does nothing.
	/// </summary>
	void OnUnlockLevelsDialogClose(MNDialogResult result) 
		{
			// parse result
			switch(result) 
			{
		case MNDialogResult.YES:
					//code for YES
					GoogleIAB.purchaseProduct("com.obrono.trainsim2015.unlockalllevels","payload that gets stored and returned");
					Storepage.onTimeclick = true;
					Debug.Log("Yes button pressed");
					break;
				case MNDialogResult.NO:
					//code for NO
					Debug.Log("No button pressed");
					break;
				}
		}
		
		/// <summary>
		/// Same handling as the levels dialog, for the unlock-all-trains purchase.
		/// </summary>
		void OnUnlockTrainsDialogClose(MNDialogResult result) 
		{
			// parse result
			switch(result) 
			{
		case MNDialogResult.YES:
					//code for YES
					GoogleIAB.purchaseProduct("com.obrono.trainsim2015.unlockalltrains","payload that gets stored and returned");
					Storepage.onTimeclick = true;
					Debug.Log("Yes button pressed");
					break;
				case MNDialogResult.NO:
					//code for NO
					Debug.Log("No button pressed");
					break;
				}
		}

	/// <summary>
	/// Slides the menu items back to the same resting heights Start uses, with shorter delays, and
	/// clears islevelcomplete.
	/// </summary>
	void Menuup()
	{
		ismenu = true;
		iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y", 0.04, "time",0.75, "delay",1.3, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Title").gameObject,iTween.Hash("y", 0.75, "time",0.5, "delay",1.75, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Settings").gameObject,iTween.Hash("y", 0.04, "time",0.75, "delay",1.5, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Money").gameObject, iTween.Hash("y", 0.92, "time",0.75, "delay",1.75, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("y", 0.57, "time",0.75, "delay",1.75, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("RateUs").gameObject,iTween.Hash("y", 0.01, "time",0.5, "delay",1.95, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("SignIn").gameObject,iTween.Hash("y", 0.046, "time",0.5, "delay",1.6, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("NoAds").gameObject,iTween.Hash("y", 0.046, "time",0.5, "delay",1.6, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("y", 0.39, "time",0.75, "delay",1.85, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y", 0.04, "time",0.75, "delay",1.5, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y", 0.03, "time",0.75, "delay",1, "easetype","easeOutExpo"));
		iTween.MoveTo(Cash, iTween.Hash("y", 0.99, "time",0.5, "delay",2.85, "easetype","easeOutExpo"));
		islevelcomplete = false;
	}

	/// <summary>
	/// Moves the menu items to y of -1.5 or 1.5, outside the 0 to 1 viewport range. Money and Cash
	/// are not moved, so they stay visible on other pages.
	/// </summary>
	void Menudown()
	{
		ismenu = false;
		 iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y", -1.5, "time",0.25f, "delay",0.15, "easetype","easeInExpo"));
	     iTween.MoveTo(GameObject.Find("Title").gameObject,iTween.Hash("y", 1.5, "time",0.5, "delay",0.15, "easetype","easeOutExpo"));
		 iTween.MoveTo(GameObject.Find("Settings").gameObject,iTween.Hash("y", -1.5, "time",0.25f, "delay",0.15, "easetype","easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("y", -1.5, "time",0.25f, "delay",0.15, "easetype","easeInExpo"));
		 iTween.MoveTo(GameObject.Find("RateUs").gameObject,iTween.Hash("y", -1.5, "time",0.5, "delay",0.15, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("SignIn").gameObject,iTween.Hash("y", -1.5, "time",0.5, "delay",0.15, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("NoAds").gameObject,iTween.Hash("y", -1.5, "time",0.5, "delay",0.15, "easetype","easeOutExpo"));
		 iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("y", -1.5, "time",0.25f, "delay",0.15, "easetype","easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y", -1.5, "time",0.25f, "delay",0.15, "easetype","easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Footerup").gameObject,iTween.Hash("y", 1.5, "time",0.25f, "delay",0.15, "easetype","easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y", -1.5, "time",0.25f, "delay",0.15, "easetype","easeInExpo"));
	}
	
	/// <summary>
	/// Fades Facebooks to half opacity, and fades the level-select and upgrade widgets to fully
	/// transparent over 0.1 seconds.
	/// </summary>
	void Fadein()
	{
		iTween.FadeTo(GameObject.Find("Facebooks"),iTween.Hash("alpha", 0.5f, "time",1, "delay",0.01f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Levelplay"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.25, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level1"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level2"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level3"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level4"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level5"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level6"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level7"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level8"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level9"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level10"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Levelbg"),iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Select").gameObject,iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Status").gameObject,iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Next").gameObject,iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Previous").gameObject,iTween.Hash("alpha", 0, "time",0.1f, "delay",0.1, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Trainname").gameObject,iTween.Hash("alpha", 0, "time",0.1, "delay",0.1, "easetype","easeOutExpo"));
	}

	/// <summary>
	/// Writes a default only for missing keys, so saved progress is kept: one level unlocked, train
	/// 1 unlocked, trains 2 to 5 locked and money 0.
	/// </summary>
	void Initiateplayerpref()
	{
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked)){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
		}
		
		if(!PlayerPrefs.HasKey (gameEnum.Train1unlocked)){
			PlayerPrefs.SetString(gameEnum.Train1unlocked,"true");
		}
		
		if(!PlayerPrefs.HasKey (gameEnum.Train2unlocked)){
			PlayerPrefs.SetString(gameEnum.Train2unlocked,"false");
		}
		
		if(!PlayerPrefs.HasKey (gameEnum.Train3unlocked)){
			PlayerPrefs.SetString(gameEnum.Train3unlocked, "false");
		}
		
		if(!PlayerPrefs.HasKey (gameEnum.Train4unlocked)){
			PlayerPrefs.SetString(gameEnum.Train4unlocked,"false");
		}
		
		if(!PlayerPrefs.HasKey (gameEnum.Train5unlocked)){
			PlayerPrefs.SetString(gameEnum.Train5unlocked,"false");
		}
		
		if(!PlayerPrefs.HasKey (gameEnum.Money)){
			PlayerPrefs.SetString(gameEnum.Money,"0");
		}
	}

	/// <summary>
	/// For each child of every group, its current pixel size and a 1280 by 720 reference go to
	/// Guitexscale.buttoncalculations. The ydashval and zval it leaves then divide Screen.width to
	/// give the new width and height. Both dimensions therefore follow screen width, and the inset
	/// origin is reset to 0,0.
	/// </summary>
	void Scaleguitextures()
	{
		foreach (Transform go in Menugroup)
		{
			Guitexscale.buttoncalculations(go.GetComponent<GUITexture>().pixelInset.width, go.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
			go.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform go in Settingsgroup)
		{
			Guitexscale.buttoncalculations(go.GetComponent<GUITexture>().pixelInset.width, go.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
			go.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform go in Levelgroup)
		{
			Guitexscale.buttoncalculations(go.GetComponent<GUITexture>().pixelInset.width, go.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
			go.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform go in Upgradegroup)
		{
			Guitexscale.buttoncalculations(go.GetComponent<GUITexture>().pixelInset.width, go.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
			go.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform go in Levelsparent)
		{
			Guitexscale.buttoncalculations(go.GetComponent<GUITexture>().pixelInset.width, go.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
			go.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach (Transform go in Storegroup)
		{
			Guitexscale.buttoncalculations(go.GetComponent<GUITexture>().pixelInset.width, go.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
			go.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}

	}
}
