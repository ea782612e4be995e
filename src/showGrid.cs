using UnityEngine;

public class showGrid : MonoBehaviour {


	public GameObject grid;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		void OnMouseDown(){
			// Each tap flips only the renderer, so the grid object itself stays active.
			if(grid.GetComponent<SpriteRenderer>().enabled == true){
				grid.GetComponent<SpriteRenderer>().enabled = false;
			}else{
				grid.GetComponent<SpriteRenderer>().enabled = true;
			}
		}
}
