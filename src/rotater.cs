using UnityEngine;

/// <summary>
/// Spins the object about its local X axis at speed degrees per second.
/// </summary>
public class rotater : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.right, Time.deltaTime * speed);
	}
}
