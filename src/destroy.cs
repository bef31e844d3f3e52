/*
 * Destroys anything entering its trigger and refreshes the money text from loadatate.Moneyindex,
 * which is also shown on Awake.
 */
using UnityEngine;

public class destroy : MonoBehaviour {

	public TextMesh Tmoney;
	public TextMesh TScore;
	void Awake(){
				
		Tmoney.text = "" + loadatate.Moneyindex;
	}
	void  OnTriggerEnter ( Collider other   )
	{
		Destroy(other.gameObject);
		Tmoney.text="" + loadatate.Moneyindex;
	}
}
