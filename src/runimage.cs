using UnityEngine;

/// <summary>
/// Scrolls the texture vertically by Time.time*speed, so the offset keeps growing with real time.
/// </summary>
public class runimage : MonoBehaviour {
	public float speed = 5f;
	public static runimage mee;
	private float Offset;
	private bool touch = false;
// Use this for initialization
	void Awake()
	{
		mee=this;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Offset = Time.time*speed;
		renderer.material.mainTextureOffset = new Vector2(0,Offset);
		
	}
}
