/*
 * Destroys objects entering its trigger, except while the primary mouse button is held; Update
 * tracks that through a flag set on press and release.
 */
using UnityEngine;


public class destroyall : MonoBehaviour {

	private bool destroyObj;

	void Start () {
		destroyObj = true;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			destroyObj = false;
				}
		if(Input.GetMouseButtonUp(0)) {
			destroyObj = true;
				}
	}
	void  OnTriggerEnter ( Collider other   )
	{

		if(destroyObj) {
			Destroy(other.gameObject);
		}
	}
}
