/*
 * Handles the player's trigger contacts. A coin plays a sound and adds 100 to
 * loadatate.Moneyindex, and a boost increments boostindex. The first enemy contact zeroes the
 * object speed, disables the score counter and calls SetGameOver. That method plays the crash
 * sound and pulls the camera back with iTween. It frees the parent's rotation and swaps the player
 * models for a pushed ragdoll. After 1.5 seconds it loads the LevelComplete scene. isGameOver is
 * static so other scripts can read it.
 */
using UnityEngine;

public class gameover : MonoBehaviour
{
    public AudioClip crash;
    public AudioClip coinsound;

    public GameObject [] players;
    public GameObject ragdoll;
    public static gameover mee;
    public  GUIStyle myTextStyle;
    public cameraswitch TC;
    public  GameObject go,go2;
    public GameObject Ptext;
    public static bool isGameOver;
    public TextMesh MyScore;
    public TextMesh Mymoney;
    private GameObject cam;

    void Start()
    {
        isGameOver = false;
        TC.enabled = true;
        
    }

    void Awake()
    {
        cam = GameObject.Find("Main Camera");
        mee = this;
        Ptext.SetActive(false);
        GameObject.Find("Score").SetActive(true) ;
    }


    public void SetGameOver()
    {
        audio.clip = crash;
        audio.Play();
        cam.gameObject.GetComponent<CAMMOVE>().enabled = false;
        iTween.MoveTo(cam, iTween.Hash("y",  8, "z", -180.0f, "time", 2f, "easetype", iTween.EaseType.spring));
        // The parent must carry tilt1, Rigidbody and BoxCollider components; if any is absent,
        // GetComponent returns null and these lines throw NullReferenceException.
        transform.parent.gameObject.GetComponent<tilt1>().enabled = false;
        transform.parent.gameObject.GetComponent<Rigidbody>().freezeRotation = false;
        LoopingPath.mee.speed = 0;
        for (int i = 0; i < players.Length; i++)
        {
            players[i].gameObject.SetActive(false);
        }


        ragdoll.gameObject.SetActive(true);
        // Iterating a Transform visits only its direct children, so Bip001 must sit directly under
        // the ragdoll.
        foreach (Transform t in ragdoll.transform)
        {
            if (t.gameObject.name == "Bip001")
            {
                t.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.forward * -500);

            }
        }
        transform.parent.gameObject.GetComponent<BoxCollider>().enabled = true;
        Invoke("Results", 1.5f) ;
        print("setGameOver");
    }

	void Results () {
		// Invoked by name from SetGameOver, so the method name must stay unchanged.
		Application.LoadLevel("LevelComplete");
	}

    void  OnTriggerEnter ( Collider other)
    {
        if (other.gameObject.tag == "Coin") { audio.clip = coinsound; audio.Play();
        loadatate.Moneyindex += 100;
        }
        if (other.gameObject.tag == "boost") { loadatate.boostindex++ ; }

        if (!isGameOver && other.gameObject.tag == "enemy")
        {
            Floating.mee.Objectspeed = 0;
			other.gameObject.rigidbody.AddForce(Vector3.forward * -1000);
            // Disabling cameraswitch stops its Update, which freezes the distance score at its
            // crash value.
            TC.enabled = false;
            SetGameOver();
            // Once set, later enemy contacts skip this block, so the crash sequence runs only once
            // per run.
            isGameOver = true;
        }
    }

    void stop()
    {
        Time.timeScale = 0;
    }

    /// <summary>
    /// Mutes all audio and shows the pause text without changing the time scale.
    /// </summary>
    public void Pause()
    {
        AudioListener.volume = 0;
        Ptext.SetActive(true);
        print("pause ho gaya");
    }
}
