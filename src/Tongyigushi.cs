/*
 * Arranges ten gushi items in two columns of five rows, plus a close button in the top-right
 * corner. Item sizes use cc, the smaller of long-side / 1280 and short-side / 720, so the grid
 * fits whichever dimension is tighter. The close button scales by xc alone. Layout runs in Start
 * and again each time Tongyi.openGushiFoo opens the panel.
 */
using UnityEngine;  
using System.Xml.XPath;  
using UnityEngine.UI;

public class Tongyigushi : MonoBehaviour {


	public RectTransform gushi1;
	public RectTransform gushi2;
	public RectTransform gushi3;
	public RectTransform gushi4;
	public RectTransform gushi5;
	public RectTransform gushi6;
	public RectTransform gushi7;
	public RectTransform gushi8;
	public RectTransform gushi9;
	public RectTransform gushi10;
	
	public RectTransform gushiclose;
	
	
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
		
		// cc = min(dc, xc). At 1920x1080 both are 1.5. At 2400x1080, dc = 1.875 but cc = 1.5. At
		// 1440x1080, cc = dc = 1.125, which shrinks the 558-wide items to fit each half of the
		// width.
		if (dc > xc) {
			cc = xc;
		} else {
			cc = dc;
		}
		
		gushi1.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		// Columns are centred at one quarter and three quarters of the width. Rows are 120·cc
		// apart at +240, +120, 0, −120 and −240 about the middle, with the whole grid shifted down
		// 30·cc.
		gushi1.position = new Vector3 (chang / 4, duan / 2 + 240 * cc-30*cc, 0);

		gushi2.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi2.position = new Vector3 (chang *3/ 4, duan / 2 + 240 * cc-30*cc, 0);

		gushi3.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi3.position = new Vector3 (chang / 4, duan / 2 + 120 * cc-30*cc, 0);
		
		gushi4.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi4.position = new Vector3 (chang *3/ 4, duan / 2 + 120 * cc-30*cc, 0);
		
		gushi5.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi5.position = new Vector3 (chang / 4, duan / 2-30*cc, 0);
		
		gushi6.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi6.position = new Vector3 (chang *3/ 4, duan / 2 -30*cc, 0);
		
		gushi7.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi7.position = new Vector3 (chang / 4, duan / 2 - 120 * cc-30*cc, 0);
		
		gushi8.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi8.position = new Vector3 (chang *3/ 4, duan / 2 - 120 * cc-30*cc, 0);
		
		gushi9.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi9.position = new Vector3 (chang / 4, duan / 2 - 240 * cc-30*cc, 0);

		gushi10.sizeDelta = new Vector2 (558 * cc, 97 * cc);
		gushi10.position = new Vector3 (chang *3/ 4, duan / 2 - 240 * cc-30*cc, 0);
		
		// Uses xc rather than cc, so on narrow aspect ratios the close button keeps its full scale
		// while the items shrink.
		gushiclose.sizeDelta = new Vector2 (80 * xc, 80 * xc);
		gushiclose.position = new Vector3 (chang - 80 * xc / 2 , duan- 80 * xc / 2, 0);

		
	}


}
