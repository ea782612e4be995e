/*
 * Loads the current level's sprite and rebuilds it in the scene as a grid of spawned tile objects,
 * one per pixel, each tinted with that pixel's color. Tiles for fully transparent pixels are
 * destroyed, and the public static counter ends up holding the number of opaque ones. Each
 * distinct opaque color also gets a swatch placed in a row under PanelCross. Start resets both
 * counters, sets shift from the banner flag, loads the sprite and only then runs readPixel once.
 */
using UnityEngine;
using System.Collections;
using System;

public class PixelReader : MonoBehaviour {
	
	public SpriteRenderer pixelPic;
	public SpriteRenderer[] brushTexture;
	public GameObject tail;
	public GameObject cross;
	public GameObject PanelCross;
	float widthPic;
	float heightPic;
	float shift;
	

	public static int counter = 0;
	private int counterEmpty;



	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		counter = 0;
		counterEmpty = 0;

		if(MApplication.instance.hasBanner == true){

			shift = 1.2f;
			}else{
			shift = 0f;
		}

  
		// The resource path is built from the level number, so level 3 loads "img/pic/pic_3".
		pixelPic.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("img/pic/pic_" + MApplication.instance.currentLevel);

		// Must follow the sprite assignment, because readPixel reads that sprite's rect and
		// texture.
		readPixel();
		print("всего закрашенных элементов = " + counter);
	}

	
	void Update () {

	}

	void readPixel(){

		Color colorBlack = new Color32(0, 0, 0, 255);//чёрный
		Color color00 = new Color32(0, 0, 0, 255);//чёрный
		Color color01 = new Color32(0, 170, 224, 255);//синий
		Color color02 = new Color32(165, 234, 75, 1);//зеленый
		Color color03 = new Color32(240, 221, 0, 255);//желтый
		Color color04 = new Color(240f, 153f, 0f, 255f);//оранжевый
		Color color05 = new Color(255f, 12f, 153f, 255f);//розовый
		Color color06 = new Color(224f, 255f, 240f, 255f);//бирюзовый

		float worldViewHeight = MApplication.instance.worldViewArea.x;
		float worldViewWidth = MApplication.instance.worldViewArea.y;



		if (brushTexture != null) 
		{

			widthPic = pixelPic.sprite.rect.width;
			heightPic = pixelPic.sprite.rect.height;


			int k = 0;
			ArrayList colorList = new ArrayList();

			for (int i = 0; i < widthPic; i++)
			{
				for (int j = 0; j < heightPic; j++)
				{
					// Tiles sit 0.8 units apart and are centred on the origin, so for a width of
					// 10, i = 0 lands at x = -4 and i = 9 at x = 3.2.
					UnityEngine.Object myTail = Instantiate(tail, new Vector3(i * 0.8f - widthPic*0.5f*0.8f , j * 0.8f - heightPic*0.5f*0.8f, 0f), Quaternion.identity);


					// The k suffix gives each tile a distinct name, which the GameObject.Find
					// lookups below depend on.
					myTail.name = myTail.name + k;
					Color c = pixelPic.sprite.texture.GetPixel(i, j);//получаем цвет пикселя
					GameObject.Find(myTail.name).GetComponent<SpriteRenderer>().color = c;//красим

					// Distinct opaque colors are collected in first-seen order, scanning column by
					// column.
					if(!colorList.Contains(c) && c.a != 0f){
						colorList.Add(c);
					}

					

					k++;//счетчик

					if(GameObject.Find(myTail.name).GetComponent<SpriteRenderer>().color.a != 0f)
					{//если  в ячейке не пусто

						counter ++;//считаем сколько всего пикселей в картинке


					}



					// Every cell is counted exactly once, so counter plus counterEmpty equals
					// width times height.
					if(GameObject.Find(myTail.name).GetComponent<SpriteRenderer>().color.a == 0f){//удаляем пустые ячейки


						Destroy(GameObject.Find(myTail.name));
						counterEmpty ++;

					}
				}

			}//end for


			print("закрашенных клеток = " + counter);
			print("пустых клеток = " + counterEmpty);
			print("всего клеток = " + (counterEmpty + counter));

			int n = 0;
            foreach (Color col in colorList) {
		        GameObject myCross = Instantiate(cross, new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;//создаем блок на чтение пикселя
				myCross.name = myCross.name + n;
		        myCross.GetComponent<SpriteRenderer>().color = col;
		        myCross.transform.parent = PanelCross.transform;
		        // Swatches are placed one local unit apart along x, in colorList order.
		        myCross.transform.localPosition = new Vector3(n,0,-1);
		        n++;
			}

			// The panel is only rescaled at 8 or more colors, for example 10 colors give a scale
			// of 1.0, and fewer colors keep its current scale.
			if(n >= 8){
				PanelCross.transform.localScale = new Vector3(n*0.1f,n*0.1f,0f);
			}

			PanelCross.transform.position = new Vector3(-3f,MApplication.instance.worldViewArea.y + 0.5f,0f);

		}

	}

	

}
