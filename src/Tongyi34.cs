/*
 * Sizes and places side images, previous/next buttons, one centred reading button, a title and
 * seven character tiles, three over four, all scaled by xc = short screen side / 720. Start runs
 * the layout once. Tiles one to three call Mo.Instance.tongyiModelZiFoo with a key and "ar", as
 * does the reading button. Tiles four to seven call tongyiModelZiDemo with a key alone.
 */
using UnityEngine;  
using System.Xml.XPath;  
using UnityEngine.UI;

public class Tongyi34 : MonoBehaviour {


	public RectTransform titlew;
	
	public RectTransform leftw;
	public RectTransform rightw;
	
	public RectTransform btnpre;
	public RectTransform btnnext;
	
	public RectTransform btnlangdu;
	public RectTransform btnrjyl;
	public RectTransform btnyqd;
	
	public RectTransform ziw1;
	public RectTransform ziw2;
	public RectTransform ziw3;
	public RectTransform ziw4;
	public RectTransform ziw5;
	public RectTransform ziw6;
	public RectTransform ziw7;
	public RectTransform ziw8;
	
	private float dc;
	private float xc;
	private float bwww;
	private float bhhh;
	private float chang;
	private float duan;
	
	// Use this for initialization
	void Start () {
		
		weizhiFoo ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public void weizhiFoo(){
		
		// chang takes the long screen side and duan the short one, so orientation does not change
		// the arrangement.
		if (Screen.height > Screen.width) {
			dc = Screen.height / 1280.0f;
			xc = Screen.width / 720.0f;
			
			bwww = dc * Screen.height / 2;
			bhhh = xc * Screen.width / 2;
			
			chang = Screen.height;
			duan = Screen.width;
			
		} else {
			dc = Screen.width / 1280.0f;
			xc = Screen.height / 720.0f;
			
			bwww = dc * Screen.width / 2;
			bhhh = xc * Screen.height / 2;
			
			chang = Screen.width;
			duan = Screen.height;
		}
		
		// Side images are vertically centred, each inset 25 units from its edge; the right one is
		// 12 units narrower.
		leftw.sizeDelta = new Vector2 (180 * xc, 271 * xc);
		leftw.position = new Vector3 (180 * xc / 2 + 25 * xc, duan / 2, 0);
		
		rightw.sizeDelta = new Vector2 (168 * xc, 271 * xc);
		rightw.position = new Vector3 (chang - 168 * xc / 2 - 25 * xc, duan / 2, 0);
		
		
		btnpre.sizeDelta = new Vector2 (186 * xc, 186 * xc);
		btnpre.position = new Vector3 (186 * xc / 2, 186 * xc / 2, 0);
		
		btnnext.sizeDelta = new Vector2 (186 * xc, 186 * xc);
		btnnext.position = new Vector3 (chang - 186 * xc / 2, 186 * xc / 2, 0);
		
		// The single reading button is horizontally centred, with its bottom edge 30 units above
		// the screen bottom.
		btnlangdu.sizeDelta = new Vector2 (255 * xc, 87 * xc);
		btnlangdu.position = new Vector3 (chang / 2, 30 * xc + 87 * xc / 2, 0);
		
		titlew.sizeDelta = new Vector2 (330 * xc, 89 * xc);
		titlew.position = new Vector3 (chang / 2, duan - 89 * xc / 2 - 25 * xc, 0);
		
		
		ziw1.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		// Top row: three tiles 200 apart, so the 151-wide tiles have 49-unit gaps; their top edge
		// is 145 below the screen top.
		ziw1.position = new Vector3 (chang / 2 - 200 * xc, duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw2.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw2.position = new Vector3 (chang / 2 , duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw3.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw3.position = new Vector3 (chang / 2 + 200 * xc, duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw4.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		// Bottom row: four tiles at −300, −100, +100 and +300 from centre, which keeps the row
		// symmetric. At xc = 1 on a 1280-wide screen, the centres fall at 340, 540, 740 and 940.
		ziw4.position = new Vector3 (chang / 2 - 300 * xc, duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw5.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw5.position = new Vector3 (chang / 2 - 100 * xc, duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw6.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw6.position = new Vector3 (chang / 2 + 100 * xc, duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw7.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw7.position = new Vector3 (chang / 2 + 300 * xc, duan - 369 * xc - 197 * xc / 2, 0);
		
	}
	
	
	
	public void ziFoo1(){
		// Tiles one to three go through tongyiModelZiFoo with "ar", unlike tiles four to seven,
		// which use tongyiModelZiDemo.
		Mo.Instance.tongyiModelZiFoo ("ai", "ar");
	}
	
	public void ziFoo2(){
		Mo.Instance.tongyiModelZiFoo ("ei", "ar");
	}
	
	public void ziFoo3(){
		Mo.Instance.tongyiModelZiFoo ("ui", "ar");
	}
	
	public void ziFoo4(){
		Mo.Instance.tongyiModelZiDemo ("mei");
	}
	
	public void ziFoo5(){
		Mo.Instance.tongyiModelZiDemo ("nai");
	}
	
	public void ziFoo6(){
		Mo.Instance.tongyiModelZiDemo ("bai");
	}
	
	public void ziFoo7(){
		Mo.Instance.tongyiModelZiDemo ("pi");
	}
	
	public void ziLdFoo(){
		
		Mo.Instance.tongyiModelZiFoo ("ld", "ar");
		
	}
	

}
