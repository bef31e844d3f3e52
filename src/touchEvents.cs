/*
 * Handles clicks on scene objects by matching the clicked object's name against fixed strings. It
 * can restart, animate the title, scroll bikes, choose a level, pause, resume, or return to the
 * menu. The chosen level is stored in loadatate.levelindex and loaded when a bike is tapped.
 */
using UnityEngine;

public class touchEvents : MonoBehaviour {
	
	void Start () {
	
	}
	
void OnMouseDown() 
{
	
		if(transform.name == "try again")										//This is for try again
		{
			// PBUTTON sets timeScale to 0, so it is reset here before reloading the current scene.
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
		}
		if(transform.name == "play")
		{
			iTween.MoveTo(GameObject.Find("play"), iTween.Hash("z", -130f, "time", 0.4f, "easetype", iTween.EaseType.spring ));
			iTween.MoveTo(GameObject.Find("title"), iTween.Hash("z",-130.19f,"time", 0.4f, "easetype", iTween.EaseType.spring ));
		}
		if(transform.name == "Right")
		{
		
			// "Right" passes 0, which shifts the bikes toward -80. "Left" passes 1, which shifts
			// them back toward 0.
			bikeselection.mee.bikeMovement(0);
		}
		if(transform.name == "Left")
		{
			bikeselection.mee.bikeMovement(1);
		}
		
		if(transform.name == "city")
		{
			loadatate.levelindex = "city";
			Application.LoadLevel("bike selection");
		}
		if(transform.name == "highway")
		{
			loadatate.levelindex = "highway";
		Application.LoadLevel("bike selection");
		}
		
		if(transform.name == "snow")
		{
			loadatate.levelindex = "snow";
			Application.LoadLevel("bike selection");
		}
		if(transform.name == "bike 1" ||transform.name == "bike 2" || transform.name == "bike 3" || transform.name == "bike 4" ||transform.name == "bike 5" )
		{
			print("you touch bike");
			Application.LoadLevel(loadatate.levelindex);
		}
		
		
		if(transform.name == "PBUTTON")
		{
			Time.timeScale = 0;
			gameover.mee.Pause();
		}
		if(transform.name == "RESUME")
		{
			// Volume follows the "sound" preference. Any value other than "True" or "False" leaves
			// the volume as it was.
			if (PlayerPrefs.GetString ("sound") == "True")
			{
				AudioListener.volume = 1;
			}
			if(PlayerPrefs.GetString("sound") == "False")
			{
				AudioListener.volume = 0;
			}
			
			Time.timeScale = 1;
			gameover.mee.Ptext.SetActive(false);
		}
		
		if(transform.name == "MENU")
		{
			print(PlayerPrefs.GetString("sound"));
			if (PlayerPrefs.GetString ("sound") == "True")
			{
				AudioListener.volume = 1;
			}
			if(PlayerPrefs.GetString("sound") == "False")
			{
				AudioListener.volume = 0;
			}
			
			Debug.Log("menuClicked");
			Time.timeScale = 1;
			Application.LoadLevel("menu");
		}
}
	public static int []bikeprice = {0,10000,300000,50000,60000};
}
