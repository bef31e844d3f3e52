using UnityEngine;

/// <summary>
/// Moves the scenery back along z at Objectspeed units a second.
/// </summary>
public class Floating : MonoBehaviour {
	public static Floating mee;
	public float Objectspeed;
	
	void Awake()
	{
		mee = this;
	}
	
	void Update()
	{
		transform.Translate(Vector3.back * Objectspeed * Time.deltaTime);
	}
}
