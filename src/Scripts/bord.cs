/*
 * Moves the object at start to a bottom screen corner, 8 units in front of the main camera.
 */
using UnityEngine;


[System.Serializable]
public class bord : MonoBehaviour {
	public int type;
	private Camera cam;
	 
	
	// Use this for initialization
	public void Start () {
		cam=GameObject.FindGameObjectWithTag("MainCamera").camera;
		 
		// Type 1 takes bottom-left, type 2 bottom-right; any other value leaves the position
		// untouched.
		if (type==1) transform.position=cam.ScreenToWorldPoint(new Vector3(0,0,8));
		else if (type==2) transform.position=cam.ScreenToWorldPoint(new Vector3(Screen.width,0,8));
	}
}
