/*
 * Shows one of up to thirty assigned GameObjects at a time, plays the AudioClip paired with it,
 * and turns and scales a separate model object in response to static command flags. Start calls
 * modelsj first, which copies the numbered inspector fields into parallel lists indexed 0 to 29
 * and builds modelarr, a possibly shuffled order of the first allmodelnum indices. visibleFoo maps
 * a slot name such as "model3" through modelarr to one object, shows only that object and records
 * the slot in currmodel. Playying and Playzhong read currmodel to pick a clip at the same index.
 * Update turns and scales model each frame unless model1 is active or the shown object's flag in
 * zibooarr is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Vuforia;

public class zimodelx : MonoBehaviour
{
    /// <summary>
    /// Slot order. Entry k holds the index into Objarr, soundarr, soundyarr and zibooarr for slot
    /// "model(k+1)". It starts as 0, 1, 2 and so on up to allmodelnum minus 1, and is shuffled when
    /// issjpxboo is set. For example, [2, 0, 1] makes slot "model1" show model3.
    /// </summary>
    ArrayList modelarr = new ArrayList();

    /// <summary>
    /// Holds the model1 to model30 references in that order, so index 0 is model1 and index 29 is
    /// model30. Unassigned fields are stored as null and skipped when shown.
    /// </summary>
    ArrayList Objarr = new ArrayList();

    /// <summary>
    /// When true, modelsj shuffles modelarr, so slots show objects in a random order each run. When
    /// false, slot "modelN" shows modelN.
    /// </summary>
    public bool issjpxboo;

    /// <summary>
    /// Number of slots in use. It must be at least 1, because Start reads modelarr[0]. It must be
    /// at most 30, because every entry indexes the thirty-entry lists. Asking for a slot at or past
    /// this count throws from the ArrayList indexer.
    /// </summary>
    public int allmodelnum;

    /// <summary>
    /// Mirrors the zibooarr flag of the object visibleFoo last showed. While it is true, Update
    /// applies no turning or scaling to model.
    /// </summary>
    private bool iszi = false;

    /// <summary>
    /// The object Update turns and scales, separate from the thirty slot objects. It must be
    /// assigned, since Start and reweizhiFoo read its transform without a null check.
    /// </summary>
    public GameObject model;

    /// <summary>
    /// model1 to model30 become Objarr entries 0 to 29. model1 also gates Update: while it is
    /// active in the hierarchy, no turning or scaling runs, whichever slot it was shown in. Update
    /// reads it every frame without a null check, so it must be assigned.
    /// </summary>
    public GameObject model1;

    public GameObject model2;

    public GameObject model3;

    public GameObject model4;

    public GameObject model5;

    public GameObject model6;

    public GameObject model7;

    public GameObject model8;

    public GameObject model9;
    public GameObject model10;
    public GameObject model11;
    public GameObject model12;
    public GameObject model13;
    public GameObject model14;
    public GameObject model15;
    public GameObject model16;
    public GameObject model17;

    public GameObject model18;

    public GameObject model19;

    public GameObject model20;

    public GameObject model21;

    public GameObject model22;

    public GameObject model23;

    public GameObject model24;

    public GameObject model25;

    public GameObject model26;
    public GameObject model27;
    public GameObject model28;
    public GameObject model29;
    public GameObject model30;

    public bool modebl = false;
    /// <summary>
    /// modelb1 to modelb30 pair with model1 to model30. modelsj copies their values into zibooarr
    /// once, so changing these fields after Start has no effect on visibleFoo.
    /// </summary>
    public bool modelb1 = false;
    public bool modelb2 = false;
    public bool modelb3 = false;

    public bool modelb4 = false;

    public bool modelb5 = false;

    public bool modelb6 = false;
    public bool modelb7 = false;
    public bool modelb8 = false;

    public bool modelb9 = false;

    public bool modelb10 = false;

    public bool modelb11 = false;
    public bool modelb12 = false;
    public bool modelb13 = false;

    public bool modelb14 = false;

    public bool modelb15 = false;

    public bool modelb16 = false;
    public bool modelb17 = false;
    public bool modelb18 = false;

    public bool modelb19 = false;

    public bool modelb20 = false;

    public bool modelb21 = false;
    public bool modelb22 = false;
    public bool modelb23 = false;

    public bool modelb24 = false;

    public bool modelb25 = false;

    public bool modelb26 = false;
    public bool modelb27 = false;
    public bool modelb28 = false;

    public bool modelb29 = false;

    public bool modelb30 = false;

    /// <summary>
    /// musicK and musicyK pair with modelK. soundarr holds the music clips and soundyarr the musicy
    /// clips, both at index K minus 1.
    /// </summary>
    public AudioClip music1;

    public AudioClip musicy1;

    public AudioClip music2;

    public AudioClip musicy2;

    public AudioClip music3;

    public AudioClip musicy3;

    public AudioClip music4;

    public AudioClip musicy4;

    public AudioClip music5;

    public AudioClip musicy5;

    public AudioClip music6;

    public AudioClip musicy6;

    public AudioClip music7;

    public AudioClip musicy7;

    public AudioClip music8;

    public AudioClip musicy8;

    public AudioClip music9;

    public AudioClip musicy9;

    public AudioClip music10;

    public AudioClip musicy10;

    public AudioClip music11;

    public AudioClip musicy11;

    public AudioClip music12;

    public AudioClip musicy12;

    public AudioClip music13;

    public AudioClip musicy13;

    public AudioClip music14;

    public AudioClip musicy14;

    public AudioClip music15;

    public AudioClip musicy15;

    public AudioClip music16;

    public AudioClip musicy16;
    public AudioClip music17;

    public AudioClip musicy17;

    public AudioClip music18;

    public AudioClip musicy18;

    public AudioClip music19;

    public AudioClip musicy19;

    public AudioClip music20;

    public AudioClip musicy20;

    public AudioClip music21;

    public AudioClip musicy21;

    public AudioClip music22;

    public AudioClip musicy22;

    public AudioClip music23;

    public AudioClip musicy23;

    public AudioClip music24;

    public AudioClip musicy24;

    public AudioClip music25;

    public AudioClip musicy25;

    public AudioClip music26;

    public AudioClip musicy26;

    public AudioClip music27;

    public AudioClip musicy27;

    public AudioClip music28;

    public AudioClip musicy28;

    public AudioClip music29;

    public AudioClip musicy29;

    public AudioClip music30;

    public AudioClip musicy30;

    /// <summary>
    /// Clips used by Playzhong, and by Start when Config.zhong is true.
    /// </summary>
    ArrayList soundarr = new ArrayList();

    /// <summary>
    /// Clips used by Playying, and by Start when Config.zhong is false.
    /// </summary>
    ArrayList soundyarr = new ArrayList();

    /// <summary>
    /// Boxed bool values of modelb1 to modelb30, taken when modelsj ran. visibleFoo unboxes the
    /// entry of the object it shows into iszi.
    /// </summary>
    ArrayList zibooarr = new ArrayList();

    public AudioClip musicc;

    /// <summary>
    /// Slot name last passed to visibleFoo. Playying and Playzhong switch on it, and any name they
    /// do not list falls back to slot one.
    /// </summary>
    private string currmodel;

    /// <summary>
    /// Static turn command read every frame. "left" or "right" spins model until another value is
    /// set, and Start resets it to "no". Being static, it is shared by every instance and can be
    /// set from any class.
    /// </summary>
    public static string zhuan = "no";

    /// <summary>
    /// Static scale command. "da" grows and "xiao" shrinks model by 3 percent a frame, within the
    /// limits Update checks, and stays in effect until changed.
    /// </summary>
    public static string dx = "no";

    private bool boo = false;

    /// <summary>
    /// Static one-shot grow request. On each frame it is true, Update grows model a step and starts
    /// sdaFoo, which clears it 0.4 seconds later.
    /// </summary>
    public static bool sda = false;

    /// <summary>
    /// Static one-shot shrink request, the counterpart of sda, cleared by sxiaoFoo after 0.4
    /// seconds.
    /// </summary>
    public static bool sxiao = false;

    /// <summary>
    /// Static one-shot turn requests. Each is cleared by its own coroutine one second after Update
    /// first sees it.
    /// </summary>
    public static bool sleft = false;

    public static bool sright = false;

    public static bool sup = false;

    public static bool sdown = false;

    /// <summary>
    /// zz and xx store the y and x components of model's rotation quaternion, not angles in
    /// degrees.
    /// </summary>
    public float zz;

    public float xx;

    /// <summary>
    /// Working scale. xxx, yyy and zzz hold the scale Update last applied to model on each axis.
    /// </summary>
    public float xxx;

    /// <summary>
    /// Reference x scale taken in Start and reweizhiFoo. Update keeps growth below twice this value
    /// and shrinking above half of it.
    /// </summary>
    public float xxxx;

    public float yyy;

    public float zzz;

    /// <summary>
    /// Builds the parallel lists from the numbered fields, hides every assigned slot object, then
    /// fills modelarr and shuffles it when asked. It appends and never clears, so each list only
    /// has the expected layout after a single call, which Start makes before anything reads the
    /// lists.
    /// </summary>
    private void modelsj()
    {

        // Order matters. The list position must equal the field number minus one in all four
        // lists, since one modelarr value indexes them all.
        Objarr.Add(model1);

        Objarr.Add(model2);

        Objarr.Add(model3);

        Objarr.Add(model4);

        Objarr.Add(model5);

        Objarr.Add(model6);

        Objarr.Add(model7);

        Objarr.Add(model8);

        Objarr.Add(model9);

        Objarr.Add(model10);

        Objarr.Add(model11);

        Objarr.Add(model12);

        Objarr.Add(model13);

        Objarr.Add(model14);

        Objarr.Add(model15);

        Objarr.Add(model16);
        Objarr.Add(model17);

        Objarr.Add(model18);

        Objarr.Add(model19);

        Objarr.Add(model20);

        Objarr.Add(model21);

        Objarr.Add(model22);

        Objarr.Add(model23);

        Objarr.Add(model24);

        Objarr.Add(model25);

        Objarr.Add(model26);
        Objarr.Add(model27);
        Objarr.Add(model28);
        Objarr.Add(model29);
        Objarr.Add(model30);

        // Null clips are added too, keeping positions aligned with Objarr. A slot whose clip is
        // unassigned then passes null to PlayFoo.
        soundarr.Add(music1);

        soundarr.Add(music2);

        soundarr.Add(music3);

        soundarr.Add(music4);

        soundarr.Add(music5);

        soundarr.Add(music6);

        soundarr.Add(music7);

        soundarr.Add(music8);

        soundarr.Add(music9);

        soundarr.Add(music10);

        soundarr.Add(music11);

        soundarr.Add(music12);

        soundarr.Add(music13);

        soundarr.Add(music14);

        soundarr.Add(music15);

        soundarr.Add(music16);
        soundarr.Add(music17);

        soundarr.Add(music18);

        soundarr.Add(music19);

        soundarr.Add(music20);

        soundarr.Add(music21);

        soundarr.Add(music22);

        soundarr.Add(music23);

        soundarr.Add(music24);

        soundarr.Add(music25);

        soundarr.Add(music26);
        soundarr.Add(music27);
        soundarr.Add(music28);
        soundarr.Add(music29);
        soundarr.Add(music30);

        soundyarr.Add(musicy1);

        soundyarr.Add(musicy2);

        soundyarr.Add(musicy3);

        soundyarr.Add(musicy4);

        soundyarr.Add(musicy5);

        soundyarr.Add(musicy6);

        soundyarr.Add(musicy7);

        soundyarr.Add(musicy8);

        soundyarr.Add(musicy9);

        soundyarr.Add(musicy10);

        soundyarr.Add(musicy11);

        soundyarr.Add(musicy12);

        soundyarr.Add(musicy13);

        soundyarr.Add(musicy14);

        soundyarr.Add(musicy15);

        soundyarr.Add(musicy16);
        soundyarr.Add(musicy17);

        soundyarr.Add(musicy18);

        soundyarr.Add(musicy19);

        soundyarr.Add(musicy20);

        soundyarr.Add(musicy21);

        soundyarr.Add(musicy22);

        soundyarr.Add(musicy23);

        soundyarr.Add(musicy24);

        soundyarr.Add(musicy25);

        soundyarr.Add(musicy26);
        soundyarr.Add(musicy27);
        soundyarr.Add(musicy28);
        soundyarr.Add(musicy29);
        soundyarr.Add(musicy30);

        // Each bool is boxed by value, so zibooarr keeps what modelbK held at this moment.
        zibooarr.Add(modelb1);

        zibooarr.Add(modelb2);

        zibooarr.Add(modelb3);

        zibooarr.Add(modelb4);

        zibooarr.Add(modelb5);

        zibooarr.Add(modelb6);

        zibooarr.Add(modelb7);

        zibooarr.Add(modelb8);

        zibooarr.Add(modelb9);

        zibooarr.Add(modelb10);

        zibooarr.Add(modelb11);

        zibooarr.Add(modelb12);

        zibooarr.Add(modelb13);

        zibooarr.Add(modelb14);

        zibooarr.Add(modelb15);

        zibooarr.Add(modelb16);
        zibooarr.Add(modelb17);

        zibooarr.Add(modelb18);

        zibooarr.Add(modelb19);

        zibooarr.Add(modelb20);

        zibooarr.Add(modelb21);

        zibooarr.Add(modelb22);

        zibooarr.Add(modelb23);

        zibooarr.Add(modelb24);

        zibooarr.Add(modelb25);

        zibooarr.Add(modelb26);
        zibooarr.Add(modelb27);
        zibooarr.Add(modelb28);
        zibooarr.Add(modelb29);
        zibooarr.Add(modelb30);

        // Hiding every assigned object first means no slot object is visible until visibleFoo
        // activates one.
        if (model1 != null)
        {

            model1.SetActive(false);

        }

        if (model2 != null)
        {

            model2.SetActive(false);

        }

        if (model3 != null)
        {

            model3.SetActive(false);

        }

        if (model4 != null)

        {

            model4.SetActive(false);

        }

        if (model5 != null)

        {

            model5.SetActive(false);

        }

        if (model6 != null)

        {

            model6.SetActive(false);

        }

        if (model7 != null)

        {

            model7.SetActive(false);

        }

        if (model8 != null)

        {

            model8.SetActive(false);

        }

        if (model9 != null)

        {

            model9.SetActive(false);

        }

        if (model10 != null)
        {

            model10.SetActive(false);

        }
        if (model11 != null)
        {

            model11.SetActive(false);

        }
        if (model12 != null)
        {

            model12.SetActive(false);

        }
        if (model13 != null)

        {

            model13.SetActive(false);

        }

        if (model14 != null)

        {

            model14.SetActive(false);

        }

        if (model15 != null)

        {

            model15.SetActive(false);

        }

        if (model16 != null)

        {

            model16.SetActive(false);

        }

        if (model17 != null)

        {

            model17.SetActive(false);

        }

        if (model18 != null)
        {

            model18.SetActive(false);

        }
        if (model19 != null)
        {

            model19.SetActive(false);

        }
        if (model20 != null)
        {

            model20.SetActive(false);

        }
        if (model21 != null)

        {

            model21.SetActive(false);

        }

        if (model22 != null)

        {

            model22.SetActive(false);

        }

        if (model23 != null)

        {

            model23.SetActive(false);

        }

        if (model24 != null)

        {

            model24.SetActive(false);

        }

        if (model25 != null)

        {

            model25.SetActive(false);

        }

        if (model26 != null)
        {

            model26.SetActive(false);

        }
        if (model27 != null)
        {

            model27.SetActive(false);

        }
        if (model28 != null)
        {

            model28.SetActive(false);

        }
        if (model29 != null)

        {

            model29.SetActive(false);

        }

        if (model30 != null)

        {

            model30.SetActive(false);

        }

        // Identity order: with allmodelnum 4 this gives [0, 1, 2, 3]. Zero or a negative count
        // leaves the list empty.
        for (int i = 0; i < allmodelnum; i++)
        {

            modelarr.Add(i);

        }

        //打乱随机位置 
        if (issjpxboo)
        {
            // Performs Count random swaps of two positions. Random.Range with int arguments
            // excludes the upper bound, so both indices fall in 0 to Count minus 1. The two may
            // coincide, making that step a no-op. For example, [0, 1, 2] with indices 2 and 0
            // becomes [2, 1, 0]. Swapping keeps each index exactly once.
            for (int i = 0; i < modelarr.Count; i++)
            {
                int randomindex = UnityEngine.Random.Range(0, modelarr.Count);
                int randomindex2 = UnityEngine.Random.Range(0, modelarr.Count);
                // The temporary holds the unboxed value at the first position before it is
                // overwritten.
                int mn = (int)modelarr[randomindex];
                modelarr[randomindex] = modelarr[randomindex2];
                modelarr[randomindex2] = mn;
            }
        }
    }

    /// <summary>
    /// Initialises the lists and shared flags, records model's starting transform values, plays the
    /// clip for slot one and shows slot one. modelsj must come first because every later step
    /// indexes modelarr and the lists it fills.
    /// </summary>
    private void Start()
    {

        modelsj();

        // Static flags keep their values across instances, so they are cleared here and no pending
        // turn or scale command carries over.
        iszi = false;

        sda = false;

        sxiao = false;

        sleft = false;

        sright = false;

        sup = false;

        sdown = false;

        boo = false;

        zhuan = "no";
		
		dx = "no";

        zz = this.model.transform.rotation.y;

        xx = this.model.transform.rotation.x;

        // xxx and xxxx both start at model's x scale. xxx changes as Update scales, while xxxx
        // stays as the reference for the 2x and 0.5x limits.
        xxx = this.model.transform.localScale.x;

        xxxx = this.model.transform.localScale.x;

        yyy = this.model.transform.localScale.y;

        zzz = this.model.transform.localScale.z;

        // Both clips are taken for the object in slot one. modelarr[0] throws if allmodelnum is
        // below 1.
        AudioClip y = this.soundyarr[(int)modelarr[0]] as AudioClip;

        AudioClip z = this.soundarr[(int)modelarr[0]] as AudioClip;

        // Config.zhong selects the music list, as Playzhong does; otherwise the musicy list is
        // used, as in Playying.
        if (Config.zhong)
        {

            Modelsound.Instance.PlayFoo(z);

        }
        else
        {

            Modelsound.Instance.PlayFoo(y);

        }
        // The flag of the slot-one object is checked here before visibleFoo, which checks the same
        // flag again for the object it shows.
        if ((bool)this.zibooarr[(int)modelarr[0]])
        {

            Mo.Instance.tkankanFoo();

        }

        // Shows slot one and sets currmodel, so Playying and Playzhong use slot one until another
        // visibleFoo call.
        this.visibleFoo("model1");

    }
    //播放音樂
    public void Playying()
    {

        // Plays the musicy clip of the object in the current slot. "modelN" reads soundyarr at
        // modelarr[N - 1], so the clip follows the object, not the slot. With modelarr [2, 0, 1]
        // and currmodel "model1", it plays musicy3. A slot at or beyond allmodelnum throws from
        // the modelarr indexer.
        AudioClip y = null;

        switch (currmodel)
        {

            case "model1":

                y = this.soundyarr[(int)modelarr[0]] as AudioClip;

                break;

            case "model2":

                y = this.soundyarr[(int)modelarr[1]] as AudioClip;

                break;

            case "model3":

                y = this.soundyarr[(int)modelarr[2]] as AudioClip;

                break;

            case "model4":

                y = this.soundyarr[(int)modelarr[3]] as AudioClip;

                break;

            case "model5":

                y = this.soundyarr[(int)modelarr[4]] as AudioClip;

                break;

            case "model6":

                y = this.soundyarr[(int)modelarr[5]] as AudioClip;

                break;

            case "model7":

                y = this.soundyarr[(int)modelarr[6]] as AudioClip;

                break;

            case "model8":

                y = this.soundyarr[(int)modelarr[7]] as AudioClip;

                break;

            case "model9":

                y = this.soundyarr[(int)modelarr[8]] as AudioClip;

                break;

            case "model10":

                y = this.soundyarr[(int)modelarr[9]] as AudioClip;

                break;

            case "model11":

                y = this.soundyarr[(int)modelarr[10]] as AudioClip;

                break;

            case "model12":

                y = this.soundyarr[(int)modelarr[11]] as AudioClip;

                break;

            case "model13":

                y = this.soundyarr[(int)modelarr[12]] as AudioClip;

                break;

            case "model14":

                y = this.soundyarr[(int)modelarr[13]] as AudioClip;

                break;

            case "model15":

                y = this.soundyarr[(int)modelarr[14]] as AudioClip;

                break;

            case "model16":

                y = this.soundyarr[(int)modelarr[15]] as AudioClip;

                break;
            case "model17":

                y = this.soundyarr[(int)modelarr[16]] as AudioClip;

                break;

            case "model18":

                y = this.soundyarr[(int)modelarr[17]] as AudioClip;

                break;

            case "model19":

                y = this.soundyarr[(int)modelarr[18]] as AudioClip;

                break;

            case "model20":

                y = this.soundyarr[(int)modelarr[19]] as AudioClip;

                break;

            case "model21":

                y = this.soundyarr[(int)modelarr[20]] as AudioClip;

                break;

            case "model22":

                y = this.soundyarr[(int)modelarr[21]] as AudioClip;

                break;

            case "model23":

                y = this.soundyarr[(int)modelarr[22]] as AudioClip;

                break;

            case "model24":

                y = this.soundyarr[(int)modelarr[23]] as AudioClip;

                break;

            case "model25":

                y = this.soundyarr[(int)modelarr[24]] as AudioClip;

                break;

            case "model26":

                y = this.soundyarr[(int)modelarr[25]] as AudioClip;

                break;
            case "model27":

                y = this.soundyarr[(int)modelarr[26]] as AudioClip;

                break;
            case "model28":

                y = this.soundyarr[(int)modelarr[27]] as AudioClip;

                break;
            case "model29":

                y = this.soundyarr[(int)modelarr[28]] as AudioClip;

                break;
            case "model30":

                y = this.soundyarr[(int)modelarr[29]] as AudioClip;

                break;

            // Any other currmodel, including null before visibleFoo runs, uses slot one.
            default:

                y = this.soundyarr[(int)modelarr[0]] as AudioClip;

                break;

        }

        // PlayFoo receives the clip directly, and a null clip from an unassigned musicy field is
        // passed on as is.
        Modelsound.Instance.PlayFoo(y);

    }
    //播放中
    public void Playzhong()
    {

        // Same mapping as Playying but from soundarr. With modelarr [2, 0, 1], "model2" reads
        // modelarr[1], which is 0, and plays music1.
        AudioClip y = null;

        switch (currmodel)
        {

            case "model1":

                y = this.soundarr[(int)modelarr[0]] as AudioClip;

                break;

            case "model2":

                y = this.soundarr[(int)modelarr[1]] as AudioClip;

                break;

            case "model3":

                y = this.soundarr[(int)modelarr[2]] as AudioClip;

                break;

            case "model4":

                y = this.soundarr[(int)modelarr[3]] as AudioClip;

                break;

            case "model5":

                y = this.soundarr[(int)modelarr[4]] as AudioClip;

                break;

            case "model6":

                y = this.soundarr[(int)modelarr[5]] as AudioClip;

                break;

            case "model7":

                y = this.soundarr[(int)modelarr[6]] as AudioClip;

                break;

            case "model8":

                y = this.soundarr[(int)modelarr[7]] as AudioClip;

                break;

            case "model9":

                y = this.soundarr[(int)modelarr[8]] as AudioClip;

                break;

            case "model10":

                y = this.soundarr[(int)modelarr[9]] as AudioClip;

                break;

            case "model11":

                y = this.soundarr[(int)modelarr[10]] as AudioClip;

                break;

            case "model12":

                y = this.soundarr[(int)modelarr[11]] as AudioClip;

                break;

            case "model13":

                y = this.soundarr[(int)modelarr[12]] as AudioClip;

                break;

            case "model14":

                y = this.soundarr[(int)modelarr[13]] as AudioClip;

                break;

            case "model15":

                y = this.soundarr[(int)modelarr[14]] as AudioClip;

                break;

            case "model16":

                y = this.soundarr[(int)modelarr[15]] as AudioClip;

                break;
            case "model17":

                y = this.soundarr[(int)modelarr[16]] as AudioClip;

                break;

            case "model18":

                y = this.soundarr[(int)modelarr[17]] as AudioClip;

                break;

            case "model19":

                y = this.soundarr[(int)modelarr[18]] as AudioClip;

                break;

            case "model20":

                y = this.soundarr[(int)modelarr[19]] as AudioClip;

                break;

            case "model21":

                y = this.soundarr[(int)modelarr[20]] as AudioClip;

                break;

            case "model22":

                y = this.soundarr[(int)modelarr[21]] as AudioClip;

                break;

            case "model23":

                y = this.soundarr[(int)modelarr[22]] as AudioClip;

                break;

            case "model24":

                y = this.soundarr[(int)modelarr[23]] as AudioClip;

                break;

            case "model25":

                y = this.soundarr[(int)modelarr[24]] as AudioClip;

                break;

            case "model26":

                y = this.soundarr[(int)modelarr[25]] as AudioClip;

                break;
            case "model27":

                y = this.soundarr[(int)modelarr[26]] as AudioClip;

                break;
            case "model28":

                y = this.soundarr[(int)modelarr[27]] as AudioClip;

                break;
            case "model29":

                y = this.soundarr[(int)modelarr[28]] as AudioClip;

                break;
            case "model30":

                y = this.soundarr[(int)modelarr[29]] as AudioClip;

                break;

            default:

                y = this.soundarr[(int)modelarr[0]] as AudioClip;

                break;

        }

        Modelsound.Instance.PlayFoo(y);

    }

    /// <summary>
    /// Hides every assigned slot object, then shows the one for slot md. It updates iszi from that
    /// object's zibooarr entry and restarts the object through its zihitx component. The name must
    /// be "model1" to "model30". Any other name leaves every slot object hidden and iszi unchanged,
    /// while currmodel still takes the new name.
    /// </summary>
    public void visibleFoo(string md)
    {
        // Set before the lookup, so Playying and Playzhong follow the new slot even when its
        // object is null.
        currmodel = md;

        // These checks use the fields and hide all thirty candidates, since after shuffling the
        // object to show could be any of them.
        if (model1 != null)
        {

            model1.SetActive(false);

        }

        if (model2 != null)
        {

            model2.SetActive(false);

        }

        if (model3 != null)
        {

            model3.SetActive(false);

        }

        if (model4 != null)

        {

            model4.SetActive(false);

        }

        if (model5 != null)

        {

            model5.SetActive(false);

        }

        if (model6 != null)

        {

            model6.SetActive(false);

        }

        if (model7 != null)

        {

            model7.SetActive(false);

        }

        if (model8 != null)

        {

            model8.SetActive(false);

        }

        if (model9 != null)

        {

            model9.SetActive(false);

        }

        if (model10 != null)
        {

            model10.SetActive(false);

        }
        if (model11 != null)
        {

            model11.SetActive(false);

        }
        if (model12 != null)
        {

            model12.SetActive(false);

        }
        if (model13 != null)

        {

            model13.SetActive(false);

        }

        if (model14 != null)

        {

            model14.SetActive(false);

        }

        if (model15 != null)

        {

            model15.SetActive(false);

        }

        if (model16 != null)

        {

            model16.SetActive(false);

        }
        if (model17 != null)

        {

            model17.SetActive(false);

        }
        if (model18 != null)
        {

            model18.SetActive(false);

        }
        if (model19 != null)
        {

            model19.SetActive(false);

        }
        if (model20 != null)
        {

            model20.SetActive(false);

        }
        if (model21 != null)

        {

            model21.SetActive(false);

        }

        if (model22 != null)

        {

            model22.SetActive(false);

        }

        if (model23 != null)

        {

            model23.SetActive(false);

        }

        if (model24 != null)

        {

            model24.SetActive(false);

        }

        if (model25 != null)

        {

            model25.SetActive(false);

        }

        if (model26 != null)
        {

            model26.SetActive(false);

        }
        if (model27 != null)
        {

            model27.SetActive(false);

        }
        if (model28 != null)
        {

            model28.SetActive(false);

        }
        if (model29 != null)

        {

            model29.SetActive(false);

        }

        if (model30 != null)

        {

            model30.SetActive(false);

        }

        switch (md)
        {

            case "model1":

                // This local shadows the field model1. It holds Objarr[modelarr[0]], which is
                // model3 when modelarr starts with 2. Every case below follows this pattern with
                // its own slot index.
                GameObject model1 = Objarr[(int)modelarr[0]] as GameObject;

                // A null entry, from an unassigned field, skips the show, the iszi update and the
                // replay.
                if (model1 != null)

                {

                    model1.SetActive(true);
                    // iszi comes from the shown object's own flag. After a flagged object is
                    // shown, Update stops turning and scaling until an unflagged one is shown.
                    iszi = (bool)zibooarr[(int)modelarr[0]];
                    if (iszi)
                    {
                        // Called on every show of a flagged object, including repeat shows of the
                        // same slot.
                        Mo.Instance.tkankanFoo();
                    }

                    // The object must carry a zihitx component. Otherwise GetComponent returns
                    // null and this call throws after the object is already shown.
                    model1.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model2":

                GameObject model2 = Objarr[(int)modelarr[1]] as GameObject;

                if (model2 != null)

                {

                    model2.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[1]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model2.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model3":

                GameObject model3 = Objarr[(int)modelarr[2]] as GameObject;

                if (model3 != null)

                {

                    model3.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[2]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model3.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model4":

                GameObject model4 = Objarr[(int)modelarr[3]] as GameObject;

                if (model4 != null)

                {

                    model4.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[3]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model4.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model5":

                GameObject model5 = Objarr[(int)modelarr[4]] as GameObject;

                if (model5 != null)

                {

                    model5.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[4]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model5.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model6":

                GameObject model6 = Objarr[(int)modelarr[5]] as GameObject;

                if (model6 != null)

                {

                    model6.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[5]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model6.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model7":

                GameObject model7 = Objarr[(int)modelarr[6]] as GameObject;

                if (model7 != null)

                {

                    model7.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[6]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model7.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model8":

                GameObject model8 = Objarr[(int)modelarr[7]] as GameObject;

                if (model8 != null)

                {

                    model8.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[7]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model8.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model9":

                GameObject model9 = Objarr[(int)modelarr[8]] as GameObject;

                if (model9 != null)

                {

                    model9.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[8]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model9.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model10":

                GameObject model10 = Objarr[(int)modelarr[9]] as GameObject;

                if (model10 != null)

                {

                    model10.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[9]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model10.GetComponent<zihitx>().replayFoo();

                }

                break;
            case "model11":

                // Slot eleven reads modelarr[10]. With allmodelnum of 10 or less, this indexer
                // throws before anything is shown, though every object has already been hidden.
                GameObject model11 = Objarr[(int)modelarr[10]] as GameObject;

                if (model11 != null)

                {

                    model11.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[10]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model11.GetComponent<zihitx>().replayFoo();

                }

                break;
            case "model12":

                GameObject model12 = Objarr[(int)modelarr[11]] as GameObject;

                if (model12 != null)

                {

                    model12.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[11]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model12.GetComponent<zihitx>().replayFoo();

                }

                break;
            case "model13":

                GameObject model13 = Objarr[(int)modelarr[12]] as GameObject;

                if (model13 != null)

                {

                    model13.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[12]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model13.GetComponent<zihitx>().replayFoo();

                }

                break;
            case "model14":

                GameObject model14 = Objarr[(int)modelarr[13]] as GameObject;

                if (model14 != null)

                {

                    model14.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[13]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model14.GetComponent<zihitx>().replayFoo();

                }

                break;
            case "model15":

                GameObject model15 = Objarr[(int)modelarr[14]] as GameObject;

                if (model15 != null)

                {

                    model15.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[14]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model15.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model16":

                GameObject model16 = Objarr[(int)modelarr[15]] as GameObject;

                if (model16 != null)

                {

                    model16.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[15]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model16.GetComponent<zihitx>().replayFoo();

                }

                break;
            case "model17":

               
                GameObject model17 = Objarr[(int)modelarr[16]] as GameObject;

                if (model17 != null)

                {

                    model17.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[16]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model17.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model18":

               
                GameObject model18 = Objarr[(int)modelarr[17]] as GameObject;

                if (model18 != null)

                {

                    model18.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[17]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model18.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model19":

               
                GameObject model19 = Objarr[(int)modelarr[18]] as GameObject;

                if (model19 != null)

                {

                    model19.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[18]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model19.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model20":

               
                GameObject model20 = Objarr[(int)modelarr[19]] as GameObject;

                if (model20 != null)

                {

                    model20.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[19]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model20.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model21":

               
                GameObject model21 = Objarr[(int)modelarr[20]] as GameObject;

                if (model21 != null)

                {

                    model21.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[20]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model21.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model22":

               
                GameObject model22 = Objarr[(int)modelarr[21]] as GameObject;

                if (model22 != null)

                {

                    model22.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[21]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model22.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model23":

               
                GameObject model23 = Objarr[(int)modelarr[22]] as GameObject;

                if (model23 != null)

                {

                    model23.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[22]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model23.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model24":

               
                GameObject model24 = Objarr[(int)modelarr[23]] as GameObject;

                if (model24 != null)

                {

                    model24.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[23]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model24.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model25":

               
                GameObject model25 = Objarr[(int)modelarr[24]] as GameObject;

                if (model25 != null)

                {

                    model25.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[24]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model25.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model26":

               
                GameObject model26 = Objarr[(int)modelarr[25]] as GameObject;

                if (model26 != null)

                {

                    model26.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[25]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model26.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model27":

               
                GameObject model27 = Objarr[(int)modelarr[26]] as GameObject;

                if (model27 != null)

                {

                    model27.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[26]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model27.GetComponent<zihitx>().replayFoo();

                }

                break;

            case "model28":

               
                GameObject model28 = Objarr[(int)modelarr[27]] as GameObject;

                if (model28 != null)

                {

                    model28.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[27]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model28.GetComponent<zihitx>().replayFoo();

                }

                break;
            case "model29":

               
                GameObject model29 = Objarr[(int)modelarr[28]] as GameObject;

                if (model29 != null)

                {

                    model29.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[28]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model29.GetComponent<zihitx>().replayFoo();

                }

                break;
            case "model30":

               
                // The last slot uses modelarr[29], the highest index the thirty-entry lists allow.
                GameObject model30 = Objarr[(int)modelarr[29]] as GameObject;

                if (model30 != null)

                {

                    model30.SetActive(true);
                    iszi = (bool)zibooarr[(int)modelarr[29]];
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }

                    model30.GetComponent<zihitx>().replayFoo();

                }

                break;

            // Unlisted names end here with nothing shown.
            default:

                break;

        }

    }
    //拖拽之后记住位置
    public void reweizhiFoo()
    {

        // Makes model's current scale both the new working scale and the new reference, so the 2x
        // and 0.5x limits move with it. For example, after growing from 1 to 1.8, a call here lets
        // Update grow it up to about 3.6 and shrink it to about 0.9.
        xxx = this.model.transform.localScale.x;

        xxxx = this.model.transform.localScale.x;

        yyy = this.model.transform.localScale.y;

        zzz = this.model.transform.localScale.z;

    }

    /// <summary>
    /// Each frame, applies the continuous turn and scale commands and the one-shot flags to model.
    /// Nothing runs while model1 is active in the hierarchy, and every turn and scale is skipped
    /// while iszi is set.
    /// </summary>
    private void Update()
    {
        // This tests the field model1, the first assigned object, not whatever object slot one
        // shows after shuffling.
        if (model1.activeInHierarchy)

        {


        }
        else
        {

            //上下左右旋转

            if (!iszi)
            {

                // zhuan keeps turning model on every frame until something sets it to another
                // value. Unlike sleft and sright, it has no timer.
                if (zhuan.Equals("left"))
                {

                    // The rotation rate is 40 degrees per second, independent of frame rate.
                    // "left" turns about the y axis, and "right" turns the other way about it.
                    model.transform.Rotate(Vector3.up * Time.deltaTime * 40);

                }
                else if (zhuan.Equals("right"))
                {

                    model.transform.Rotate(Vector3.down * Time.deltaTime * 40);

                }

                //双指缩放
                if (!Mo.Instance.tuojiboo)
                {

                    // Scale commands are skipped while Mo.Instance.tuojiboo is true. "da" grows
                    // each axis by 3 percent of its current value per frame, so growth is
                    // geometric and depends on frame rate.
                    if (dx.Equals("da"))

                    {

                        // Only x is tested, and the test comes before the step, so the result can
                        // pass the limit by one step. From a reference of 1, 24 steps reach about
                        // 2.03, and a value of 1.99 becomes about 2.05.
                        if (xxx < xxxx*2)
                        {

                            xxx += xxx * 0.03f;

                            yyy += yyy * 0.03f;

                            zzz += zzz * 0.03f;

                            // The scale is built from xxx, yyy and zzz rather than read from
                            // localScale. Any other change to model's scale is overwritten here
                            // unless reweizhiFoo runs first.
                            model.transform.localScale = new Vector3(xxx, yyy, zzz);

                        }

                    }
                    else if (dx.Equals("xiao"))
                    {

                        // Shrinking mirrors growth: each frame keeps 97 percent. From 1 it takes
                        // 23 steps to pass 0.5, ending near 0.496, and a step can end as low as
                        // 0.485.
                        if (xxx > xxxx/2)
                        {

                            xxx -= xxx * 0.03f;

                            yyy -= yyy * 0.03f;

                            zzz -= zzz * 0.03f;

                            model.transform.localScale = new Vector3(xxx, yyy, zzz);

                        }

                    }

                    // sda gives a burst of growth. A new sdaFoo starts on every frame the flag is
                    // set, and the first one to finish clears it after 0.4 seconds, which is about
                    // 24 steps at 60 frames per second.
                    if (sda)
                    {

                        // Coroutines from a burst are still pending after the first one clears the
                        // flag. If sda is set again shortly after, one of them may clear it in
                        // less than 0.4 seconds.
                        StartCoroutine(sdaFoo());

                        if (xxx < xxxx*2)
                        {

                            xxx += xxx * 0.03f;

                            yyy += yyy * 0.03f;

                            zzz += zzz * 0.03f;

                            model.transform.localScale = new Vector3(xxx, yyy, zzz);

                        }

                    }

                    // Shrinking burst, limited and timed like the sda branch.
                    if (sxiao)
                    {

                        StartCoroutine(sxiaoFoo());

                        if (xxx > xxxx/2)
                        {

                            xxx -= xxx * 0.03f;

                            yyy -= yyy * 0.03f;

                            zzz -= zzz * 0.03f;

                            model.transform.localScale = new Vector3(xxx, yyy, zzz);

                        }

                    }

                }

            }

            // The one-shot turns check iszi but not tuojiboo, so they still run while tuojiboo is
            // true.
            if (!iszi)
            {

                if (sleft)
                {

                    // At 40 degrees per second for the one second before sleftFoo clears the flag,
                    // one request turns model by about 40 degrees.
                    StartCoroutine(sleftFoo());

                    // Rotate uses model's local axes by default. After an up or down turn, left
                    // and right spin about the tilted y axis.
                    model.transform.Rotate(Vector3.up * Time.deltaTime * 40);

                }

                if (sright)
                {

                    StartCoroutine(srightFoo());

                    // Turns in the opposite direction to sleft, on the same axis and at the same
                    // rate.
                    model.transform.Rotate(Vector3.down * Time.deltaTime * 40);

                }

                if (sup)
                {

                    StartCoroutine(supFoo());

                    // sup and sdown turn about model's local x axis. They are the only tilting
                    // turns, since zhuan offers only y-axis turns.
                    model.transform.Rotate(Vector3.right * Time.deltaTime * 40);

                }

                if (sdown)
                {

                    StartCoroutine(sdownFoo());

                    model.transform.Rotate(Vector3.left * Time.deltaTime * 40);

                }

            }

        }
    }

    /// <summary>
    /// Waits 0.4 seconds of scaled game time, then clears sda whether or not it was set again
    /// meanwhile.
    /// </summary>
    private IEnumerator sdaFoo()
    {

        yield return new WaitForSeconds(0.4f);

        sda = false;

    }

    /// <summary>
    /// Clears sxiao after 0.4 seconds of scaled time. With Time.timeScale at 0 it never resumes,
    /// and the flag stays set.
    /// </summary>
    private IEnumerator sxiaoFoo()
    {

        yield return new WaitForSeconds(0.4f);

        sxiao = false;

    }

    /// <summary>
    /// Clears sleft one second after Update started it. The three turn coroutines below apply the
    /// same one-second rule to their own flags.
    /// </summary>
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

    /// <summary>
    /// sup is cleared on the same one-second timer. While it stays set, Update starts another
    /// supFoo each frame.
    /// </summary>
    private IEnumerator supFoo()
    {

        yield return new WaitForSeconds(1);

        sup = false;

    }

    /// <summary>
    /// Last of the turn timers: sdown is cleared one second after this coroutine starts.
    /// </summary>
    private IEnumerator sdownFoo()
    {

        yield return new WaitForSeconds(1);

        sdown = false;

    }
}
