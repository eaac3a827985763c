public static class Guitexscale
{

public static float ydashval, zval;

	// Screen.width/ydashval and Screen.width/zval give the authored size scaled by
	// Screen.width/refWidth, so the aspect is kept.
	public static void buttoncalculations(float width, float height, float refWidth, float refHeight)
	{
	ydashval = refWidth / width;
	zval = refWidth / height;
	}
}
