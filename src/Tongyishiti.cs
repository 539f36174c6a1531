/*
 * Places the shiti panel's close button, an 80-unit square scaled by xc = short screen side / 720,
 * in the top-right corner. It runs in Start, and reweizhiFoo is public so it can be run again.
 */
using UnityEngine;  
using System.Xml.XPath;  
using UnityEngine.UI;

public class Tongyishiti : MonoBehaviour {


	public RectTransform shiticlose;

	private float dc;
	private float xc;
	private float cc;
	private float bwww;
	private float bhhh;
	private float chang;
	private float duan;

	// Use this for initialization
	void Start () {
		reweizhiFoo ();
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	public void reweizhiFoo(){
		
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
		
		if (dc > xc) {
			cc = xc;
		} else {
			cc = dc;
		}
		

		// At 1280x720 (xc = 1), the button is 80 units square and centred at (1240, 680), flush
		// with the top-right corner.
		shiticlose.sizeDelta = new Vector2 (80 * xc, 80 * xc);
		shiticlose.position = new Vector3 (chang - 80 * xc / 2 , duan- 80 * xc / 2, 0);
		
		
	}











}
