using UnityEngine;

public class Trainenginechange : MonoBehaviour
{

public Texture Unlock, Lock;

private GameObject Select;
private string[] Trainunlocked = { gameEnum.Train1unlocked, gameEnum.Train2unlocked, gameEnum.Train3unlocked, gameEnum.Train4unlocked, gameEnum.Train5unlocked };

	void Awake ()
	{
	Select = GameObject.Find("Select");
	}
	
	// The children are the engines of trains 1 to 5; only that of Menu.Trainnumber is shown, and
	// Select offers to play it when it is unlocked, else to buy the trains.
	public void changeengine()
	{
	int train = 1;
	foreach (Transform engine in transform)
	{
		engine.gameObject.SetActive(train == Menu.Trainnumber);
		train++;
	}
	
	if(PlayerPrefs.GetString(Trainunlocked[Menu.Trainnumber - 1]) == "true"){
		Select.guiTexture.texture = Unlock;
	}
	else{
		Select.guiTexture.texture = Lock;
	}
	}
}
