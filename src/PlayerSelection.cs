/*
 * Drives a player selection screen where arrow buttons step through five player models, and each
 * model's lock state is kept in PlayerPrefs. Start finds the screen textures, shows the model for
 * the static player index and calls CheckLocks. Left and Right change that index within 1 to 5 and
 * call CheckLocks again, which toggles the buy and price overlays and swaps the play button
 * texture. Update reads whether the current buy overlay is active to choose between starting the
 * level through BoardLevel, buying the model with the coin balance stored under "score", or
 * opening the store.
 */
using UnityEngine;
using System.Collections;

public class PlayerSelection : MonoBehaviour {
	public AudioClip button;
	public AudioClip button1;
	private GUITexture avb;
	
	public GameObject set;
	private GUITexture left;			// GUItexture and GUIText are same means its coming under viewport(not in 3d orientaion)
	private GUITexture right;
	private GUITexture selectbike;
	/// <summary>
	/// Indexed by player-1, so it needs at least five entries because Right lets player reach 5.
	/// </summary>
	public GameObject[] players;
	
	private GUITexture play_btn;
	private GUITexture bottom;
	private GUITexture back;
	private GUITexture store;
	private GUITexture top;
	/// <summary>
	/// The play button shows this texture when the current model is owned, and shows buy when it is
	/// locked.
	/// </summary>
	public Texture play;
	public Texture buy;
	
	/// <summary>
	/// The active flag of the current buyN overlay is the lock state that Update checks before
	/// starting a level or buying.
	/// </summary>
	private GUITexture buy1;
	private GUITexture buy2;
	private GUITexture buy3;
	private GUITexture buy4;
	private GUITexture buy5;
	private GUITexture c1;
	private GUITexture c2;
	private GUITexture c3;
	private GUITexture c4;
	private GUITexture c5;
	private GUITexture p1;
	private GUITexture p2;
	private GUITexture p3;
	private GUITexture p4;
	private GUITexture p5;
	
	/// <summary>
	/// The 1-based selection survives scene loads as a static field, and tilt1.CheckPlayer reads it
	/// to pick the in-game model and its handling.
	/// </summary>
	public static int player=1;
	public int tcoins;
	
	/// <summary>
	/// A price is looked up as playerprice[player-1], so player 3 costs playerprice[2], which is
	/// 300000.
	/// </summary>
	public static int []playerprice = {0,100000,300000,500000,1000000};
	
	/// <summary>
	/// The first model starts owned. The other flags start at 0 and serve as the default when
	/// CheckLocks reads PlayerPrefs.
	/// </summary>
	public static int player1buyed = 1;
	public static int player2buyed = 0;
	public static int player3buyed = 0;
	public static int player4buyed = 0;
	public static int player5buyed = 0;
	
	private GUITexture plus;
	private GUIText coinstext;
	
