using UnityEngine;

/// <summary>
/// Only holds the itemsRotate list and does nothing per frame.
/// </summary>
public class Rotator : MonoBehaviour {
	
	public  GameObject[] itemsRotate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
