using UnityEngine;

/// <summary>
/// Moves the player bike sideways from tilt or keyboard input and awards coins on near misses.
/// </summary>
public class tilt1: MonoBehaviour {
	public AudioClip button;
	private GUITexture nearmiss;		//means dis iz canvas type image(not 3d)
	public float fieldOfView;
	public float speed ;			
	public float tilt ;				
	public bool arrow;
	float moveHorizontal;
	public GameObject Ncamera;
	public bool touch=false;
	public GameObject[] players;
	
	void Start () {
		if(gameConfigs.mee!=null)
		{
			gameConfigs.mee.runActions(gameConfigs.INGAME_page);
		}
		loadatate.Moneyindex = 0;
		nearmiss = GUIUtils.FindAndFit("nearmiss");
		nearmiss.gameObject.SetActive(false); 		//dis particular  gameobject active is false
		
		CheckPlayer();	
	}
	
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			touch = true;
		}
		if(Input.GetMouseButtonUp(0))
		{
			touch=false;
		}
		if(touch)
		{
		}
		if(!touch)
		{
		}
	}
	
	/// <summary>
	/// Velocity is set directly each physics step, so input alone decides sideways speed; the roll
	/// tilts against the motion.
	/// </summary>
	void FixedUpdate ()
	{
		if(arrow)
		{
			moveHorizontal = Input.acceleration.x;
		}
		if(!arrow)
		{
		moveHorizontal = Input.GetAxis ("Horizontal");
		}
		
		Vector3 movement = new Vector3 (moveHorizontal, 0.0f, 0.0f);	//Leftto right movement of player&Vector3=Vector of 3 dimensions
		
		rigidbody.velocity = movement * speed;
		rigidbody.rotation = Quaternion.Euler (0.0f, 0.0f, rigidbody.velocity.x * -tilt);
	}
	void CheckPlayer() {
		for(int i=0; i<players.Length; i++) {
			players[i].gameObject.SetActive(false);
		}
		// PlayerSelection.player is one-based; players must hold at least that many entries.
		players[PlayerSelection.player-1].gameObject.SetActive(true);
		// Bike stats derive from the selected bike: bike 1 gives tilt 3 and speed 12, bike 5
		// gives tilt 5 and speed 20.
		tilt = 3 + (PlayerSelection.player-1)*0.5f;
		speed = tilt * 4;
	}
	void OnTriggerExit(Collider other)		//NEAR MISS TEXT OVERLAY 
	{
		if (other.collider.tag == "miss")	//As you go past car it can show Near miss words
		{
			// The 200 coins are added only while the overlay is hidden, so repeated exits within
			// 0.3 seconds pay once.
			if(!(nearmiss.gameObject.active))
				{
				audio.clip= button;
				audio.Play();
					nearmiss.gameObject.SetActive(true);
					loadatate.Moneyindex+=200;
				}
				
				Invoke("StopNear",0.3f);
		}
		
	}
	void StopNear()
	{
		nearmiss.gameObject.SetActive(false);
	}
	
}
