/*
 * Turns a one-finger vertical drag inside scrollArea into a scrollPosition offset, when GameStatus
 * enables drag scrolling at start.
 */
using UnityEngine;

public class ScrollControll : MonoBehaviour {

	public Vector2 scrollPosition = Vector2.zero;
	public bool enabled = true;
	public Rect scrollArea = new Rect(0,0,10000,10000);

	public void reset(){
		scrollPosition = Vector2.zero;
		scrollArea = new Rect(0,0,10000,10000);
	}

	void Start () {
		enabled = GameStatus.isScrollDragEnabled();
	}
		
	void Update () {
		if(enabled){
			if (Input.touchCount > 0)
			{ 
				Touch touch = Input.touches[0];	
		 
				if(touch.phase == TouchPhase.Moved){

					if(touch.position.x >=  scrollArea.x){
						// Width gets 10 extra pixels of slack on the right; the other edges are
						// exact.
						if (touch.position.x <= scrollArea.width + scrollArea.x+10){
							if ( touch.position.y >= scrollArea.y){
								if (touch.position.y  <= scrollArea.height + scrollArea.y ){
									// The drag delta is scaled by 5, so a 4-pixel move adds 20.
									scrollPosition.y += touch.deltaPosition.y*5;

									Debug.Log ("Touch: "+touch.position +" Rect: "+ scrollArea);
								}
							}
						}
					}
				}
			}
		}
	}
}
