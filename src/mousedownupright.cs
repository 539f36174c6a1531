using UnityEngine;

public class Mousedownupright : MonoBehaviour {

	public GameObject btn;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Release is checked first, so a press in the same frame still leaves turning on; release
		// anywhere stops it.
		if (Input.GetMouseButtonUp (0)) {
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
		}
		if (Input.GetMouseButtonDown (0)) {
			// Bounds assume the button's pivot is centered, its scale is 1, and its position is in
			// screen pixels, as with an overlay canvas.
			float width = btn.GetComponent<RectTransform> ().rect.width / 2;
			float height = btn.GetComponent<RectTransform> ().rect.height / 2;
			float screenx1 = btn.transform.position.x - width;
			float screenx2 = btn.transform.position.x + width;
			float screeny1 = btn.transform.position.y - height;
			float screeny2 = btn.transform.position.y + height;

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
						}
					}
				}
			}
		}
	}
}
