/*
 * Checks the game scripts through Program.Load and Program.Click: each test rebuilds the scene,
 * looks objects up by name and compares renderer colours, counts, positions and camera values.
 * Load clears the static scene, but statics such as PixelReader.counter, Time.timeScale and
 * MApplication.instance are left to the scripts to reset. Expected colours are made from Color32,
 * so they pass through the same division by 255 as pixels read from the pictures. Assert.Equal
 * then compares the float fields exactly.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One class, as the scripts share static state. pic_2 is 3 × 2: top row red, clear, blue; bottom
/// row green, red, clear. pic_3 has 12 colours.
/// </summary>
public class GameTests {

	static readonly Color red = new Color32(255, 0, 0, 255);
	static readonly Color green = new Color32(0, 255, 0, 255);
	static readonly Color blue = new Color32(0, 0, 255, 255);

	static Color ColorOf(string name) {
		return GameObject.Find(name).GetComponent<SpriteRenderer>().color;
	}

	[Fact]
	public void LevelPictureKeepsOneCellPerVisiblePixel() {
		Program.Load(2);
		Assert.Equal(4, PixelReader.counter);
		// Clone numbers run column by column from the bottom, index = x × 2 + y: green (0,0) is 0,
		// red (0,1) is 1 and red (1,0) is 2. The clear pixels (1,1) and (2,0) leave 3 and 4
		// unused, and blue (2,1) is 5.
		Assert.Equal(green, ColorOf("tail(Clone)0"));
		Assert.Equal(red, ColorOf("tail(Clone)1"));
		Assert.Equal(red, ColorOf("tail(Clone)2"));
		Assert.Null(GameObject.Find("tail(Clone)3"));
		Assert.Null(GameObject.Find("tail(Clone)4"));
		Assert.Equal(blue, ColorOf("tail(Clone)5"));

		Time.timeScale = 0f;
		Program.Load(3);
		Assert.Equal(12, PixelReader.counter);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PaletteHasOneSwatchPerColourInFirstSeenOrder() {
		Program.Load(2);
		Transform panel = GameObject.Find("PanelCross").transform;
		// In that numbering the colours first appear as green, red, blue, and swatch n is expected
		// at local x = n.
		Color[] colours = { green, red, blue };
		for (int n = 0; n < colours.Length; n++) {
			GameObject swatch = GameObject.Find("cross(Clone)" + n);
			Assert.Equal(colours[n], ColorOf(swatch.name));
			Assert.Equal(n, swatch.transform.localPosition.x);
			Assert.Same(panel, swatch.transform.parent);
		}
		Assert.Null(GameObject.Find("cross(Clone)3"));
		Assert.Equal(1f, panel.localScale.x);
		Assert.Equal(-3f, panel.position.x);
		// With a view width of 9.8 × 9/16 = 5.5125, this expects y = 6.0125.
		Assert.Equal(MApplication.instance.worldViewArea.y + 0.5f, panel.position.y);

		Program.Load(3);
		Assert.NotNull(GameObject.Find("cross(Clone)11"));
		Assert.Equal(1.2f, GameObject.Find("PanelCross").transform.localScale.x, 3);
	}

	[Fact]
	public void ZoomInSetsTheCloseViewWhileZoomIsAllowed() {
		Program.Load(2);
		Camera camera = Camera.main;
		camera.orthographicSize = 20f;
		Program.Click("ZoomIn");
		Assert.Equal(4.9f, camera.orthographicSize);
		Assert.Equal(new Vector3(0f, 0f, -10f), camera.transform.position);

		camera.orthographicSize = 20f;
		camera.GetComponent<MultiTouch>().canZoom = false;
		Program.Click("ZoomIn");
		Assert.Equal(20f, camera.orthographicSize);
		Assert.Equal(Color.gray, ColorOf("ZoomIn"));

		camera.GetComponent<MultiTouch>().canZoom = true;
		Program.Click("ZoomIn");
		Assert.Equal(Color.white, ColorOf("ZoomIn"));
	}

	[Fact]
	public void ZoomOutSetsTheWideViewWhileZoomIsAllowed() {
		Program.Load(2);
		Camera camera = Camera.main;
		Program.Click("ZoomOut");
		Assert.Equal(34f, camera.orthographicSize);
		Assert.Equal(new Vector3(0f, 0f, -10f), camera.transform.position);

		camera.orthographicSize = 20f;
		camera.GetComponent<MultiTouch>().canZoom = false;
		Program.Click("ZoomOut");
		Assert.Equal(20f, camera.orthographicSize);
	}

	[Fact]
	public void ShowGridTogglesTheGrid() {
		Program.Load(2);
		SpriteRenderer grid = GameObject.Find("Grid").GetComponent<SpriteRenderer>();
		Program.Click("ShowGrid");
		Assert.False(grid.enabled);
		Program.Click("ShowGrid");
		Assert.True(grid.enabled);
	}
}
