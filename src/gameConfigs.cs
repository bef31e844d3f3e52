using UnityEngine;

/// <summary>
/// Per-scene game settings: shows the page's ad through the CBMessages beside it, toasts and the
/// more-games link.
/// </summary>
public class gameConfigs : MonoBehaviour {
	public static gameConfigs mee;
	public static int MENU_page = 1;
	public static int INGAME_page = 2;
	public static string moreGamesURL = "YOUR_MORE_GAMES_URL";
	
	void Awake()
	{
		mee = this;
	}
	
	public void runActions(int page)
	{
		print("runActions page " + page);
		GetComponent<CBMessages>().showInterstitial();
	}
	
	// A toast has no screen here, so it is a logged line.
	public void jarToast(string text)
	{
		Debug.Log("Toast: " + text);
	}
	
	public static void moreGames()
	{
		Application.OpenURL(moreGamesURL);
	}
}
