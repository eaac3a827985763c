using UnityEngine;

public class Leveltarget : MonoBehaviour
{
// Set by the level scenes when a level is finished.
public static int currentlevel;
}
