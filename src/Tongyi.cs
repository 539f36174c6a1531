/*
 * Places two close buttons in the top-right corner and switches among three pages and two overlay
 * panels by turning GameObjects on and off. Start publishes the component as the static Instance
 * and runs the layout once, which also shows page one and zzz and hides both overlays. Each page
 * method first hides all pages and zzz through allFoo, so only the chosen page is left on. Opening
 * gushi also makes its Tongyigushi component redo its own layout.
 */
using UnityEngine;  
using System.Xml.XPath;  
using UnityEngine.UI;

public class Tongyi : MonoBehaviour {


	/// <summary>
	/// Set only in Start, so it is null until this component has started; if several instances
	/// start, the last one to start wins.
	/// </summary>
	public static Tongyi Instance;
	public RectTransform closew;
	public RectTransform closem;
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject gushi;
	public GameObject shiti;
	public GameObject zzz;

	private float dc;
	private float xc;
	private float bwww;
	private float bhhh;
	private float chang;
	private float duan;



	// Use this for initialization
	void Start () {
		
		Instance = this;
		weizhiFoo ();
	}
	
	// Update is called once per frame
	void Update () {

	}


	public void weizhiFoo(){
		
		// The longer screen side becomes chang (width) and the shorter becomes duan (height), so
		// the layout is the same in either orientation; xc scales by short side / 720, e.g. a
		// 1280x720 screen gives xc = 1.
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
		

		
		

		
		closew.sizeDelta = new Vector2 (80*xc, 80*xc);
		// Centres the 80-unit square in the top-right corner: at 1920x1080, xc = 1.5, so the size
		// is 120 and the position is (1860, 1020).
		closew.position = new Vector3 (chang - 80 * xc / 2, duan - 80 * xc / 2, 0);

		closem.sizeDelta = new Vector2 (80*xc, 80*xc);
		closem.position = new Vector3 (chang - 80 * xc / 2, duan - 80 * xc / 2, 0);
		
		
		pageFoo1 ();
		// zzz is switched on after pageFoo1 because pageFoo1 hides it through allFoo.
		zzz.SetActive (true);
		gushi.SetActive (false);
		shiti.SetActive (false);
		
	}


	public void allFoo(){
		
		p1.SetActive (false);
		p2.SetActive (false);
		p3.SetActive (false);
		zzz.SetActive (false);
	}

	public void pageFoo1(){
		
		allFoo ();
		p1.SetActive (true);

	}

	public void pageFoo2(){
		
		allFoo ();
		p2.SetActive (true);
	}

	public void pageFoo3(){
		
		allFoo ();
		p3.SetActive (true);
	}



	
	public void ziFoo1_1(){
	}



	public void openGushiFoo(){


		gushi.SetActive (true);

		// Runs after SetActive, so the panel is laid out again for the current screen each time it
		// opens, not only at its first Start.
		gushi.GetComponent<Tongyigushi> ().reweizhiFoo ();

	}
	
	public void closeGushiFoo(){
		
		
		gushi.SetActive (false);
		
	}
	
	public void openShitiFoo(){
		
		
		shiti.SetActive (true);

	}
	
	public void closeShitiFoo(){
		
		
		shiti.SetActive (false);
		
	}


}