	void Start()
	{
		print("LevelSelected :"+LevelSelection.level);
		left = GUIUtils.FindAndFit("left");				// simply visable on screen
		right = GUIUtils.FindAndFit("right");
		play_btn = GUIUtils.FindAndFit("play");
		selectbike = GUIUtils.FindAndFit("selectbike");
		avb = GUIUtils.FindAndFit("avb");
		
		back = GUIUtils.FindAndFit("back");
		store = GUIUtils.FindAndFit("store");
		buy1 = GUIUtils.FindAndFit("buy1");
		buy2 = GUIUtils.FindAndFit("buy2");
		buy3 = GUIUtils.FindAndFit("buy3");
		buy4 = GUIUtils.FindAndFit("buy4");
		buy5 = GUIUtils.FindAndFit("buy5");
		
		c1 = GUIUtils.FindAndFit("c1");
		c2 = GUIUtils.FindAndFit("c2");
		c3 = GUIUtils.FindAndFit("c3");
		c4 = GUIUtils.FindAndFit("c4");
		c5 = GUIUtils.FindAndFit("c5");
		
		p1 = GUIUtils.FindAndFit("p1");
		p2 = GUIUtils.FindAndFit("p2");
		p3 = GUIUtils.FindAndFit("p3");
		p4 = GUIUtils.FindAndFit("p4");
		p5 = GUIUtils.FindAndFit("p5");
		
		coinstext=GameObject.Find("coinstext").guiText;
		coinstext.guiText.text=PlayerPrefs.GetInt("score").ToString();
		// Font size is 3% of the screen width, so a 1280-pixel-wide screen gives (int)38.4, which
		// is 38.
		coinstext.guiText.fontSize =(int)(Screen.width*0.03f);
		plus = GUIUtils.FindAndFit("plus_btn"); 
		
		// Local copy of the coin balance. A purchase reduces it and writes it straight back under
		// "score".
		tcoins=PlayerPrefs.GetInt("score");
	
		// Each pass hides one model and then reactivates the selected one. After the loop only
		// players[player-1] is left active, and it is tweened to x 0.
		for(int i=0; i<players.Length; i++) {
			players[i].gameObject.SetActive(false);
			players[player-1].gameObject.SetActive(true);
			iTween.MoveTo(players[player-1].gameObject, iTween.Hash("x", 0, "time", 0.4f, "easetype", iTween.EaseType.spring ));
		}
		// Sets the overlays and play texture for the selection that is restored from the static
		// field.
		CheckLocks();
	}
	/// <summary>
	/// Hides all fifteen overlay textures. CheckLocks calls this first and then turns back on only
	/// the ones for the current player.
	/// </summary>
	void UnlockAll() {
		buy1.gameObject.SetActive(false);
		buy2.gameObject.SetActive(false);
		buy3.gameObject.SetActive(false);
		buy4.gameObject.SetActive(false);
		buy5.gameObject.SetActive(false);
		c1.gameObject.SetActive(false);
		c2.gameObject.SetActive(false);
		c3.gameObject.SetActive(false);
		c4.gameObject.SetActive(false);
		c5.gameObject.SetActive(false);
		p1.gameObject.SetActive(false);
		p2.gameObject.SetActive(false);
		p3.gameObject.SetActive(false);
		p4.gameObject.SetActive(false);
		p5.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The half-second wait lets the button sound start before the scene changes.
	/// </summary>
	IEnumerator BackLevel() {
		yield return new WaitForSeconds(0.5f);	
	Application.LoadLevel("LevelSelection");
	}
	void Update () {
		
		// On a mouse or touch press, each button's screen rect is tested against the pointer on
		// its own. The checks are separate ifs, not else-ifs.
		if(Input.GetMouseButtonDown(0))
		{
			if(left.GetScreenRect().Contains(Input.mousePosition))          // means life contain mouse on screen / SO dis is to detect the touch on screen
				{
				Left ();
				ButtonSound();
				}
			
			if(right.GetScreenRect().Contains(Input.mousePosition))
				{
				Right ();
				ButtonSound();
				}
			if(back.GetScreenRect().Contains(Input.mousePosition))
			{
			ButtonSound1();
				StartCoroutine("BackLevel");
				
			}
			if(plus.GetScreenRect().Contains(Input.mousePosition))
			{
			ButtonSound1();
				Application.LoadLevel("store");
				
			}
			if(store.GetScreenRect().Contains(Input.mousePosition))
			{
			ButtonSound1();
				Application.LoadLevel("store");
				
			}
				
			if(play_btn.GetScreenRect().Contains(Input.mousePosition))
			{
			ButtonSound1();
				// Player 1 is never locked, so pressing play always loads the level.
				if(player == 1)
				{
					
					Debug.Log("Player1Selected");
					StartCoroutine("BoardLevel");
				} else if (player == 2) {
						// The owned test runs before the purchase test. A successful purchase
						// hides the overlay, so the level does not start on the same tap, and a
						// second tap plays.
						if(!buy2.gameObject.active)
					{StartCoroutine("BoardLevel");
					Debug.Log("Player2Selected");
					}
					// Example: with 150000 coins, buying player 2 at 100000 leaves 50000. This is
					// saved to PlayerPrefs along with player2buyed set to 1.
					if(buy2.gameObject.active&& tcoins>=playerprice[1])
					{
						
						play_btn.guiTexture.texture = play;
						buy2.gameObject.SetActive(false);
						
						player2buyed=1;
						PlayerPrefs.SetInt("player2buyed",player2buyed);
						tcoins-=playerprice[1];
						PlayerPrefs.SetInt("score",tcoins);
						print("reduce second price value");
						
					}
					// This runs after the purchase check. It only opens the store when the overlay
					// is still showing, which means the balance was below the price.
					if(buy2.gameObject.active && tcoins<playerprice[1])
					{
						Application.LoadLevel("store");
						print("No money");
					}
					
				} else if (player == 3) {
						if(!buy3.gameObject.active)
					{StartCoroutine("BoardLevel");
					Debug.Log("Player3Selected");
					}
					if(buy3.gameObject.active&& tcoins>=playerprice[2])
					{
						
						play_btn.guiTexture.texture = play;
						buy3.gameObject.SetActive(false);
						
						player3buyed=1;
						PlayerPrefs.SetInt("player3buyed",player3buyed);
						tcoins-=playerprice[2];
						PlayerPrefs.SetInt("score",tcoins);
						print("reduce third price value");
						
					}
					if(buy3.gameObject.active && tcoins<playerprice[2])
					{
						Application.LoadLevel("store");
						print("No money");
					}
				} else if (player == 4) {
						if(!buy4.gameObject.active)
					{StartCoroutine("BoardLevel");
					Debug.Log("Player4Selected");
					}
					if(buy4.gameObject.active&& tcoins>=playerprice[3])
					{
						
						play_btn.guiTexture.texture = play;
						buy4.gameObject.SetActive(false);
						
						player4buyed=1;
						PlayerPrefs.SetInt("player4buyed",player4buyed);
						tcoins-=playerprice[3];
						PlayerPrefs.SetInt("score",tcoins);
						print("reduce fourth price value");
						
					}
					if(buy4.gameObject.active && tcoins<playerprice[3])
					{
						Application.LoadLevel("store");
						print("No money");
					}
				} else if (player == 5) {
						if(!buy5.gameObject.active)
					{StartCoroutine("BoardLevel");
					Debug.Log("Player5Selected");
					}
					if(buy5.gameObject.active&& tcoins>=playerprice[4])
					{
						
						play_btn.guiTexture.texture = play;
						buy5.gameObject.SetActive(false);
						
						player5buyed=1;
						PlayerPrefs.SetInt("player5buyed",player5buyed);
						tcoins-=playerprice[4];
						PlayerPrefs.SetInt("score",tcoins);
						print("reduce fifth price value");
						
					}
					if(buy5.gameObject.active && tcoins<playerprice[4])
					{
						Application.LoadLevel("store");
						print("No money");
					}
				}
				
			}
			// Refreshes the coin label after every press so that a purchase shows at once.
			coinstext.guiText.text=PlayerPrefs.GetInt("score").ToString();
		}
		
		
	}
	/// <summary>
	/// Example: from player 3, players[1] is activated at x 20 and slides to 0, players[2] is
	/// hidden, and player becomes 2. At player 1 nothing moves, but CheckLocks still runs.
	/// </summary>
	void Left () {
		
		if(player > 1)
		{
		players[player-2].gameObject.SetActive(true);				//when we touch left
		players[player-2].transform.position = new Vector3(20, players[player-2].transform.position.y, players[player-2].transform.position.z);
		iTween.MoveTo(players[player-2].gameObject, iTween.Hash("x", 0f, "time", 0.4f, "easetype", iTween.EaseType.spring ));
		players[player-1].gameObject.SetActive(false);
		player--;
		}
		
		CheckLocks();
	}
	/// <summary>
	/// Example: from player 1, players[0] is hidden, players[1] starts at x -20 and slides to 0,
	/// and player becomes 2. At 5 nothing moves.
	/// </summary>
	void Right () {
		
		if(player < 5)
		{
			players[player-1].gameObject.SetActive(false);	
			players[player].gameObject.SetActive(true);				//when we touch right
			players[player].transform.position = new Vector3(-20, players[player].transform.position.y, players[player].transform.position.z);
			iTween.MoveTo(players[player].gameObject, iTween.Hash("x", 0f, "time", 0.4f, "easetype", iTween.EaseType.spring ));
			player++;
		}
	
		CheckLocks();
	}
	/// <summary>
	/// Player 1 skips the PlayerPrefs lookup. For players 2 to 5, "playerNbuyed" is read with the
	/// static flag as the default. A value of 1 hides the overlays and shows the play texture. Any
	/// other value shows pN and buyN and the buy texture. cN is shown in both cases.
	/// </summary>
	void CheckLocks ()
	{
		if(player == 1)
		{
			UnlockAll();
			c1.gameObject.SetActive(true);
			p1.gameObject.SetActive(true);
			play_btn.guiTexture.texture = play;
		}
		if (player == 2)
		{
			if (PlayerPrefs.GetInt("player2buyed",player2buyed) == 1)
			{
				UnlockAll();
				p2.gameObject.SetActive(false);
				buy2.gameObject.SetActive(false);
				play_btn.guiTexture.texture = play;
				print("Player2Unlocked");
				
			} else {
				UnlockAll();
				p2.gameObject.SetActive(true);
					play_btn.guiTexture.texture = buy;
				buy2.gameObject.SetActive(true);
				print("Player2Locked");
			}
			c2.gameObject.SetActive(true);
			
		}
		if (player == 3)
		{
			if (PlayerPrefs.GetInt("player3buyed",player3buyed) == 1)
			{
				UnlockAll();
				p3.gameObject.SetActive(false);
				play_btn.guiTexture.texture = play;
				buy3.gameObject.SetActive(false);
				print("Player3Unlocked");
				
			} else{
				UnlockAll();
				p3.gameObject.SetActive(true);
					play_btn.guiTexture.texture = buy;
				buy3.gameObject.SetActive(true);
print("Player3Locked");
			}
			c3.gameObject.SetActive(true);
			
		}
		if (player == 4)
		{
			if (PlayerPrefs.GetInt("player4buyed",player4buyed) == 1)
			{
				UnlockAll();
				p4.gameObject.SetActive(false);
				play_btn.guiTexture.texture = play;
				buy4.gameObject.SetActive(false);
				print("Player4Unlocked");
				
			} else{
				UnlockAll();
				p4.gameObject.SetActive(true);
					play_btn.guiTexture.texture = buy;
				buy4.gameObject.SetActive(true);
				print("Player4Locked");
			}
			c4.gameObject.SetActive(true);
			
		}
		if (player == 5)
		{
			if (PlayerPrefs.GetInt("player5buyed",player5buyed) == 1)
			{
				UnlockAll();
				p5.gameObject.SetActive(false);
				play_btn.guiTexture.texture = play;
				buy5.gameObject.SetActive(false);
				print("Player5Unlocked");
				
			} else{
				UnlockAll();
				p5.gameObject.SetActive(true);
					play_btn.guiTexture.texture = buy;
				buy5.gameObject.SetActive(true);
					print("Player5Locked");
			}
			c5.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// LevelSelection.level 1, 2 and 3 map to the highway, city and snow scenes. Any other value
	/// loads nothing after the delay.
	/// </summary>
	IEnumerator BoardLevel() {
		yield return new WaitForSeconds(0.5f);
			if(LevelSelection.level==1)
		{ 
			Application.LoadLevel("highway");
		}
		if(LevelSelection.level==2)
		{ 
			Application.LoadLevel("city");
		}
		if(LevelSelection.level==3)
		{ 	
			Application.LoadLevel("snow");
		}
	}
	
	/// <summary>
	/// Both sound methods swap the clip on this object's AudioSource before playing. Arrows use
	/// button, and the other buttons use button1.
	/// </summary>
	void ButtonSound () {

		audio.clip = button;
		audio.Play();

	}
	void ButtonSound1 () {

		audio.clip = button1;
		audio.Play();
	}
		
				
}
