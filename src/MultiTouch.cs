using UnityEngine;

/// <summary>
/// Sits on the game camera; the zoom buttons work only while canZoom is true.
/// </summary>
public class MultiTouch : MonoBehaviour {

	public bool canZoom = true;
}
