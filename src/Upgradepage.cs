/*
 * Slides the train upgrade page in and out with iTween, in the same way as the level page. Awake
 * caches its items by name. Upgradeup raises them after delays of 1.25 to 1.5 s, fades them in,
 * sets Menu.isupgrade at once, and flags show_upgrade_popup while any of trains 2 to 5 is locked.
 * Upgradedown sends them off screen after .25 s and clears Menu.isupgrade. Footerup and Footerdown
 * are the same objects Levels moves, so both pages drive the shared footers.
 */
using UnityEngine;

public class Upgradepage : MonoBehaviour
{

public static Upgradepage mee;
public static bool show_upgrade_popup;

/// <summary>
/// Select is the same object Trainenginechange swaps between its Unlock and Lock textures.
/// </summary>
private GameObject Footerup, Footerdown, Upgradehome, Upgrademoregames, Upgradebuy, Select, Status, Next, Previous, Trainname;

	// Found here and not in Start, since Menu.Start may open this page first.
	void Awake ()
	{
	mee = this;

	Footerup = GameObject.Find("Footerup");
	Footerdown = GameObject.Find("Footerdown");
	Upgradehome = GameObject.Find("Upgradehome");
	Upgrademoregames = GameObject.Find("Upgrademoregames");
	Upgradebuy = GameObject.Find("Upgradebuy");
	Select = GameObject.Find("Select");
	Status = GameObject.Find("Status");
	Next = GameObject.Find("Next");
	Previous = GameObject.Find("Previous");
	Trainname = GameObject.Find("Trainname");
	}
	
	public void Upgradeup()
	{
	// Only the y value is given, so each item keeps its x; a move lands at its delay plus .25 s.
	iTween.MoveTo(Footerup, iTween.Hash("y",.9, "time",.25, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Footerdown, iTween.Hash("y",.03, "time",.25, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Upgradehome, iTween.Hash("y",.04, "time",.25, "delay",1.35,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Upgrademoregames, iTween.Hash("y",.04, "time",.25, "delay",1.35,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Upgradebuy, iTween.Hash("y",.04, "time",.25, "delay",1.45,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Select, iTween.Hash("y",.04, "time",.25, "delay",1.45,"easetype",iTween.EaseType.easeOutExpo));
	// Status's centre ends at .75*720+30 = 570 and Trainname's at .6*720+30 = 462, both above the
	// buttons at .04.
	iTween.MoveTo(Status, iTween.Hash("y",.75, "time",.25, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Next, iTween.Hash("y",.45, "time",.25, "delay",1.45,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Previous, iTween.Hash("y",.45, "time",.25, "delay",1.45,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Trainname, iTween.Hash("y",.6, "time",.25, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Select, iTween.Hash("alpha",1, "time",.25, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Status, iTween.Hash("alpha",1, "time",.25, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Next, iTween.Hash("alpha",1, "time",.25, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Previous, iTween.Hash("alpha",1, "time",.25, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Trainname, iTween.Hash("alpha",1, "time",.25, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	// This is set when the tweens start, not when they land.
	Menu.isupgrade = true;
	
	// A flag counts as unlocked only when it is exactly the string true; a missing key reads as an
	// empty string and counts as locked. Train1 is not checked.
	if(PlayerPrefs.GetString(gameEnum.Train2unlocked) != "true" || PlayerPrefs.GetString(gameEnum.Train3unlocked) != "true" ||
	PlayerPrefs.GetString(gameEnum.Train4unlocked) != "true" || PlayerPrefs.GetString(gameEnum.Train5unlocked) != "true"){
		show_upgrade_popup = true;
	}
	}
	
	public void Upgradedown()
	{
	iTween.MoveTo(Footerup, iTween.Hash("y", 1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Footerdown, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Upgradehome, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Upgrademoregames, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Upgradebuy, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Select, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	// Status and Trainname leave upward, to 1.5, unlike the buttons, which drop to -1.5.
	iTween.MoveTo(Status, iTween.Hash("y", 1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Next, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Previous, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Trainname, iTween.Hash("y", 1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.FadeTo(Select, iTween.Hash("alpha", 0, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.FadeTo(Status, iTween.Hash("alpha", 0, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.FadeTo(Next, iTween.Hash("alpha", 0, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.FadeTo(Previous, iTween.Hash("alpha", 0, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.FadeTo(Trainname, iTween.Hash("alpha", 0, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	// Cleared when the page starts to leave, half a second before its items are off screen.
	Menu.isupgrade = false;
	}
}
