using UnityEngine;

public class Bogiechange : MonoBehaviour
{

public static Bogiechange mee;

	void Awake ()
	{
	mee = this;
	}
	
	// The children are the bogies of trains 1 to 5; only those of Menu.Trainnumber are shown.
	public void Changebogies()
	{
	int train = 1;
	foreach (Transform bogies in transform)
	{
		bogies.gameObject.SetActive(train == Menu.Trainnumber);
		train++;
	}
	}
}
