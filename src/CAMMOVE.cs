using UnityEngine;

/// <summary>
/// Camera follow: keeps the camera's starting offset to the target.
/// </summary>
public class CAMMOVE : MonoBehaviour {
	public Transform target;
	private Vector3 offset;
	
	void Start()
	{
		offset = transform.position - target.position;
	}
	
	void LateUpdate()
	{
		transform.position = target.position + offset;
	}
}
