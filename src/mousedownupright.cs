/*
 * Each frame, reads the left mouse button and hit-tests UI buttons against the pointer, then
 * writes command strings and flags into static fields of many model and sound classes and into
 * Mo.Instance. A release resets the held rotation (zhuan) and held zoom (dx) to "no". A press sets
 * zhuan to "right" or "left", sets dx through dxFoo, or raises one-press bool flags that the
 * receivers clear. If a press and a release land in the same frame, the press branch runs second,
 * so its values stay set.
 */
using UnityEngine;

public class Mousedownupright : MonoBehaviour {

	public GameObject btn;
	// Held while pressed, like btn: zhuan "left", dx "da", dx "xiao".
	public GameObject btnleft;
	public GameObject btnda;
	public GameObject btnxiao;
	// One press each: sda, sxiao, sleft, sright, sup, sdown (the models clear them).
	public GameObject btnsda;
	public GameObject btnsxiao;
	public GameObject btnsleft;
	public GameObject btnsright;
	public GameObject btnsup;
	public GameObject btnsdown;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonUp (0)) {
			// Release clears rotation wherever the pointer is, so sliding off a button still stops
			// it; the one-press flags are left untouched here.
			Playsound.zhuan = "no";
			Playsoundd.zhuan = "no";
			Playsoundone.zhuan = "no";
			Playsoundtwo.zhuan = "no";
			Playsoundwu.zhuan = "no";
			Modelzhuan.zhuan = "no";
			kmodel.zhuan = "no";
			zimodel.zhuan = "no";
			ckmodelbak.zhuan = "no";
			zimodelbak.zhuan = "no";
			zimodelx.zhuan = "no";
			Playsoundtwobbb.zhuan = "no";
			ckmodelx.zhuan = "no";
			// Runs on every release, so Mo.Instance must already exist.
			dxFoo ("no");
		}
		if (Input.GetMouseButtonDown (0)) {
			// Half extents around transform.position are compared with Input.mousePosition, which
			// is in screen pixels. The test matches only when the button's position is its centre
			// in screen pixels. Example: width 100 at x 200 gives 150 to 250.
			float width = btn.GetComponent<RectTransform> ().rect.width / 2;
			float height = btn.GetComponent<RectTransform> ().rect.height / 2;
			float screenx1 = btn.transform.position.x - width;
			float screenx2 = btn.transform.position.x + width;
			float screeny1 = btn.transform.position.y - height;
			float screeny2 = btn.transform.position.y + height;

			// The bounds are strict, so a click exactly on an edge, such as x 150 above, misses.
			if (Input.mousePosition.x > screenx1) {
				if (Input.mousePosition.x < screenx2) {
					if (Input.mousePosition.y > screeny1) {
						if (Input.mousePosition.y < screeny2) {
							Playsound.zhuan = "right";
							Playsoundd.zhuan = "right";
							Playsoundone.zhuan = "right";
							Playsoundtwo.zhuan = "right";
							Playsoundwu.zhuan = "right";
							Modelzhuan.zhuan = "right";
							kmodel.zhuan = "right";
							zimodel.zhuan = "right";
							ckmodelbak.zhuan = "right";
							zimodelbak.zhuan = "right";
							zimodelx.zhuan = "right";
							Playsoundtwobbb.zhuan = "right";
							ckmodelx.zhuan = "right";
						}
					}
				}
			}
			// Each button is tested on its own. If rects overlap, more than one branch fires and
			// later writes win: btn and btnleft both hit leaves zhuan "left".
			if (anniuFoo (btnleft)) {
				Playsound.zhuan = "left";
				Playsoundd.zhuan = "left";
				Playsoundone.zhuan = "left";
				Playsoundtwo.zhuan = "left";
				Playsoundwu.zhuan = "left";
				Modelzhuan.zhuan = "left";
				kmodel.zhuan = "left";
				zimodel.zhuan = "left";
				ckmodelbak.zhuan = "left";
				zimodelbak.zhuan = "left";
				zimodelx.zhuan = "left";
				Playsoundtwobbb.zhuan = "left";
				ckmodelx.zhuan = "left";
			}
			if (anniuFoo (btnda)) {
				dxFoo ("da");
			}
			if (anniuFoo (btnxiao)) {
				dxFoo ("xiao");
			}
			// Nine receivers get the flag. Modelzhuan, kmodel and Playsoundtwobbb get none of the
			// one-press flags.
			if (anniuFoo (btnsda)) {
				Playsound.sda = true;
				Playsoundd.sda = true;
				Playsoundone.sda = true;
				Playsoundtwo.sda = true;
				Playsoundwu.sda = true;
				zimodel.sda = true;
				ckmodelbak.sda = true;
				zimodelx.sda = true;
				ckmodelx.sda = true;
				// Mo clears its one-press zoom only while the dragged model is up.
				if (Mo.Instance.tuojiboo) {
					Mo.Instance.tuojidx = "da";
				}
			}
			if (anniuFoo (btnsxiao)) {
				Playsound.sxiao = true;
				Playsoundd.sxiao = true;
				Playsoundone.sxiao = true;
				Playsoundtwo.sxiao = true;
				Playsoundwu.sxiao = true;
				zimodel.sxiao = true;
				ckmodelbak.sxiao = true;
				zimodelx.sxiao = true;
				ckmodelx.sxiao = true;
				// Mo clears its one-press zoom only while the dragged model is up.
				if (Mo.Instance.tuojiboo) {
					Mo.Instance.tuojidx = "xiao";
				}
			}
			if (anniuFoo (btnsleft)) {
				Playsound.sleft = true;
				Playsoundd.sleft = true;
				Playsoundone.sleft = true;
				Playsoundtwo.sleft = true;
				Playsoundwu.sleft = true;
				zimodel.sleft = true;
				ckmodelbak.sleft = true;
				zimodelx.sleft = true;
				ckmodelx.sleft = true;
			}
			if (anniuFoo (btnsright)) {
				Playsound.sright = true;
				Playsoundd.sright = true;
				Playsoundone.sright = true;
				Playsoundtwo.sright = true;
				Playsoundwu.sright = true;
				zimodel.sright = true;
				ckmodelbak.sright = true;
				zimodelx.sright = true;
				ckmodelx.sright = true;
			}
			if (anniuFoo (btnsup)) {
				Playsound.sup = true;
				Playsoundd.sup = true;
				Playsoundone.sup = true;
				Playsoundtwo.sup = true;
				Playsoundwu.sup = true;
				zimodel.sup = true;
				ckmodelbak.sup = true;
				zimodelx.sup = true;
				ckmodelx.sup = true;
			}
			if (anniuFoo (btnsdown)) {
				Playsound.sdown = true;
				Playsoundd.sdown = true;
				Playsoundone.sdown = true;
				Playsoundtwo.sdown = true;
				Playsoundwu.sdown = true;
				zimodel.sdown = true;
				ckmodelbak.sdown = true;
				zimodelx.sdown = true;
				ckmodelx.sdown = true;
			}
		}
	}

	// The same rect test as btn's above: true when the pointer is inside anniu.
	bool anniuFoo (GameObject anniu) {
		// anniu needs a RectTransform; otherwise GetComponent returns null and reading rect
		// throws.
		float width = anniu.GetComponent<RectTransform> ().rect.width / 2;
		float height = anniu.GetComponent<RectTransform> ().rect.height / 2;
		return Input.mousePosition.x > anniu.transform.position.x - width
			&& Input.mousePosition.x < anniu.transform.position.x + width
			&& Input.mousePosition.y > anniu.transform.position.y - height
			&& Input.mousePosition.y < anniu.transform.position.y + height;
	}

	// Held zoom: every model's dx, and the dragged model's (Mo.tuojidxb).
	void dxFoo (string str) {
		// Playsoundtwobbb gets dx here, though it is skipped for the one-press flags.
		Playsound.dx = str;
		Playsoundd.dx = str;
		Playsoundone.dx = str;
		Playsoundtwo.dx = str;
		Playsoundwu.dx = str;
		zimodel.dx = str;
		ckmodelbak.dx = str;
		zimodelx.dx = str;
		Playsoundtwobbb.dx = str;
		ckmodelx.dx = str;
		// Written on press with "da" or "xiao" and on every release with "no", whatever tuojiboo
		// is.
		Mo.Instance.tuojidxb = str;
	}
}
