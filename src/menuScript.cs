/*
 * Runs the main menu screen. Start runs gameConfigs' menu-page actions if that object exists,
 * gathers every GUITexture under the "dummy" object, rescales them to the current screen, then
 * tweens the title and buttons into view. Update tests each mouse press against each button's
 * screen rect. Play slides everything off-screen and loads level selection, store and settings
 * load their scenes after a short delay, and achievements and leaderboard go through Play Games
 * sign-in first.
 */
using UnityEngine;
using System.Collections;

public class menuScript : MonoBehaviour 
{
	//this is for the google play achievements and leaderboards being called on game screen 
	public AudioClip buttonsound;
	public GUITexture 
		achievements,
		leaderboard,
		store,
		moregames,
		settings;
	/// <summary>
	/// Set in Awake, which runs before any Start, so other scripts can reach this menu from their
	/// own Start.
	/// </summary>
	public static menuScript mee;
	public GameObject
		title,
		Allbyk;

	float DivideX;
	float DivideY;
	float DivideWidth;
	float DivideHeight;
	/// <summary>
	/// Reference resolution that the authored pixel insets were laid out for.
	/// </summary>
	public float ScreenWidth ;
	public float ScreenHeight ;
	public GUITexture[] allTextures;
	public GUITexture
		play,
		city,
		highway,
		snow;

	void Start()
	{
		if(gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.MENU_page);
		}
		allTextures = GameObject.Find("dummy").transform.GetComponentsInChildren<GUITexture>();
		SetUIResolution();
		MainMenu();
	}
	void SetUIResolution()
	{
		foreach (GUITexture g in allTextures) {
			// Reference size divided by the inset gives a ratio, and the live screen size divided
			// by that ratio scales the inset proportionally. With ScreenWidth 800 and inset x 200,
			// DivideX is 4, so on a 1600-wide screen x becomes 400. A zero inset gives an infinite
			// ratio, so it stays zero.
			DivideX = ScreenWidth/ g.pixelInset.x;
			DivideY = ScreenHeight/ g.pixelInset.y;
			DivideWidth = ScreenWidth/ g.pixelInset.width;
			DivideHeight = ScreenHeight/ g.pixelInset.height;
			g.pixelInset = new Rect (Screen.width / DivideX, Screen.height / DivideY, Screen.width / DivideWidth, Screen.height / DivideHeight);
		}

	}
	public void MainMenu()
	{
		// Positions are viewport fractions; the title waits 3 seconds and the buttons 4 before
		// springing in.
		iTween.MoveTo(title,iTween.Hash("x",0.73f,"delay",3,"time",0.4f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(play.gameObject,iTween.Hash("x",0.8f,"delay",4,"time",0.4f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(store.gameObject,iTween.Hash("y",0.13f,"delay",4,"time",0.6f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(moregames.gameObject,iTween.Hash("y",0.13f,"delay",4,"time",0.7f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(settings.gameObject,iTween.Hash("y",0.13f,"delay",4,"time",0.8f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(achievements.gameObject,iTween.Hash("y",0.9f,"time",0.8,"delay",4,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(leaderboard.gameObject,iTween.Hash("y",0.9f,"time",0.9,"delay",4,"easetype",iTween.EaseType.spring));
	}
	IEnumerator Levelsel()
	{
		// Values beyond 0 to 1 push each element off-screen, with no delay.
		iTween.MoveTo(title,iTween.Hash("x",1.5f,"time",0.4f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(play.gameObject,iTween.Hash("x",1.5f,"time",0.4f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(store.gameObject,iTween.Hash("y",-1.5f,"time",0.6f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(moregames.gameObject,iTween.Hash("y",-1.5f,"time",0.7f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(settings.gameObject,iTween.Hash("y",-1.5f,"time",0.8f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(achievements.gameObject,iTween.Hash("y",1.5f,"time",0.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(leaderboard.gameObject,iTween.Hash("y",1.5f,"time",0.9,"easetype",iTween.EaseType.spring));
		// One second outlasts the longest 0.9-second tween, so the exit animation finishes before
		// the scene changes.
		yield return new WaitForSeconds(1);
		Application.LoadLevel("LevelSelection");
	}
	void Awake()
	{
		mee  = this;
	}
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Each button is tested in a separate if, so overlapping rects would fire more than
			// one action per click.
			if ( play.GetScreenRect().Contains(Input.mousePosition) ) 
			{
				PlayButtonSound();
				StartCoroutine("Levelsel");
				
			} 
			if ( achievements.GetScreenRect().Contains(Input.mousePosition) ) 
			{
				PlayButtonSound();
				// When not signed in, a tap only starts authentication; another tap is needed to
				// open the achievements.
				if (!PlayGameServices.isSignedIn())
					{
						PlayGameServices.authenticate();
					}
					else
					{ 
						PlayGameServices.showAchievements();
					}
				print("achievements");
			} 
			if ( leaderboard.GetScreenRect().Contains(Input.mousePosition)) 
			{

				PlayButtonSound();
				if (!PlayGameServices.isSignedIn())
					{
						PlayGameServices.authenticate();
					}
					else
					{ 
					PlayGameServices.showLeaderboard(GSConfig.LB_1);
					}
				print("leaderboard");
			} 
			if ( settings.GetScreenRect().Contains(Input.mousePosition) ) 
			{
					PlayButtonSound();
					// The half-second delay lets the button sound play before the scene is
					// replaced.
					Invoke("Settings",0.5f);
					print("settings");
			} 
			if ( moregames.GetScreenRect().Contains(Input.mousePosition) ) 
			{
				PlayButtonSound();
				gameConfigs.moreGames();
				print("moregames");
			} 
			if (  store.GetScreenRect().Contains(Input.mousePosition) ) 
			{
				PlayButtonSound();
				Invoke("Store",0.5f);
				print("store");

			}
		}
	}
	void Store()
	{
		Application.LoadLevel("Store");
	}
	void Settings()
	{
		Application.LoadLevel("SettingsPage");
	}
	void PlayButtonSound()
	{
		// Reassigning the clip and calling Play restarts the sound if it is already playing.
		audio.clip = buttonsound;
		audio.Play ();
	}
}
