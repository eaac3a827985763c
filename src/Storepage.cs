/*
 * Runs an in-app store screen backed by Google Play billing. Start sizes three GUITexture buttons,
 * parks them below view, finds the store objects by name, dims items already owned, hooks the
 * billing events and asks for the owned inventory. Each mouse press goes through Clickcontrol,
 * which starts a purchase for an unowned item and sets the shared onTimeclick flag. The success
 * handler writes the unlock to PlayerPrefs, and both the success and failure handlers clear the
 * flag. Ownership lives in PlayerPrefs keys, which checkLocks reads to fade owned items to alpha
 * 0.2, while Storeup and Storedown slide the screen in and out.
 */
using System.Collections.Generic;
using UnityEngine;

public class Storepage : MonoBehaviour {
private GameObject Footerup, Footerdown, Storetitle, Noads, unlockalllevels, Unlockalltrains, Storemoregames, Storehome, restore;

/// <summary>
/// Static guard that is set while a purchase is pending. It stops a second purchase from starting
/// until a success or failure handler resets it.
/// </summary>
public static bool onTimeclick ;
public GUITexture btn1, btn2, btn3;
/// <summary>
/// Reference layout size in pixels that GuiTextureSizer scales button sizes against.
/// </summary>
private float buildTexPageWidth  = 800 ;
private float buildTexPageHeight = 1280 ;
	public static Storepage mee = null  ;
	void Start () 
{
GuiTextureSizer (btn1, 90, 84);
GuiTextureSizer (btn2, 90, 84);
GuiTextureSizer (btn3, 90, 84);
// A y of -1.5 keeps the buttons out of view until Storeup moves them to 0.34.
btn1.transform.position = new Vector3 (0.17f,-1.5f , 100);
btn2.transform.position = new Vector3 (0.46f,-1.5f , 5);
btn3.transform.position = new Vector3 (0.76f,-1.5f , 5);
	mee = this;
Footerup = GameObject.Find("Footerup");
Footerdown = GameObject.Find("Footerdown");
Storetitle = GameObject.Find("Storetitle");
Noads = GameObject.Find("Noads");
unlockalllevels = GameObject.Find("Unlockalllevelss");
Unlockalltrains = GameObject.Find("Unlockalltrains");
Storemoregames = GameObject.Find("Storemoregames");
Storehome = GameObject.Find("Storehome");
restore = GameObject.Find("restore");
onTimeclick = false;
// Runs before the inventory reply arrives, so it only reflects unlocks already saved on the
// device. queryInventorySucceededEvent runs it again afterwards.
checkLocks();
string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
GoogleIAB.init( key );
// The inventory query below reports back through queryInventorySucceededEvent, so the handlers
// must be attached before it is sent.
GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
onTimeclick = false;
string[] skus = { "com.obrono.trainsim2015.noads", "com.obrono.trainsim2015.unlockalllevels", "com.obrono.trainsim2015.unlockalltrains"};
GoogleIAB.queryInventory( skus );
}

/// <summary>
/// Each fade goes one way, to alpha 0.2, and nothing here raises alpha again, so an item stays
/// dimmed once its condition has held.
/// </summary>
void checkLocks(){
	
	// The no-ads item is not dimmed while a purchase is pending.
	if(PlayerPrefs.GetString(gameConfigs.NoAdsDone) == "true" && !onTimeclick){
					
					iTween.FadeTo(Noads.gameObject, iTween.Hash("alpha",.2, "time",.25, "delay",.25));
	}
	
	// Levels count as all unlocked at 11 or more, which matches the 11 that a levels purchase
	// stores.
	if(PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >=11 ){
					
					iTween.FadeTo(unlockalllevels.gameObject, iTween.Hash("alpha",.2, "time",.25, "delay",.25));
	}
	
	// All four train keys must equal "true", so a single missing key leaves the item at full
	// alpha.
	if(PlayerPrefs.GetString(gameEnum.Train2unlocked) == "true" && PlayerPrefs.GetString (gameEnum.Train3unlocked) =="true" &&
	PlayerPrefs.GetString(gameEnum.Train4unlocked) == "true" &&  PlayerPrefs.GetString (gameEnum.Train5unlocked) =="true" ){
					
					iTween.FadeTo(Unlockalltrains.gameObject, iTween.Hash("alpha",.2, "time",.25, "delay",.25));
	}
}
	
