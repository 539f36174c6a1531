/*
 * Start builds the slot tables in modelsj, clears the static commands, records the model's scale
 * and then shows slot "model1". visibleFoo reads Objarr and modelarr, so it must run after
 * modelsj. The inputs are the public methods and the public static fields, which Update reads
 * every frame. The statics are shared by every ckmodelx in the scene, so one command reaches all
 * of them. The timed flags (sda, sxiao, sleft, sright, sup, sdown) are one-shot: Update acts on
 * them every frame, and a coroutine clears each one after 0.4 or 1 second.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Two-language slide sequence driven by cdianjimodelx, as zimodelx is by zihitx (without the
/// character-page parts): shows one of up to thirty slot models at a time, "model1" first, with
/// that slot's replayFoo, replays the slot's narration for Mo's Playying / Playzhong, and rotates
/// and scales model from the static commands.
/// </summary>
public class ckmodelx : MonoBehaviour
{
    ArrayList modelarr = new ArrayList();

    ArrayList Objarr = new ArrayList();

    ArrayList soundarr = new ArrayList();

    ArrayList soundyarr = new ArrayList();

    /// <summary>
    /// Read only in modelsj during Start, so changing it later has no effect.
    /// </summary>
    public bool issjpxboo;

    /// <summary>
    /// Must be 1 to 30. Start shows "model1", which reads modelarr[0], and a value above 30 gives
    /// model indices past the 30 entries of Objarr. Showing or playing a slot "modelN" with N above
    /// this value indexes past the end of modelarr, and the ArrayList throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public int allmodelnum;

    /// <summary>
    /// The object that Update rotates and scales. Start reads its scale, so it must be assigned
    /// before Start.
    /// </summary>
    public GameObject model;

    public GameObject model1, model2, model3, model4, model5, model6, model7, model8, model9, model10;
    public GameObject model11, model12, model13, model14, model15, model16, model17, model18, model19, model20;
    public GameObject model21, model22, model23, model24, model25, model26, model27, model28, model29, model30;

    public AudioClip music1, music2, music3, music4, music5, music6, music7, music8, music9, music10;
    public AudioClip music11, music12, music13, music14, music15, music16, music17, music18, music19, music20;
    public AudioClip music21, music22, music23, music24, music25, music26, music27, music28, music29, music30;

    public AudioClip musicy1, musicy2, musicy3, musicy4, musicy5, musicy6, musicy7, musicy8, musicy9, musicy10;
    public AudioClip musicy11, musicy12, musicy13, musicy14, musicy15, musicy16, musicy17, musicy18, musicy19, musicy20;
    public AudioClip musicy21, musicy22, musicy23, musicy24, musicy25, musicy26, musicy27, musicy28, musicy29, musicy30;

    /// <summary>
    /// The slot name last passed to visibleFoo, kept even when it names no slot. Playying and
    /// Playzhong read it.
    /// </summary>
    private string currmodel;

    /// <summary>
    /// A lasting command: "left" or "right" turns model at 40 degrees a second, every frame, until
    /// the value changes. Any other value does nothing.
    /// </summary>
    public static string zhuan = "no";

    /// <summary>
    /// A lasting scale command: "da" grows model and "xiao" shrinks it every frame, within the
    /// limits in fangdaFoo and suoxiaoFoo. It acts only while Mo.Instance.tuojiboo is false.
    /// </summary>
    public static string dx = "no";

    /// <summary>
    /// One-shot flags: once set true, each acts every frame until a coroutine clears it, 0.4 s
    /// later for sda and sxiao and 1 s later for the four turns.
    /// </summary>
    public static bool sda = false;

    public static bool sxiao = false;

    public static bool sleft = false;

    public static bool sright = false;

    public static bool sup = false;

    public static bool sdown = false;

    /// <summary>
    /// The current scale along x, y and z, kept apart from the transform so each step multiplies
    /// the stored value.
    /// </summary>
    public float xxx;

    /// <summary>
    /// The x scale at Start, never changed afterwards; the grow and shrink limits are 2 and 0.5
    /// times this value.
    /// </summary>
    public float xxxx;

    public float yyy;

    public float zzz;

    /// <summary>
    /// Index i of Objarr, soundarr and soundyarr belongs to model(i+1). modelarr maps display slot
    /// to model index, 0..allmodelnum-1, shuffled when issjpxboo is set.
    /// </summary>
    private void modelsj()
    {
        Objarr.AddRange(new GameObject[] { model1, model2, model3, model4, model5, model6, model7, model8, model9, model10,
            model11, model12, model13, model14, model15, model16, model17, model18, model19, model20,
            model21, model22, model23, model24, model25, model26, model27, model28, model29, model30 });

        soundarr.AddRange(new AudioClip[] { music1, music2, music3, music4, music5, music6, music7, music8, music9, music10,
            music11, music12, music13, music14, music15, music16, music17, music18, music19, music20,
            music21, music22, music23, music24, music25, music26, music27, music28, music29, music30 });

        soundyarr.AddRange(new AudioClip[] { musicy1, musicy2, musicy3, musicy4, musicy5, musicy6, musicy7, musicy8, musicy9, musicy10,
            musicy11, musicy12, musicy13, musicy14, musicy15, musicy16, musicy17, musicy18, musicy19, musicy20,
            musicy21, musicy22, musicy23, musicy24, musicy25, musicy26, musicy27, musicy28, musicy29, musicy30 });

        // Slots start in order. With allmodelnum 3, modelarr is [0, 1, 2], so "model2" shows
        // model2 with music2 and musicy2.
        for (int i = 0; i < allmodelnum; i++)
        {
            modelarr.Add(i);
        }

        //打乱随机位置 
        if (issjpxboo)
        {
            // Makes Count swaps of two random positions. The int Random.Range excludes its
            // maximum, so both positions are valid, and when they are equal the swap changes
            // nothing. Example: swapping positions 0 and 2 of [0, 1, 2] gives [2, 1, 0], so
            // "model1" then shows model3 with music3 and musicy3.
            for (int i = 0; i < modelarr.Count; i++)
            {
                int randomindex = UnityEngine.Random.Range(0, modelarr.Count);
                int randomindex2 = UnityEngine.Random.Range(0, modelarr.Count);
                int mn = (int)modelarr[randomindex];
                modelarr[randomindex] = modelarr[randomindex2];
                modelarr[randomindex2] = mn;
            }
        }
    }

    private void Start()
    {
        modelsj();

        // The commands are static and keep their values outside this object, so any values left
        // from before are cleared here, before Update first reads them.
        sda = false;

        sxiao = false;

        sleft = false;

        sright = false;

        sup = false;

        sdown = false;

        zhuan = "no";

        dx = "no";

        // xxx and xxxx both start from the x scale: xxx changes with scaling, while xxxx stays as
        // the base for the limits.
        xxx = this.model.transform.localScale.x;

        xxxx = this.model.transform.localScale.x;

        yyy = this.model.transform.localScale.y;

        zzz = this.model.transform.localScale.z;

        // Runs after modelsj, because visibleFoo reads the tables that modelsj fills.
        this.visibleFoo("model1");
    }

    /// <summary>
    /// "modelN" gives N - 1; any other name gives -1.
    /// </summary>
    private int slotFoo(string md)
    {
        for (int i = 0; i < 30; i++)
        {
            if (("model" + (i + 1)).Equals(md))
            {
                return i;
            }
        }
        return -1;
    }

    //播放音樂
    public void Playying()
    {
        // An unknown slot name falls back to slot 1, as in zimodelx.
        int i = Mathf.Max(slotFoo(currmodel), 0);

        // Goes through modelarr, so the musicy clip follows the model shown in the slot, shuffled
        // or not.
        Modelsound.Instance.PlayFoo(this.soundyarr[(int)modelarr[i]] as AudioClip);
    }

    //播放中
    public void Playzhong()
    {
        int i = Mathf.Max(slotFoo(currmodel), 0);

        // Same lookup as Playying, but it plays the music clip from soundarr.
        Modelsound.Instance.PlayFoo(this.soundarr[(int)modelarr[i]] as AudioClip);
    }

    public void visibleFoo(string md)
    {
        currmodel = md;

        // Hides every model first, so at most one is active afterwards; unassigned fields are
        // skipped.
        foreach (GameObject m in Objarr)
        {
            if (m != null)
            {
                m.SetActive(false);
            }
        }

        // Slot "modelN" shows Objarr[modelarr[N - 1]]; any other name leaves every model hidden.
        int i = slotFoo(md);
        if (i >= 0)
        {
            GameObject m = Objarr[(int)modelarr[i]] as GameObject;

            if (m != null)
            {
                m.SetActive(true);

                // Every slot model needs a cdianjimodelx component, or this line throws. replayFoo
                // runs each time a slot is shown, including when the same slot is shown again.
                m.GetComponent<cdianjimodelx>().replayFoo();
            }
        }
    }

    private void Update()
    {
        // As in zimodelx, rotation and scaling run only while the model1 field's object is
        // inactive in the hierarchy.
        if (model1.activeInHierarchy)
        {
            // With shuffling, the model1 field's object can be the one shown for any slot, not
            // only "model1". While it is shown, the coroutines below are not started either, so
            // the one-shot flags stay set and act as soon as it is hidden.
            return;
        }

        //上下左右旋转
        if (zhuan.Equals("left"))
        {
            // Turns 40 degrees a second about the local up axis; Vector3.down turns the other way.
            model.transform.Rotate(Vector3.up * Time.deltaTime * 40);
        }
        else if (zhuan.Equals("right"))
        {
            model.transform.Rotate(Vector3.down * Time.deltaTime * 40);
        }

        //双指缩放
        if (!Mo.Instance.tuojiboo)
        {
            // Scaling counts frames, not time: each call is one 3% step, so its speed follows the
            // frame rate.
            if (dx.Equals("da"))
            {
                fangdaFoo();
            }
            else if (dx.Equals("xiao"))
            {
                suoxiaoFoo();
            }

            if (sda)
            {
                // Every frame that sda stays set starts another coroutine, and the first one to
                // finish clears the flag about 0.4 s after it was set. With dx at "da", the same
                // frame takes two growth steps.
                StartCoroutine(sdaFoo());
                fangdaFoo();
            }

            if (sxiao)
            {
                StartCoroutine(sxiaoFoo());
                suoxiaoFoo();
            }
        }

        // Turn commands act even while tuojiboo is true, unlike the scale commands above.
        if (sleft)
        {
            StartCoroutine(sleftFoo());
            model.transform.Rotate(Vector3.up * Time.deltaTime * 40);
        }

        if (sright)
        {
            StartCoroutine(srightFoo());
            model.transform.Rotate(Vector3.down * Time.deltaTime * 40);
        }

        if (sup)
        {
            StartCoroutine(supFoo());
            // sup turns about the local right axis and sdown about the left axis, both at 40
            // degrees a second.
            model.transform.Rotate(Vector3.right * Time.deltaTime * 40);
        }

        if (sdown)
        {
            StartCoroutine(sdownFoo());
            model.transform.Rotate(Vector3.left * Time.deltaTime * 40);
        }
    }

    // 3% a frame, up to twice the scale at Start.
    private void fangdaFoo()
    {
        // Only x is checked; y and z grow by the same factor. The check comes before the step, so
        // the last step can pass the limit: starting from 1.0, the 24th frame gives about 2.03,
        // and growth stops there.
        if (xxx < xxxx*2)
        {
            xxx += xxx * 0.03f;

            yyy += yyy * 0.03f;

            zzz += zzz * 0.03f;

            model.transform.localScale = new Vector3(xxx, yyy, zzz);
        }
    }

    // 3% a frame, down to half the scale at Start.
    private void suoxiaoFoo()
    {
        // Starting from 1.0, 23 frames reach about 0.496, which is below the half limit, and
        // shrinking stops there.
        if (xxx > xxxx/2)
        {
            xxx -= xxx * 0.03f;

            yyy -= yyy * 0.03f;

            zzz -= zzz * 0.03f;

            model.transform.localScale = new Vector3(xxx, yyy, zzz);
        }
    }

    private IEnumerator sdaFoo()
    {
        yield return new WaitForSeconds(0.4f);
        sda = false;
    }

    private IEnumerator sxiaoFoo()
    {
        yield return new WaitForSeconds(0.4f);
        sxiao = false;
    }

    private IEnumerator sleftFoo()
    {
        yield return new WaitForSeconds(1);
        sleft = false;
    }

    private IEnumerator srightFoo()
    {
        yield return new WaitForSeconds(1);
        sright = false;
    }

    private IEnumerator supFoo()
    {
        yield return new WaitForSeconds(1);
        sup = false;
    }

    private IEnumerator sdownFoo()
    {
        yield return new WaitForSeconds(1);
        sdown = false;
    }
}
