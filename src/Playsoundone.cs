/*
 * Plays a start clip chosen by Config.zhong. When the model is clicked, it plays musicc and the
 * animation named modelAnimName2 on model1. Each frame it rotates from zhuan and the direction
 * pulse flags. It also scales from dx and the sda and sxiao pulses, between half and double the
 * baseline scale, and skips scaling while Mo.Instance.tuojiboo is true.
 */
using UnityEngine;
using System.Collections;

public class Playsoundone : MonoBehaviour {
	public static bool sda;//代表点击大按钮
	public static bool sxiao;
	public static bool sleft;
	public static bool sright;
	public static bool sup;
	public static bool sdown;
	public GameObject model;
	public GameObject model1;
	public string modelAnimName1;
	public string modelAnimName2;
	public string modelAnimName3;
	public AudioClip music;
	public AudioClip music1;
	public AudioClip musicc;
	private bool boo;



	public float zz;

	public float xx;
	public float xxx;
	public float xxxx;
	public float yyy;
	public float zzz;

	public static string zhuan = "no";
	public static string dx = "no";
	// Use this for initialization
	void Start () {
		sda = false;
		sxiao = false;
		sleft = false;
		sright = false;
		sup = false;
		sdown = false;

		boo = false;

		zhuan = "no";
		dx = "no";

		// Raw quaternion components, not angles.
		zz = model.transform.rotation.y;

		xx = model.transform.rotation.x;
		xxx = model.transform.localScale.x;
		xxxx = model.transform.localScale.x;

		yyy = model.transform.localScale.y;
		zzz = model.transform.localScale.z;


		// Config.zhong true picks music and false picks music1; Playzhong and Playying replay the
		// same two clips on demand.
		if (Config.zhong) {
			Modelsound.Instance.PlayFoo (music);
		} else {
			Modelsound.Instance.PlayFoo (music1);
		}


	}

	/// <summary>
	/// Takes the current scale as the new baseline, so the limits in Update apply from this size.
	/// </summary>
	public void reweizhiFoo()
	{
		xxx = model.transform.localScale.x;
		xxxx = model.transform.localScale.x;

		yyy = model.transform.localScale.y;
		zzz = model.transform.localScale.z;
	}

	public void Playying()
	{
		
		Modelsound.Instance.PlayFoo (music1);
		
	}

	public void Playzhong()
	{
		
		Modelsound.Instance.PlayFoo (music);
		
	}		

	// Update is called once per frame
	void Update () {
		RaycastHit hit = new RaycastHit();
		if (Input.GetMouseButtonDown(0))
		{
			//记得打上tag
			Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);

			// A hit counts when the struck object is named exactly like model, or like model's
			// name plus 1, 2 or 3. For "Dog" that means "Dog", "Dog1", "Dog2" or "Dog3".
			if (Physics.Raycast(mouseRay, out hit))
			{
				if (model.name.Equals (hit.transform.name)) {
					Modelsound.Instance.PlayFoo (musicc);
					// model1 needs an Animation component holding a clip with this name.
					model1.GetComponent<Animation> ().Play (modelAnimName2);
				} else {
					string name1 = model.name + "1";
					string name2 = model.name + "2";
					string name3 = model.name + "3";
					if (name1.Equals (hit.transform.name) || name2.Equals (hit.transform.name) || name3.Equals (hit.transform.name)) {
						Modelsound.Instance.PlayFoo (musicc);
						model1.GetComponent<Animation> ().Play (modelAnimName2);
					}
				}


			}
		}



		// zhuan keeps the model rotating at 40 degrees per second until it is set to something
		// other than "left" or "right".
		if (zhuan.Equals ("left")) {
			model.transform.Rotate (Vector3.up * Time.deltaTime * 40);
		} else
			if (zhuan.Equals ("right")) {
			model.transform.Rotate (Vector3.down * Time.deltaTime * 40);
		}


		if(!Mo.Instance.tuojiboo)
		{
			// Scales by 3% per frame and compares only x. From a baseline of 1.0, growth stops
			// after 24 frames near 2.03 and shrinking stops after 23 frames near 0.496.
			if (dx.Equals ("da")) {
				if (xxx < xxxx * 2) {
					xxx = xxx + xxx * 0.03f;
					yyy = yyy + yyy * 0.03f;
					zzz = zzz + zzz * 0.03f;
					model.transform.localScale = new Vector3 (xxx, yyy, zzz);
				}
			} else if(dx.Equals ("xiao")){
				if (xxx >  xxxx / 2) {
					xxx = xxx - xxx * 0.03f;
					yyy = yyy - yyy * 0.03f;
					zzz = zzz - zzz * 0.03f;
					model.transform.localScale = new Vector3 (xxx, yyy, zzz);
				}
			}

			// Each frame with sda set starts another sdaFoo; the first one clears the flag 0.4 s
			// later.
			if (sda) {
                StartCoroutine(sdaFoo());
				if (xxx < xxxx * 2) {
					xxx = xxx + xxx * 0.03f;
					yyy = yyy + yyy * 0.03f;
					zzz = zzz + zzz * 0.03f;
					model.transform.localScale = new Vector3 (xxx, yyy, zzz);
				}
			}

			if (sxiao) {
                StartCoroutine(sxiaoFoo());
				if (xxx > xxxx / 2) {
					xxx = xxx - xxx * 0.03f;
					yyy = yyy - yyy * 0.03f;
					zzz = zzz - zzz * 0.03f;
					model.transform.localScale = new Vector3 (xxx, yyy, zzz);
				}
			}
		}

		// Not gated by tuojiboo; each pulse lasts about 1 s, which is about 40 degrees of turn.
		if(sleft)
		{
            StartCoroutine(sleftFoo());
			model.transform.Rotate (Vector3.up * Time.deltaTime * 40);

		}
		if(sright)
		{
            StartCoroutine(srightFoo());
			model.transform.Rotate (Vector3.down * Time.deltaTime * 40);

		}
		if(sup)
		{
            StartCoroutine(supFoo());
			model.transform.Rotate (Vector3.right * Time.deltaTime * 40);

		}
		if(sdown)
		{
            StartCoroutine(sdownFoo());
			model.transform.Rotate (Vector3.left * Time.deltaTime * 40);

		}
	}
    /// <summary>
    /// These clear the pulse flags: after 0.4 s for scaling and after 1 s for rotation.
    /// </summary>
    IEnumerator sdaFoo()
    {
        yield return new WaitForSeconds(0.4f);
        sda = false;
    }

    IEnumerator sxiaoFoo()
    {
        yield return new WaitForSeconds(0.4f);
        sxiao = false;
    }

    IEnumerator sleftFoo()
    {
        yield return new WaitForSeconds(1);
        sleft = false;
    }

    IEnumerator srightFoo()
    {
        yield return new WaitForSeconds(1);
        sright = false;
    }

    IEnumerator supFoo()
    {
        yield return new WaitForSeconds(1);
        sup = false;
    }

    IEnumerator sdownFoo()
    {
        yield return new WaitForSeconds(1);
        sdown = false;
    }
}
