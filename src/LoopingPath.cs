using UnityEngine;

/// <summary>
/// Scrolls the road back along z at speed and steps it forward by its length each time it has
/// gone one length.
/// </summary>
public class LoopingPath : MonoBehaviour {
	public static LoopingPath mee;
	public float speed;
	public float length;
	private float gone;
	
	void Awake()
	{
		mee = this;
	}
	
	void Update()
	{
		transform.Translate(Vector3.back * speed * Time.deltaTime);
		gone += speed * Time.deltaTime;
		if(gone >= length)
		{
			gone -= length;
			transform.Translate(Vector3.forward * length);
		}
	}
}
