/*
 * Spawns random vehicle prefabs at random x positions while the game runs. The spawn rate and the
 * shared object speed rise with the seconds that Timer counts.
 */
using UnityEngine;
using System;

public class randomtraffic : MonoBehaviour {
	public GameObject[] vehicles;
	public float timeElapsed;
	public bool powerup;
	public static int time1=0;
	public float Itemcycle=0.5f; // every x second we spawn a car/zepplin
	
	void Start()
	{
		time1 = 0 ;
		InvokeRepeating("Timer",1,1);
	}
	void Timer()
	{
		if(cameraswitch.started)
			time1++;
	
	}
	
	void Update () {
		if(cameraswitch.started && !gameover.isGameOver)
		{
		// At 30 seconds or less, a spawn comes every 1 second at speed 6. From 31 to 59 seconds it
		// is every 0.7 seconds at speed 8.
		if(time1 <= 30)
		{
			Itemcycle = 1;
			Floating.mee.Objectspeed = 6 ;
		}
		if(time1 > 30 && time1 < 60)
		{
			Itemcycle = 0.7f;
			Floating.mee.Objectspeed = 8;
		}
		// At exactly 60 no branch matches, so the values from the 31 to 59 stage stay.
		if(time1 > 60)
		{
			Itemcycle = 0.5f;
			Floating.mee.Objectspeed = 10;
		}
		
		
		
		timeElapsed += Time.deltaTime;
		if(timeElapsed > Itemcycle) {
			int item = UnityEngine.Random.Range (0, vehicles.Length);//  random from our selection
			GameObject temp = Instantiate(vehicles[item]) as GameObject;
			Vector3 ap = temp.transform.position;
			
					// The integer Range excludes its maximum, so x is in the range -6 to 7.
					temp.transform.position = new Vector3(UnityEngine.Random.Range(-6,8),ap.y,ap.z);
			
			// Subtracting keeps any extra time. For example, 1.1 seconds elapsed with a 1-second
			// cycle carries 0.1 into the next cycle.
			timeElapsed -= Itemcycle; 
			
			powerup = !powerup;
		}
		}
		else{
			// Before the start or after game over, the counter is cancelled and objects stop
			// moving.
			CancelInvoke("Timer");
			Floating.mee.Objectspeed = 0;
		}
	}
}
