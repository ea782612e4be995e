/*
 * Acts as a zoom-in button that shows grey while the camera's MultiTouch has canZoom off, and when
 * tapped while zooming is allowed, sets the camera to orthographic size 4.9 at the origin.
 */
using UnityEngine;

public class ZoomIn : MonoBehaviour {

	public Camera cameraGame;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(cameraGame.GetComponent<MultiTouch>().canZoom == false){
			this.gameObject.GetComponent<SpriteRenderer>().color = Color.gray;
		}else{
			this.gameObject.GetComponent<SpriteRenderer>().color = Color.white;
		}
	}

		void OnMouseDown(){        
			if(cameraGame.GetComponent<MultiTouch>().canZoom == true){
			cameraGame.GetComponent<Camera>().orthographicSize = 4.9f;
			cameraGame.GetComponent<Camera>().transform.position = new Vector3(0f,0f,-10f);
			}
		}


}
