/*
 * Slides the level-select page's items into view and back out with iTween. Awake caches each item
 * once, by name, so they must exist and be active when the component is added. Levelsup raises
 * items to on-screen heights after delays of 1.25 to 1.5 s, fades the buttons in, and sets
 * show_level_popup. Levelsdown sends everything off screen after .25 s and fades it out. Levels
 * only ever sets the popup flag true and never clears it.
 */
using UnityEngine;

public class Levels : MonoBehaviour
{

public static Levels mee;
public static bool show_level_popup;

private GameObject Footerup, Footerdown, Levelhome, Levelmoregames, Levelplay, Levelbg, Levelnext, Levelprevious, LevelsDrag;

	void Awake ()
	{
	mee = this;

	Footerup = GameObject.Find("Footerup");
	Footerdown = GameObject.Find("Footerdown");
	Levelhome = GameObject.Find("Levelhome");
	Levelmoregames = GameObject.Find("Levelmoregames");
	Levelplay = GameObject.Find("Levelplay");
	Levelbg = GameObject.Find("Levelbg");
	Levelnext = GameObject.Find("Levelnext");
	Levelprevious = GameObject.Find("Levelprevious");
	LevelsDrag = GameObject.Find("LevelsDrag");
	}
	
	/// <summary>
	/// Only y is given, so each item keeps its x. For example, Levelhome lands at 1.35+.25 = 1.6 s
	/// with its centre at .04*720+30 = 58.8.
	/// </summary>
	public void Levelsup()
	{
	iTween.MoveTo(Footerup, iTween.Hash("y",.9, "time",.25, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Footerdown, iTween.Hash("y",.03, "time",.25, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Levelhome, iTween.Hash("y",.04, "time",.25, "delay",1.35,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Levelmoregames, iTween.Hash("y",.04, "time",.25, "delay",1.35,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Levelplay, iTween.Hash("y",.04, "time",.25, "delay",1.45,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Levelbg, iTween.Hash("y",.45, "time",.25, "delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Levelnext, iTween.Hash("y",.45, "time",.25, "delay",1.45,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Levelprevious, iTween.Hash("y",.45, "time",.25, "delay",1.45,"easetype",iTween.EaseType.easeOutExpo));
	// Moving LevelsDrag carries its Level children by the same offset, so they rise with it.
	iTween.MoveTo(LevelsDrag, iTween.Hash("y",.45, "time",.25, "delay",1.35,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Levelplay, iTween.Hash("alpha",1, "time",.25, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Levelbg, iTween.Hash("alpha",1, "time",.25, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	// The children are listed from the transform, not cached, so it fades whatever Level buttons
	// the drag group holds now.
	foreach (Transform level in LevelsDrag.transform)
	{
		iTween.FadeTo(level.gameObject, iTween.Hash("alpha",1, "time",.25, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	}
	
	// GetInt gives 0 for a missing key, so a first run with nothing unlocked also sets the popup.
	if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= 10){
		show_level_popup = true;
	}
	}
	
	public void Levelsdown()
	{
	// Footerup leaves upward, to 1.5, while every other item drops to -1.5. All of them land at
	// .25+.25 = .5 s, well before Levelsup's items arrive.
	iTween.MoveTo(Footerup, iTween.Hash("y", 1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Footerdown, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Levelhome, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Levelmoregames, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Levelplay, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Levelbg, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Levelnext, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Levelprevious, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(LevelsDrag, iTween.Hash("y", -1.5, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.FadeTo(Levelplay, iTween.Hash("alpha", 0, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	iTween.FadeTo(Levelbg, iTween.Hash("alpha", 0, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	foreach (Transform level in LevelsDrag.transform)
	{
		iTween.FadeTo(level.gameObject, iTween.Hash("alpha", 0, "time", .25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	}
	}
}
