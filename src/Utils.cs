using UnityEngine;

// Positions are laid out on an 800 x 480 screen and scaled to this one.
public class Utils
{
	public static float getX(float x)
	{
		return x * Screen.width / 800f;
	}

	public static float getY(float y)
	{
		return y * Screen.height / 480f;
	}
}
