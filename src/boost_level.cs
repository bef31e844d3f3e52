/*
 * A nitro pickup that creates a nitro object where it stands. When a Player-tagged collider
 * enters, it sets the shared isrotate flag, plays a sound, destroys the nitro and spawns an
 * effect.
 */
using UnityEngine;
using System.Collections;

public class boost_level : MonoBehaviour {
	public GameObject effects;
	private GameObject effectsInst;
	public GameObject nitro;
	private GameObject nitroInstance;
	public AudioClip nitrohit;
	public Animation animat;
	
	private GameObject forplayer;
	public static bool isrotate;
	void Start () {
		nitroInstance=Instantiate(nitro,transform.position,Quaternion.Euler(0,transform.localEulerAngles.y,0))as GameObject;
	}
	
	void OnTriggerEnter (Collider obj)
	{
		if(obj.collider.gameObject.tag=="Player")
			{
			isrotate=true;
			audio.clip=nitrohit;
			audio.Play();
			Destroy(nitroInstance);
			// The effect's yaw is the pickup's yaw minus 180, so a pickup at 90 gives -90.
			effectsInst=Instantiate(effects,transform.position, Quaternion.Euler(new Vector3(0,transform.localEulerAngles.y-180,0)))as GameObject;
				
				StartCoroutine("fillNitro");
				StartCoroutine("respawn");
			 
			}
	}
	
	IEnumerator respawn()
	{
		Debug.Log("respawn");
		// Disabling the collider for one second stops repeat triggers. After that, the nitro is
		// recreated only if it was destroyed.
		gameObject.collider.enabled = false;
		yield return new WaitForSeconds(1.0f);
		if(nitroInstance==null)
		{
			nitroInstance=Instantiate(nitro,transform.position,Quaternion.Euler(0,transform.localEulerAngles.y,0))as GameObject;
		}
		gameObject.collider.enabled = true;
		StopCoroutine("respawn");
	}
}
