/*
 * Sizes and places a page's two side images, previous/next buttons, two action buttons, title and
 * five character tiles. Every size is a design value times xc, which is short screen side / 720.
 * Start runs the layout once. Each tile handler sends one fixed key to
 * Mo.Instance.tongyiModelZiDemo. The two action handlers call Mo.Instance.tongyiModelZiFoo with
 * their key and "ar".
 */
using UnityEngine;  
using System.Xml.XPath;  
using UnityEngine.UI;

public class Tongyi23 : MonoBehaviour {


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
		
		// Long side goes to chang and short side to duan, so portrait and landscape produce the
		// same arrangement.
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
		



		// leftw is vertically centred 25 units in from the left edge, and rightw mirrors it 25
		// units in from the right edge.
		leftw.sizeDelta = new Vector2 (180 * xc, 271 * xc);
		leftw.position = new Vector3 (180 * xc / 2 + 25 * xc, duan / 2, 0);
		
		rightw.sizeDelta = new Vector2 (168 * xc, 271 * xc);
		rightw.position = new Vector3 (chang - 168 * xc / 2 - 25 * xc, duan / 2, 0);
		
		
		// Previous and next are 186-unit squares sitting flush in the bottom-left and bottom-right
		// corners.
		btnpre.sizeDelta = new Vector2 (186 * xc, 186 * xc);
		btnpre.position = new Vector3 (186 * xc / 2, 186 * xc / 2, 0);
		
		btnnext.sizeDelta = new Vector2 (186 * xc, 186 * xc);
		btnnext.position = new Vector3 (chang - 186 * xc / 2, 186 * xc / 2, 0);
		
		
		
		btnrjyl.sizeDelta = new Vector2 (165 * xc, 87 * xc);
		// Both action buttons share a row whose bottom is 30 units above the screen bottom, with
		// centres 160 left and 98 right of the middle. At xc = 1 on a 1280-wide screen they span
		// 397.5–562.5 and 595.5–880.5, leaving a 33-unit gap.
		btnrjyl.position = new Vector3 (chang / 2 - 160 * xc, 30 * xc + 87 * xc / 2, 0);
		
		btnyqd.sizeDelta = new Vector2 (285 * xc, 87 * xc);
		btnyqd.position = new Vector3 (chang / 2 + 98 * xc, 30 * xc + 87 * xc / 2, 0);
		
		
		titlew.sizeDelta = new Vector2 (330 * xc, 89 * xc);
		titlew.position = new Vector3 (chang / 2, duan - 89 * xc / 2 - 25 * xc, 0);
		
		
		
		ziw1.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		// Top row: two tiles 130 units either side of centre, with their top edge 145 units below
		// the screen top.
		ziw1.position = new Vector3 (chang / 2 - 130 * xc, duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw2.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw2.position = new Vector3 (chang / 2 + 130 * xc, duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw3.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		// Bottom row: three tiles 242 apart, with their top edge 369 below the screen top; 369 −
		// 145 = 224 leaves 27 units between the 197-tall rows.
		ziw3.position = new Vector3 (chang / 2 - 242 * xc, duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw4.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw4.position = new Vector3 (chang / 2, duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw5.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw5.position = new Vector3 (chang / 2 + 242 * xc, duan - 369 * xc - 197 * xc / 2, 0);
		

		

	}
	
	
	
	public void ziFoo1(){
		// The tile-to-key mapping lives only in these handlers; each passes one fixed string.
		Mo.Instance.tongyiModelZiDemo ("liu");
	}
	
	public void ziFoo2(){
		Mo.Instance.tongyiModelZiDemo ("qi");
	}
	
	public void ziFoo3(){
		Mo.Instance.tongyiModelZiDemo ("ba");
	}
	
	public void ziFoo4(){
		Mo.Instance.tongyiModelZiDemo ("jiu");
	}
	
	public void ziFoo5(){
		Mo.Instance.tongyiModelZiDemo ("shi");
	}
	
	public void ziRjylFoo(){
		
		Mo.Instance.tongyiModelZiFoo ("rjyl", "ar");
		
	}
	
	public void ziYqdFoo(){
		
		Mo.Instance.tongyiModelZiFoo ("yqd", "ar");
		
	}

}
