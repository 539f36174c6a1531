/*
 * Lays out ten character tiles in two rows of five, previous/next buttons, a reading button, a
 * title and a close button, all scaled by xc = short screen side / 720. Start runs the layout
 * once. openMp3Foo shows the mp3bg backdrop and plays the assigned clip through
 * Modelsound.Instance, and closeFoo stops playback and hides the backdrop again. ziFoo3 sends a
 * key to Mo.Instance.tongyiModelZiDemo. openMp4LdFoo passes "m-ld" to Mo.Instance.ismp4.
 */
using UnityEngine;  
using System.Xml.XPath;  
using UnityEngine.UI;

public class Tongyi55 : MonoBehaviour {


	public AudioClip mp3;

	public GameObject mp3bg;

	public RectTransform closew;
	public RectTransform titlew;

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
	public RectTransform ziw9;
	public RectTransform ziw10;
	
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
		
		// The long side becomes chang and the short side duan, so the layout ignores orientation.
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
		
		
		btnpre.sizeDelta = new Vector2 (188 * xc, 64 * xc);
		// Previous and next sit 300 units either side of centre, centred 636 below the top (604 +
		// 32). The 83-tall reading button between them is centred at 627.5 below the top (586 +
		// 41.5).
		btnpre.position = new Vector3 (chang / 2-300*xc, duan - 604 * xc - 64 * xc / 2, 0);
		
		btnnext.sizeDelta = new Vector2 (188 * xc, 64 * xc);
		btnnext.position = new Vector3 (chang / 2+300*xc, duan - 604 * xc - 64 * xc / 2, 0);
		
		btnlangdu.sizeDelta = new Vector2 (209 * xc, 83*xc);
		btnlangdu.position = new Vector3 (chang / 2, duan - 586 * xc - 83*xc / 2, 0);
		
		titlew.sizeDelta = new Vector2 (304 * xc, 51 * xc);
		// The title is anchored from the left, not the centre: its left edge is 284 units in, so
		// its centre lands at 436 units.
		titlew.position = new Vector3 (284*xc+152*xc, duan -73*xc - 51*xc/2 , 0);
		
		
		ziw1.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		// Columns are 157 apart, so the 151-wide tiles have 6-unit gaps. At xc = 1 on a 1280-wide
		// screen, the centres are 326, 483, 640, 797 and 954.
		ziw1.position = new Vector3 (chang / 2 - 314*xc, duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw2.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw2.position = new Vector3 (chang / 2 - 157*xc, duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw3.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw3.position = new Vector3 (chang / 2 , duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw4.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw4.position = new Vector3 (chang / 2 + 157*xc , duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw5.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw5.position = new Vector3 (chang / 2 + 314*xc , duan - 145 * xc - 197 * xc / 2, 0);
		
		ziw6.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw6.position = new Vector3 (chang / 2 - 314 * xc, duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw7.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw7.position = new Vector3 (chang / 2 - 157 * xc, duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw8.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw8.position = new Vector3 (chang / 2, duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw9.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw9.position = new Vector3 (chang / 2 + 157*xc , duan - 369 * xc - 197 * xc / 2, 0);
		
		ziw10.sizeDelta = new Vector2 (151 * xc, 197 * xc);
		ziw10.position = new Vector3 (chang / 2 + 314*xc , duan - 369 * xc - 197 * xc / 2, 0);

		closew.sizeDelta = new Vector2 (100 * xc, 100 * xc);
		// A 100-unit square whose right edge is 160 units from the right and whose top is 60 below
		// the top. At 1920x1080 (xc 1.5), its centre is (1605, 915).
		closew.position = new Vector3 (chang-160*xc-50*xc, duan - 60*xc-50*xc, 0);
		
	}
	
	
	
	public void openMp3Foo(){

		// The backdrop is shown before playback starts; closeFoo undoes these steps in reverse
		// order.
		mp3bg.SetActive (true);
		Modelsound.Instance.PlayFoo (mp3);

	}

	public void closeFoo(){
		
		// Stops playback on the shared Modelsound instance before hiding the backdrop.
		Modelsound.Instance.StopFoo ();
		mp3bg.SetActive (false);
		
	}

	public void ziFoo3(){
		Mo.Instance.tongyiModelZiDemo ("jian");
	}
	
	public void openMp4LdFoo(){
		Mo.Instance.ismp4 ("m-ld");
		
	}

}
