// The menu scene as the engine loads it: every object that the scripts find or are handed, each
// page's buttons side by side, hidden pages off screen. The example and the tests build it here.
using System.Linq;
using UnityEngine;

/// <summary>
/// Clearing the host and the open dialogs lets Build run again, as the tests do, from an empty
/// scene. Without it, GameObject.Find would keep returning the first object of a name, which would
/// be the old one, and leftover Invokes or dialogs would still act.
/// </summary>
public static class Scene
{
	// What a player can tap, page by page.
	public static readonly string[] buttons =
	{
		"Play", "Settings", "Moregames", "RateUs", "SignIn", "NoAds", "UnlockAllLevels", "UnlockAllTrains", "Money", "Achievements", "Leaderboard",
		"Setmoregames", "Sethome", "Facebooks",
		"Levelhome", "Levelmoregames", "Levelplay", "Levelprevious", "Levelnext",
		"Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Level10",
		"Upgradehome", "Upgrademoregames", "Upgradebuy", "Select", "Previous", "Next",
		"Storemoregames", "Storehome", "Noads", "Unlockalllevelss", "Unlockalltrains",
	};

	// levelComplete above 0 comes back from that finished level.
	public static void Build(int levelComplete)
	{
		Host.Clear();
		MobileNativeDialog.open.Clear();
		// These are set before any script is added, so they are already in place when each
		// script's Awake runs inside AddComponent and its Start runs in Settle's first frame.
		if (levelComplete > 0)
		{
			Menu.islevelcomplete = true;
			Leveltarget.currentlevel = levelComplete;
		}
		// Each page is a row off screen. In Menugroup, Play sits at x .02 and Settings at .10,
		// with every name after them .08 further. Play's centre is .02*1280+50 = 75.6 across and
		// -1.5*720+30 = -1050 down, so it is not on screen until something moves it. Title is
		// built but is not in buttons, so it is never tapped.
		Transform menugroup = Page("Menugroup", .02f, .08f, "Play", "Settings", "Moregames", "RateUs", "SignIn", "NoAds", "UnlockAllLevels", "UnlockAllTrains", "Money", "Title", "Achievements", "Leaderboard");
		Transform settingsgroup = Page("Settingsgroup", .02f, .08f, "Sound", "Setmoregames", "Sethome", "Facebooks", "Bribevia", "Settingstitle");
		Transform levelgroup = Page("Levelgroup", .02f, .08f, "Levelhome", "Levelmoregames", "Levelplay", "Levelprevious", "Levelbg", "Levelnext");
		// With a step of 1, only Level1 (centre .34*1280+50 = 485.2) can be on screen while the
		// group keeps x 0. Level2's centre lands at 1765.2, beyond the 1280 width.
		Transform levelsparent = Page("LevelsDrag", .34f, 1, "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Level10");
		Transform upgradegroup = Page("Upgradegroup", .02f, .08f, "Upgradehome", "Upgrademoregames", "Upgradebuy", "Select", "Previous", "Next", "Status", "Trainname");
		Transform storegroup = Page("Storegroup", .02f, .08f, "Storemoregames", "Storehome", "Noads", "Unlockalllevelss", "Unlockalltrains", "Storetitle");
		Page("Others", .5f, 0, "Menubg", "Footerup", "Footerdown", "restore", "btn1", "btn2", "btn3");
		// These four are placed after their pages, so they start away from their rows. At y .2 and
		// .9, the centres are 174 and 678, which puts them on screen from the start. As children,
		// they still move by whatever offset their group is moved.
		GameObject.Find("UnlockAllLevels").transform.position = new Vector3(.5f, .2f, 0);
		GameObject.Find("UnlockAllTrains").transform.position = new Vector3(.58f, .2f, 0);
		GameObject.Find("Menubg").transform.position = new Vector3(0, 0, 0);
		GameObject.Find("Footerup").transform.position = new Vector3(.5f, .9f, 0);
		// Cash has a GUIText and no GUITexture, so Centre cannot measure it. It is not in buttons
		// and is only read by Shown through its text.
		GameObject cash = new GameObject("Cash");
		cash.AddComponent<GUIText>();
		cash.transform.position = new Vector3(.9f, -1.5f, 0);

		// Only Bogies1 starts active. Since Find skips inactive objects, Bogies2 to Bogies5 can't
		// be found by name. All five engines start active, so Shown reports Engine1 until
		// something hides it.
		GameObject engines = new GameObject("Trainengines");
		GameObject bogies = new GameObject("Bogies");
		for (int train = 1; train <= 5; train++)
		{
			new GameObject("Engine" + train).transform.parent = engines.transform;
			GameObject bogie = new GameObject("Bogies" + train);
			bogie.transform.parent = bogies.transform;
			bogie.SetActive(train == 1);
		}
		// Trainenginechange is added after Page has built Select, so the Find in its Awake
		// succeeds. Unlock and Lock are set after Awake has already run.
		Trainenginechange enginechange = engines.AddComponent<Trainenginechange>();
		enginechange.Unlock = new Texture { name = "Unlock" };
		enginechange.Lock = new Texture { name = "Lock" };
		bogies.AddComponent<Bogiechange>();

		// The pages are built before these scripts, because Levels and Upgradepage find their
		// items in Awake. Menu's groups and Storepage's buttons are assigned after Awake but
		// before the first frame runs Start.
		GameObject scripts = new GameObject("Scripts");
		scripts.AddComponent<AudioSource>();
		Menu menu = scripts.AddComponent<Menu>();
		menu.Menugroup = menugroup;
		menu.Settingsgroup = settingsgroup;
		menu.Levelgroup = levelgroup;
		menu.Levelsparent = levelsparent;
		menu.Upgradegroup = upgradegroup;
		menu.Storegroup = storegroup;
		scripts.AddComponent<gameConfigs>();
		scripts.AddComponent<Settings>();
		scripts.AddComponent<Levels>();
		scripts.AddComponent<Upgradepage>();
		Storepage store = scripts.AddComponent<Storepage>();
		store.btn1 = GameObject.Find("btn1").guiTexture;
		store.btn2 = GameObject.Find("btn2").guiTexture;
		store.btn3 = GameObject.Find("btn3").guiTexture;
		// Runs Start on every script and lets any tweens that start from it land before the first
		// Shown.
		Settle();
	}

