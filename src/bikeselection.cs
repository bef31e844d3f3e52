/*
 * Slides a container of bike models in steps of 20 units between x -80 and 0. The static mee field
 * holds the most recently awoken instance so that touchEvents can call it.
 */
using UnityEngine;

public class bikeselection : MonoBehaviour {
		
		public static bikeselection mee;
		public GameObject Allbyk;
		private float x;
		void Awake()
		{
			mee = this;
		}
		
		public void bikeMovement(int direction){
			
			print("bikeMovement::"+ direction);
			// Direction 1 moves toward 0 and 0 moves toward -80. At a limit, or with any other
			// value, x stays put but the tween still runs.
			if(direction ==1 && x<0){
				x += 20;
			}
			else if (direction == 0 && x>-80){
				x -= 20;
			}
		
		
		iTween.MoveTo(Allbyk, iTween.Hash("x",x,"time", 0.4f, "easetype", iTween.EaseType.spring));
		
	}
		
		void OnMouseDown() {
		}
		
		void Update() {
		}
}