	/// <summary>
	/// Matches productId against the three SKUs. An unknown id changes no prefs but still clears
	/// onTimeclick and reruns checkLocks.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		onTimeclick = false;
		if(purchase.productId == "com.obrono.trainsim2015.noads"){
			PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
			iTween.FadeTo(Noads.gameObject, iTween.Hash("alpha",.2, "time",.25, "delay",.25));
		}
		
		
		if(purchase.productId == "com.obrono.trainsim2015.unlockalllevels"){
			// Storing 11 is what checkLocks and Clickcontrol both read as all levels unlocked: 11
			// or more dims the item, and 10 or less allows a purchase.
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 11);
			iTween.FadeTo(unlockalllevels.gameObject, iTween.Hash("alpha",.2, "time",.25, "delay",.25));
		
		}
		if(purchase.productId == "com.obrono.trainsim2015.unlockalltrains"){
			PlayerPrefs.SetString(gameEnum.Train2unlocked, "true");
                PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
                PlayerPrefs.SetString(gameEnum.Train4unlocked, "true");
                PlayerPrefs.SetString(gameEnum.Train5unlocked, "true");
			iTween.FadeTo(Unlockalltrains.gameObject, iTween.Hash("alpha",.2, "time",.25, "delay",.25));
		
		}
		checkLocks();
	}
	
	/// <summary>
	/// Re-queries the inventory so that items the store already reports as owned still get written
	/// to PlayerPrefs through queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent( string error, int errorcode )
	{
		onTimeclick = false;
		string[] skus = { "com.obrono.trainsim2015.noads", "com.obrono.trainsim2015.unlockalllevels", "com.obrono.trainsim2015.unlockalltrains"};
GoogleIAB.queryInventory( skus );
	}
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	/// <summary>
	/// Restores unlocks from the store's list of owned purchases. Writing the same values twice is
	/// harmless, and an empty list leaves PlayerPrefs untouched before checkLocks runs.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		foreach (GooglePurchase purchase in purchases)
			{
				if(purchase.productId == "com.obrono.trainsim2015.noads"){
					PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
					
				}
		
			if(purchase.productId == "com.obrono.trainsim2015.unlockalllevels"){
					PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 11);
				
				}
				
			if(purchase.productId == "com.obrono.trainsim2015.unlockalltrains"){
			PlayerPrefs.SetString(gameEnum.Train2unlocked, "true");
                PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
                PlayerPrefs.SetString(gameEnum.Train4unlocked, "true");
                PlayerPrefs.SetString(gameEnum.Train5unlocked, "true");
			}
				
			}
		//Check Locks
		checkLocks();
	}
	
	
	// Update is called once per frame
	void Update () 
	{
	// Input.mousePosition is in screen pixels, the same space GetScreenRect returns, and the
	// Vector3 converts to Vector2 by dropping z.
	if(Input.GetMouseButtonDown(0)) 
	{
    Clickcontrol(Input.mousePosition); 
  	}
	}
	

	/// <summary>
	/// The checks are separate ifs, not else-if, so one press could fall inside several rects. Each
	/// purchase branch requires onTimeclick to be false and then sets it true, so at most one
	/// purchase starts per press, tried in the order no-ads, trains, levels.
	/// </summary>
	void Clickcontrol(Vector2 pos) {



			if(Noads.guiTexture.GetScreenRect().Contains(pos) && !onTimeclick)
			{
					print("Noadds");
					if(PlayerPrefs.GetString(gameConfigs.NoAdsDone) != "true"){
					print("purchasing noads");
						GoogleIAB.purchaseProduct("com.obrono.trainsim2015.noads", "payload that gets stored and returned");
						onTimeclick = true;
					}
			}
            
		if(Unlockalltrains.guiTexture.GetScreenRect().Contains(pos))
			{
            // Buying is offered while any of the four train keys is not "true".
            if(PlayerPrefs.GetString(gameEnum.Train2unlocked) != "true" || PlayerPrefs.GetString (gameEnum.Train3unlocked) !="true" ||
				PlayerPrefs.GetString(gameEnum.Train4unlocked) != "true" ||  PlayerPrefs.GetString (gameEnum.Train5unlocked) !="true" ){
				if(!onTimeclick){
					Debug.Log("Unlock all Trains");
				GoogleIAB.purchaseProduct("com.obrono.trainsim2015.unlockalltrains", "payload that gets stored and returned");
				onTimeclick = true;
					}
            }
			}
			if(unlockalllevels.guiTexture.GetScreenRect().Contains(pos))
			{
            if(!onTimeclick && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) <= 10){
            Debug.Log("unlockalllevels");
				GoogleIAB.purchaseProduct("com.obrono.trainsim2015.unlockalllevels", "payload that gets stored and returned");
			onTimeclick = true;
            }
			}
			
		
	}
	
	
	

	
	
	/// <summary>
	/// Most items start at 1.25 s and settle by 1.75 s. Storemoregames and Storehome start 0.1 s
	/// later and settle by 1.85 s.
	/// </summary>
	public void Storeup()
	{
	iTween.MoveTo(Footerup, iTween.Hash("y",.9, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Footerdown, iTween.Hash("y",0.005, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));

	iTween.MoveTo(Storetitle, iTween.Hash("y",.93, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Noads, iTween.Hash("y",.3, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(unlockalllevels, iTween.Hash("y",.3, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Unlockalltrains, iTween.Hash("y",.3, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Storemoregames, iTween.Hash("y",0.01, "time",.5, "delay",1.35,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Storehome, iTween.Hash("y",0.01, "time",.5, "delay",1.35,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(btn1.gameObject, iTween.Hash("y",.340, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(btn2.gameObject, iTween.Hash("y",.340, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(btn3.gameObject, iTween.Hash("y",.340, "time",.5, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	}
	
	
	
	
	/// <summary>
	/// Every tween starts at 0.25 s and runs for 0.25 s, so the screen is cleared by 0.5 s.
	/// </summary>
	public void Storedown()
	{
	iTween.MoveTo(Footerup, iTween.Hash("y",1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(Footerdown, iTween.Hash("y",-1.5, "time",.25f, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	
	iTween.MoveTo(Storetitle, iTween.Hash("y",1.5, "time",.25f, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(Noads, iTween.Hash("y",-1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(unlockalllevels, iTween.Hash("y",-1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(Unlockalltrains, iTween.Hash("y",-1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(Storemoregames.gameObject, iTween.Hash("y",-1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(Storehome, iTween.Hash("y",-1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(btn1.gameObject, iTween.Hash("y",-1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(btn2.gameObject, iTween.Hash("y",-1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	iTween.MoveTo(btn3.gameObject, iTween.Hash("y",-1.5, "time",.25, "delay",.25,"easetype",iTween.EaseType.easeInExpo));
	}

	
	/// <summary>
	/// Scales a pixel size by the screen's ratio to the 800 by 1280 layout. On a 1080 by 1920
	/// screen, a 90 by 84 button becomes 121.5 by 126 pixels, with its lower-left corner at the
	/// transform position.
	/// </summary>
	void GuiTextureSizer(GUITexture guitexture, float textureWidth, float textureHeight) {
    guitexture.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
}
	
}
