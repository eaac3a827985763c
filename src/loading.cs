using UnityEngine;

public class loading : MonoBehaviour
{
// Read by the Loading scene to load that level.
public static string levelname;
}
