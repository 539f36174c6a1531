/*
 * Plays music at start and runs a one-way timed sequence of child objects. model1 shows first,
 * then model2 to model6 in turn, then the optional model7, model8 and model9, and finally model1
 * again. Each WaitFooN waits timeN seconds, shows one object, hides the others and starts the next
 * step, so the delays add up. The chain stops at the first optional model that is null and shows
 * model1 instead. Update scales and rotates model from dx and the static pulse flags, and skips
 * scaling while Mo.Instance.tuojiboo is true.
 */
using UnityEngine;
using System.Collections;

public class Playsoundd : MonoBehaviour {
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
	public GameObject model4;
	public GameObject model5;
	public GameObject model6;
	public GameObject model7;
	public GameObject model8;
	public GameObject model9;
	public AudioClip music;
	public float time1;
	public float time2;
	public float time3;
	public float time4;
	public float time5;
	public float time6;
	public float time7;
	public float time8;
	public float time9;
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

		// model1 to model6 must be assigned; only model7 to model9 are checked for null.
		model1.SetActive (true);
		model2.SetActive (false);
		model3.SetActive (false);
		model4.SetActive (false);
		model5.SetActive (false);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
		// With every timeN equal to 2, model2 shows at 2 s, model3 at 4 s and model6 at 10 s. At
		// 12 s model7 shows, or model1 if model7 is null.
		StartCoroutine (WaitFoo1 ());

		// Always music here; no Config.zhong check.
		Modelsound.Instance.PlayFoo (music);

	}

	/// <summary>
	/// Takes the current scale as the new baseline for the double and half limits in Update.
	/// </summary>
	public void reweizhiFoo()
	{
		xxx = model.transform.localScale.x;
		xxxx = model.transform.localScale.x;

		yyy = model.transform.localScale.y;
		zzz = model.transform.localScale.z;
	}

	IEnumerator WaitFoo1()
	{
		yield return new WaitForSeconds (time1);
		model1.SetActive (false);
		model2.SetActive (true);
		model3.SetActive (false);
		model4.SetActive (false);
		model5.SetActive (false);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
		StartCoroutine (WaitFoo2 ());
	}

	IEnumerator WaitFoo2()
	{
		yield return new WaitForSeconds (time2);
		model1.SetActive (false);
		model2.SetActive (false);
		model3.SetActive (true);
		model4.SetActive (false);
		model5.SetActive (false);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
		StartCoroutine (WaitFoo3 ());
	}

	IEnumerator WaitFoo3()
	{
		yield return new WaitForSeconds (time3);
		model1.SetActive (false);
		model2.SetActive (false);
		model3.SetActive (false);
		model4.SetActive (true);
		model5.SetActive (false);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
		StartCoroutine (WaitFoo4 ());
	}

	IEnumerator WaitFoo4()
	{
		yield return new WaitForSeconds (time4);
		model1.SetActive (false);
		model2.SetActive (false);
		model3.SetActive (false);
		model4.SetActive (false);
		model5.SetActive (true);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
		StartCoroutine (WaitFoo5 ());
	}

	IEnumerator WaitFoo5()
	{
		yield return new WaitForSeconds (time5);
		model1.SetActive (false);
		model2.SetActive (false);
		model3.SetActive (false);
		model4.SetActive (false);
		model5.SetActive (false);
		model6.SetActive (true);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
		StartCoroutine (WaitFoo6 ());
	}

	/// <summary>
	/// Branch point: if model7 exists it is shown and WaitFoo7 continues the chain. Otherwise
	/// model1 is shown again and the sequence ends here.
	/// </summary>
	IEnumerator WaitFoo6()
	{
		yield return new WaitForSeconds (time6);
		model2.SetActive (false);
		model3.SetActive (false);
		model4.SetActive (false);
		model5.SetActive (false);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (true);
			model1.SetActive (false);
			StartCoroutine (WaitFoo7 ());
		} else {
			model1.SetActive (true);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
	}

	/// <summary>
	/// Same branch one step later: model8 continues the chain, and a null model8 ends it with
	/// model1 shown.
	/// </summary>
	IEnumerator WaitFoo7()
	{
		yield return new WaitForSeconds (time7);
		model2.SetActive (false);
		model3.SetActive (false);
		model4.SetActive (false);
		model5.SetActive (false);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (true);
			model1.SetActive (false);
			StartCoroutine (WaitFoo8 ());
		} else {
			model1.SetActive (true);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
	}

	/// <summary>
	/// Last branch: model9 leads to WaitFoo9; otherwise model1 is shown and nothing more runs.
	/// </summary>
	IEnumerator WaitFoo8()
	{
		yield return new WaitForSeconds (time8);
		model2.SetActive (false);
		model3.SetActive (false);
		model4.SetActive (false);
		model5.SetActive (false);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (true);
			model1.SetActive (false);
			StartCoroutine (WaitFoo9 ());
		} else {
			model1.SetActive (true);
		}
	}

	/// <summary>
	/// End of the full nine-step chain: model1 is restored and no further coroutine starts, so the
	/// sequence runs once per Start.
	/// </summary>
	IEnumerator WaitFoo9()
	{
		yield return new WaitForSeconds (time9);
		model1.SetActive (true);
		model2.SetActive (false);
		model3.SetActive (false);
		model4.SetActive (false);
		model5.SetActive (false);
		model6.SetActive (false);
		if (model7 != null) {
			model7.SetActive (false);
		}
		if (model8 != null) {
			model8.SetActive (false);
		}
		if (model9 != null) {
			model9.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
		// While dx is "da" or "xiao", the scale changes by 3% each frame until x passes double or
		// drops to half the baseline. For example, growth from 1.0 stops after 24 frames near
		// 2.03.
		if(!Mo.Instance.tuojiboo)
		{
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

			// Every frame while sda is set starts another sdaFoo; the earliest one clears the flag
			// after 0.4 s and ends the pulse.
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

		// Rotations run even while tuojiboo is set. At 40 degrees per second for about 1 s, one
		// pulse turns the model about 40 degrees.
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
    /// Clears the grow pulse 0.4 s after it was first seen; copies started later only set it to
    /// false again.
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

    /// <summary>
    /// Direction pulses last 1 s instead of 0.4 s.
    /// </summary>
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
