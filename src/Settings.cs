/*
 * Animates a settings panel in and out with iTween. Start looks up eight scene objects by name,
 * keeps them in fields and publishes the instance through the static mee. Other code can then call
 * Settingsup to slide and fade those objects into place on staggered delays, and Settingsdown to
 * send them back out. Both methods depend on Start having filled the fields first.
 */
using UnityEngine;

public class Settings : MonoBehaviour
{

/// <summary>
/// Set to the last instance whose Start ran, and null until any Start has run.
/// </summary>
public static Settings mee;

private GameObject Bribevia, Footerup, Footerdown, Sound, Setmoregames, Sethome, Facebook, Title;
	
	// Use this for initialization
	void Start () 
	{
	mee = this;

	// GameObject.Find only sees active objects, so each named object must be active when Start
	// runs or its field stays null.
	Bribevia = GameObject.Find("Bribevia");
	Footerup = GameObject.Find("Footerup");
	Footerdown = GameObject.Find("Footerdown");
	Sound = GameObject.Find("Sound");
	Setmoregames = GameObject.Find("Setmoregames");
	Sethome = GameObject.Find("Sethome");
	Facebook = GameObject.Find("Facebooks");
	Title = GameObject.Find("Settingstitle");
	
	}
	
	public void Settingsup()
	{
	// Steps are staggered by delay: Bribevia moves at 0.05 s, its fade to half alpha runs from 1.5
	// to 2.5 s, and the footers settle at 2.0 s. Facebook finishes moving at 2.5 s, before its
	// fade to full alpha begins at 3 s.
	iTween.MoveTo(Bribevia, iTween.Hash("y",.22, "time",.05, "delay",.05,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Bribevia, iTween.Hash("alpha",.5, "time",1, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	
	iTween.MoveTo(Footerup, iTween.Hash("y",.9, "time",.25, "delay",1.75,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Footerdown, iTween.Hash("y",.03, "time",.25, "delay",1.75,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Sound, iTween.Hash("y",0.04, "time",.25, "delay",1.95,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Setmoregames.gameObject, iTween.Hash("y",0.04, "time",.25, "delay",1.85,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Sethome, iTween.Hash("y",0.04, "time",.25, "delay",1.95,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Facebook, iTween.Hash("y",0.067, "time",.25, "delay",2.25,"easetype",iTween.EaseType.easeOutExpo));
	iTween.MoveTo(Title, iTween.Hash("y",0.93, "time",1, "delay",1.5,"easetype",iTween.EaseType.easeOutExpo));
	iTween.FadeTo(Facebook, iTween.Hash("alpha",1.0f, "time",.25,"delay",3,"easetype",iTween.EaseType.easeOutExpo));
	}
	
	
	public void Settingsdown()
	{
	// Exit uses easeInExpo so items accelerate away. Bribevia fades out between 0.3 and 0.5 s,
	// just before it moves from 0.5 to 0.79 s. The y targets of -1.5 and 1.5 lie beyond the 0.03
	// to 0.93 range used on the way in.
	iTween.MoveTo(Bribevia, iTween.Hash("y", -1.5, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
	iTween.FadeTo(Bribevia, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.3, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Footerup, iTween.Hash("y", 1.5, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Footerdown, iTween.Hash("y", -1.5, "time", 0.25f, "delay", .3, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Sound, iTween.Hash("y", -1.5, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Setmoregames, iTween.Hash("y", -1.5, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Sethome, iTween.Hash("y", -1.5, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Facebook, iTween.Hash("y", -1.5, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
	iTween.MoveTo(Title, iTween.Hash("y", 1.5, "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
	}
	
	

	
	
}
