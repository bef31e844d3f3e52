/*
 * Runs a three-second intro and then starts the run. Start resets the static distance and the
 * shown score, keeps the first camera on and turns off the randomtraffic component, tilt1 and g1.
 * NoWait then swaps cameras, turns those components back on and sets started. From then on, Update
 * adds a fifth of Floating's object speed to distance every frame while time runs at normal scale.
 * Other scripts reach this instance through the static mee.
 */
using UnityEngine;

public class cameraswitch : MonoBehaviour
{
    public static bool started = false;
    public GameObject tScore;
    public static int distance;
    public int speed;

    public static cameraswitch mee;
    public tilt1 T1;
    public GameObject g1;
	public randomtraffic sp;
	
    public Camera c1;
    public Camera c2;

    void Start()
    {
        started = false;
		distance = 0;
        tScore = GameObject.Find("SCORE");
        tScore.gameObject.GetComponent<TextMesh>().text = "0";
        sp.enabled = false ;
        c1.enabled = true ;
        c2.enabled = false ;
        T1.enabled = false ;
        g1.SetActive(false);
        // Invoke finds the method by its name, so NoWait must keep that name.
        Invoke("NoWait", 3f);
    }

    void Awake()
    {
        mee = this;
        loadatate.Score = 0;
        // -1 is SleepTimeout.NeverSleep, which keeps the device screen on during play.
        Screen.sleepTimeout = -1;
    }

    void NoWait()
    {
        sp.enabled = true ;
        T1.enabled = true ;
        c1.enabled = false ;
        c2.enabled = true ;
        started = true;
    }

    void Update()
    {
        // Score Calculation
        if (Time.timeScale == 1 && started)
        {
            speed = (int)Floating.mee.Objectspeed;
            // Each frame adds a truncated fifth of the speed. At speed 12 this adds (int)2.4 = 2,
            // and at any speed below 5 it adds nothing.
            distance = distance + (int)(speed * 0.2f);
            tScore.gameObject.GetComponent<TextMesh>().text = distance.ToString();
        }
    }

}
