using UnityEngine;

/// <summary>
/// Finds a GUITexture by name and scales its pixelInset from the design resolution to the screen,
/// as menuScript.SetUIResolution does.
/// </summary>
public class GUIUtils {
	public static float ScreenWidth = 1000;
	public static float ScreenHeight = 600;
	
	public static GUITexture FindAndFit(string name)
	{
		GUITexture g = GameObject.Find(name).guiTexture;
		Rect r = g.pixelInset;
		g.pixelInset = new Rect(r.x * Screen.width / ScreenWidth, r.y * Screen.height / ScreenHeight, r.width * Screen.width / ScreenWidth, r.height * Screen.height / ScreenHeight);
		return g;
	}
}
