using UnityEngine;

/// <summary>
/// This class was created to consider the deepness of all child elements
/// </summary>
public class LevelEndPosition : MonoBehaviour {

	private float x;

	// Use this for initialization
	void Start () {
	}
	/// <summary>
	/// Loops every child of level box, getting the furthest point 
	/// </summary>
	public float X {
		get{
			// x is kept between calls and only grows, so a child moving back never lowers it, and
			// it never drops below 0.
			for(int i=transform.childCount,j=0;j<i;j++){
				Transform child = transform.GetChild(j);
				if(child.position.x+0.5f>x){
					x = child.position.x+0.5f;
				}
			}
			return x;
			}
				}
}