	// A group of buttons in a row off screen, authored 100x60 on a 1280 wide screen.
	static Transform Page(string name, float x, float step, params string[] names)
	{
		Transform group = new GameObject(name).transform;
		group.position = new Vector3(0, -1.5f, 0);
		foreach (string button in names)
		{
			GameObject item = new GameObject(button);
			item.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 60);
			item.transform.parent = group;
			item.transform.position = new Vector3(x, -1.5f, 0);
			x += step;
		}
		return group;
	}

	public static Vector2 Centre(string name)
	{
		// Throws if the name is not found among active objects or has no GUITexture.
		Rect rect = GameObject.Find(name).guiTexture.GetScreenRect();
		return new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	public static bool OnScreen(string name)
	{
		// The && returns false for a missing or inactive name before Centre can throw. The centre
		// must lie in [0,1280) by [0,720).
		return GameObject.Find(name) && new Rect(0, 0, Screen.width, Screen.height).Contains(Centre(name));
	}

	// A player taps only what is on screen; the tweens it starts are let settle.
	public static bool Tap(string name)
	{
		if (!OnScreen(name))
		{
			return false;
		}
		// The tap is picked up by the first frame of Settle, and that frame clears it.
		Host.Tap(Centre(name));
		Settle();
		return true;
	}

	// Runs the engine's frames until every page tween has landed.
	public static void Settle()
	{
		// Time advances by Host.step times Time.timeScale each frame, so at timeScale 1 this is
		// 200 frames. That covers the longest shown tween, a delay of 1.5 plus .25.
		for (float end = Time.time + 4; Time.time < end;)
		{
			Host.Frame();
		}
	}

	public static string Shown()
	{
		// Takes the first active child of Trainengines; if none is active, it gives null and
		// prints as empty.
		string engine = GameObject.Find("Trainengines").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name).FirstOrDefault();
		// The on-screen names follow the order of the buttons array, not screen order.
		return "cash " + GameObject.Find("Cash").guiText.text + " | level " + Menu.Levelnumber + " | train " + engine + ", Select " + GameObject.Find("Select").guiTexture.texture.name
			+ " | loading " + loading.levelname + "\nscene loaded: " + Application.loadedLevelName + "\non screen: " + string.Join(" ", buttons.Where(OnScreen));
	}
}
