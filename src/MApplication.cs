using UnityEngine;

/// <summary>
/// The game's application object: PixelReader reads the level and the camera's view area from its instance.
/// </summary>
public class MApplication : MonoBehaviour {

	public static MApplication instance;
	public bool hasBanner = false;
	public int currentLevel = 1;
	/// <summary>
	/// The game camera's view in world units: x its height, y its width.
	/// </summary>
	public Vector2 worldViewArea;

	void Awake () {
		instance = this;
		float height = Camera.main.orthographicSize * 2f;
		worldViewArea = new Vector2(height, height * Camera.main.aspect);
	}
}
