/*
 * Controls one tracked model. Start plays a clip chosen by Config.zhong, shows model1, and shows
 * model2 after time1 seconds. Clicking the model plays musich, shows model3 and returns to model2
 * after time2 seconds. Each frame it also rotates and scales the model from static flags and
 * strings set elsewhere. Scaling is measured against a baseline scale captured in Start or
 * reweizhiFoo and is skipped while Mo.Instance.tuojiboo is true.
 */
using UnityEngine;
using System.Collections;

public class Playsound : MonoBehaviour
{
	public static bool sda;//代表点击大按钮
	public static bool sxiao;
	public static bool sleft;
	public static bool sright;
	public static bool sup;
	public static bool sdown;
	public GameObject model;
	public GameObject model1;
	public GameObject model2;
	public GameObject model3;
	public AudioClip music;
	public AudioClip music1;
	public AudioClip musich;
	public float time1;
	public float time2;
	private bool boo;
	public float zz;

	public float xx;
	public float xxx;
	public float xxxx;
	public float yyy;
	public float zzz;

	/// <summary>
	/// These are static, so every instance shares them: zhuan "left" or "right" rotates every
	/// frame, dx "da" or "xiao" scales every frame, and any other value such as "no" does nothing.
	/// </summary>
	public static string zhuan = "no";
	public static string dx = "no";
	void Start ()
	{
		sda = false;
		sxiao = false;
		sleft = false;
		sright = false;
		sup = false;
		sdown = false;

		boo = false;

		zhuan = "no";
		dx = "no";
		// These read raw quaternion components, not angles in degrees.
		zz = model.transform.rotation.y;
		xx = model.transform.rotation.x;
		xxx = model.transform.localScale.x;
		xxxx = model.transform.localScale.x;

		yyy = model.transform.localScale.y;
		zzz = model.transform.localScale.z;

		model1.SetActive (true);
		if (model2 != null) {
			model2.SetActive (false);
		}
		if (model3 != null) {
			model3.SetActive (false);
		}
		StartCoroutine (WaitFoo2());

		if (Config.zhong) {
			Modelsound.Instance.PlayFoo (music);
		} else {
			Modelsound.Instance.PlayFoo (music1);
		}
		
	}

	/// <summary>
	/// Resets the baseline to the current scale, so the double and half limits in Update are
	/// measured from this size.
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


	IEnumerator WaitFoo2()
	{
		yield return new WaitForSeconds (time1);
		model1.SetActive (false);
		model2.SetActive (true);
		model3.SetActive (false);
	}
		

	IEnumerator WaitFoo22()
	{
		yield return new WaitForSeconds (time2);
		model1.SetActive (false);
		model2.SetActive (true);
		model3.SetActive (false);
	}

	/// <summary>
	/// Shows model3 at once; callers pair it with WaitFoo22 so model2 comes back after time2
	/// seconds.
	/// </summary>
	void WaitFoo3()
	{
		model1.SetActive (false);
		model2.SetActive (false);
		model3.SetActive (true);
	}

	void Update()
	{
		RaycastHit hit = new RaycastHit();

		if (Input.GetMouseButtonDown(0))
		{
			//记得打上tag
			Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);

			if (Physics.Raycast(mouseRay, out hit))
			{
				if (model.name.Equals (hit.transform.name)) {
					Modelsound.Instance.PlayFoo (musich);
					WaitFoo3 ();
					StartCoroutine (WaitFoo22());
				} else {
					// The second check cuts the model name at its first 1, 2, 3 or 4: "Cat2"
					// splits on '2' into "Cat", so a hit on "Cat" counts. The last check accepts
					// the full name plus 1, 2 or 3, e.g. "Cat21".
					string name = model.name;
					string[] array = name.Split ('1');
					name = array[0];
					array = name.Split ('2');
					name = array[0];
					array = name.Split ('3');
					name = array [0];
					array = name.Split ('4');
					name = array [0];
					if (name.Equals (hit.transform.name)) {

						Modelsound.Instance.PlayFoo (musich);
						WaitFoo3 ();
						StartCoroutine (WaitFoo22());

					} else {
						string name1 = model.name + "1";
						string name2 = model.name + "2";
						string name3 = model.name + "3";
						if (name1.Equals (hit.transform.name) || name2.Equals (hit.transform.name) || name3.Equals (hit.transform.name)) {

							Modelsound.Instance.PlayFoo (musich);
							WaitFoo3 ();
							StartCoroutine (WaitFoo22());
						}
					}

				}


			}
		}



		if (zhuan.Equals ("left")) {
			// Turns at 40 degrees per second about the vertical axis, whatever the frame rate.
			model.transform.Rotate (Vector3.up * Time.deltaTime * 40);
		} else
			if (zhuan.Equals ("right")) {
			model.transform.Rotate (Vector3.down * Time.deltaTime * 40);
		}


		if(!Mo.Instance.tuojiboo)
		{
		if (dx.Equals ("da")) {
			// Each frame multiplies all three axes by 1.03 until x reaches double the baseline,
			// testing only x. From 1.0 this takes 24 frames and stops near 2.03, because the last
			// step can overshoot. Shrinking uses 0.97 and stops after 23 frames near 0.496. The
			// step is applied per frame, not per second.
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

			// Each frame with the flag set starts another sdaFoo. The first one finishes 0.4 s
			// later and clears the flag, so one press grows the model for about 0.4 s worth of
			// frames.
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

		// These rotations are not gated by tuojiboo, and the 1 s reset makes one press turn the
		// model about 40 degrees.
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
