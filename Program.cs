/*
 * Runs levels without the engine. Load empties the static GameObject.scene and rebuilds the
 * camera, application, PixelReader, grid and button objects. It then sends Awake, Start and Update
 * to every object. Click sends OnMouseDown to one named object and runs one more Update. Main
 * loads the level in its first argument and prints the objects parented to PanelCross, then clicks
 * each further argument and prints the camera and button state.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds a level's scene, starts it and clicks its buttons.
/// Usage: dotnet run -- LEVEL [BUTTON...]
/// </summary>
public class Program {

	/// <summary>
	/// Builds the level's scene afresh, then sends Awake, Start and Update to every object.
	/// </summary>
	public static void Load(int level) {
		// The scene list is static, so without this a second Load would keep the old objects, and
		// Find, which returns the first match, would pick them.
		GameObject.scene.Clear();
		GameObject cameraGame = new GameObject("Main Camera");
		Camera camera = cameraGame.AddComponent<Camera>();
		camera.orthographicSize = 4.9f;
		// MApplication's Awake derives its view from these: height 2 × 4.9 = 9.8, width 9.8 × 9/16
		// = 5.5125.
		camera.aspect = 9f / 16f;
		cameraGame.AddComponent<MultiTouch>();
		new GameObject("Application").AddComponent<MApplication>().currentLevel = level;

		PixelReader reader = new GameObject("PixelReader").AddComponent<PixelReader>();
		reader.pixelPic = reader.gameObject.AddComponent<SpriteRenderer>();
		reader.brushTexture = new SpriteRenderer[0];
		reader.tail = WithRenderer("tail");
		reader.cross = WithRenderer("cross");
		reader.PanelCross = new GameObject("PanelCross");

		GameObject grid = WithRenderer("Grid");
		WithRenderer("ZoomIn").AddComponent<ZoomIn>().cameraGame = camera;
		WithRenderer("ZoomOut").AddComponent<ZoomOut>().cameraGame = camera;
		WithRenderer("ShowGrid").AddComponent<showGrid>().grid = grid;
		new GameObject("Rotator").AddComponent<Rotator>();

		// Each pass runs over the whole scene, in creation order, before the next pass starts, so
		// the camera and Application get Awake before PixelReader does. Objects added during a
		// pass miss that pass, since SendToAll works on a snapshot of the list.
		SendToAll("Awake");
		SendToAll("Start");
		SendToAll("Update");
	}

	/// <summary>
	/// A tap on the named button, then one frame.
	/// </summary>
	public static void Click(string button) {
		GameObject.Find(button).SendMessage("OnMouseDown");
		SendToAll("Update");
	}

	static GameObject WithRenderer(string name) {
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<SpriteRenderer>();
		return gameObject;
	}

	static void SendToAll(string methodName) {
		foreach (GameObject gameObject in GameObject.scene.ToArray()) {
			gameObject.SendMessage(methodName);
		}
	}

	public static void Main(string[] args) {
		Load(int.Parse(args[0]));
		Transform panel = GameObject.Find("PanelCross").transform;
		foreach (GameObject swatch in GameObject.scene.Where(o => o.transform.parent == panel)) {
			Console.WriteLine("swatch " + swatch.name + ": " + Renderer(swatch.name).color + " at " + swatch.transform.localPosition);
		}
		Console.WriteLine("PanelCross: scale " + panel.localScale + ", position " + panel.position);

		foreach (string button in args.Skip(1)) {
			Click(button);
			Console.WriteLine(button + ": camera size " + Camera.main.orthographicSize + " at " + Camera.main.transform.position
				+ ", grid shown " + Renderer("Grid").enabled + ", ZoomIn " + Renderer("ZoomIn").color + ", ZoomOut " + Renderer("ZoomOut").color);
		}
	}

	static SpriteRenderer Renderer(string name) {
		return GameObject.Find(name).GetComponent<SpriteRenderer>();
	}
}
