/*
 * Shows one of thirty model slots, plays a paired clip for it, and rotates and scales a shared
 * `model` transform in response to static command flags. `Start` clears those flags, records
 * `model`'s scale as a baseline, and decides from `model`'s name whether a gif is being shown.
 * `visibleFoo` picks the visible slot and stores its name in `currmodel`, which `Playzhong` and
 * `Playying` read to choose a clip. `Update` applies the continuous commands (`zhuan`, `dx`) every
 * frame and the timed pulse flags until their coroutines clear them. Scaling stays near half to
 * double the baseline and pauses while `Mo.Instance.tuojiboo` is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// As a MonoBehaviour, Unity calls `Start` and `Update` itself; the other public methods are called
/// from outside this class.
/// </summary>
public class ckmodelbak : MonoBehaviour
{
    /// <summary>
    /// Set in `Start` when any of the first three underscore-separated parts of `model`'s name
    /// equals "gif". It makes `visibleFoo` start gif playback on `model1`, and it makes `Update`
    /// skip all movement while `model1` is active.
    /// </summary>
    private bool isgif;
    /// <summary>
    /// These flags are static, so every instance shares them and any script can set them. Each one
    /// is a pulse: while it is true, `Update` applies one step per frame and starts a coroutine
    /// that resets it after a delay. The delay is 0.4 s for `sda` and `sxiao` and 1 s for the four
    /// rotation flags.
    /// </summary>
    public static bool sda;
    public static bool sxiao;
    public static bool sleft;
    public static bool sright;
    public static bool sup;
    public static bool sdown;
    /// <summary>
    /// Continuous rotation command, read every frame. "left" spins `model` about its local up axis
    /// at 40 degrees per second and "right" spins it the other way. Any other value, including the
    /// default "no", leaves it still, and only `Start` resets it in this class.
    /// </summary>
    public static string zhuan = "no";
    /// <summary>
    /// Continuous scale command. "da" grows and "xiao" shrinks `model` by 3% of its current scale
    /// each frame until the limit is reached, and any other value does nothing. Only `Start` resets
    /// it in this class.
    /// </summary>
    public static string dx = "no";
    /// <summary>
    /// The transform that `Update` rotates and scales, and whose scale `Start` and `reweizhiFoo`
    /// record as the baseline; its name also decides `isgif`. It is not one of the slots that
    /// `visibleFoo` hides or shows.
    /// </summary>
    public GameObject model;
    /// <summary>
    /// Slots chosen by `visibleFoo` through the names "model1" to "model30". Any slot may be left
    /// unassigned, because every access checks for null first. An assigned slot needs a
    /// `cdianjimodel` component; `model1` instead needs `UniGifTexture` and `gifsound` when `isgif`
    /// is set.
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
    /// <summary>
    /// The last name passed to `visibleFoo`. It is null until the first call, and in that case both
    /// Play methods fall to their default and play clip 1.
    /// </summary>
    private string currmodel;
    /// <summary>
    /// Clips come in pairs per slot: `Playzhong` picks `musicN` and `Playying` picks `musicyN`.
    /// `Start` chooses between `music1` and `musicy1` using `Config.zhong`.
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
    public AudioClip musicc;
    private bool boo;
    /// <summary>
    /// `zz` and `xx` hold the y and x components of `model`'s rotation quaternion as read in
    /// `Start`. They are raw quaternion values, not Euler angles in degrees.
    /// </summary>
    public float zz;
    public float xx;
    /// <summary>
    /// `xxx`, `yyy` and `zzz` are the working scale that `Update` grows or shrinks and writes back
    /// to `model` after each step. Only `xxx` is tested against the limits; the other two just
    /// follow it.
    /// </summary>
    public float xxx;
    /// <summary>
    /// Baseline x scale. Growth stops once `xxx` reaches twice this value and shrinking stops once
    /// it falls to half. `Start` and `reweizhiFoo` set it, and `Update` never changes it.
    /// </summary>
    public float xxxx;
    public float yyy;
    public float zzz;

    private void Start()
    {
        // Static flags outlive this object, so they are reset here; otherwise a command left over
        // from an earlier instance would act on the first frame.
        this.isgif = false;
        ckmodelbak.sda = false;
        ckmodelbak.sxiao = false;
        ckmodelbak.sleft = false;
        ckmodelbak.sright = false;
        ckmodelbak.sup = false;
        ckmodelbak.sdown = false;
        this.boo = false;
        ckmodelbak.zhuan = "no";
        ckmodelbak.dx = "no";
        this.zz = this.model.transform.rotation.y;
        this.xx = this.model.transform.rotation.x;
        // `xxx` and `xxxx` start equal, so scaling begins exactly at the baseline.
        this.xxx = this.model.transform.localScale.x;
        this.xxxx = this.model.transform.localScale.x;
        this.yyy = this.model.transform.localScale.y;
        this.zzz = this.model.transform.localScale.z;
        // The opening clip depends only on `Config.zhong` (true gives `music1`, false gives
        // `musicy1`), not on which slot is shown later.
        if (Config.zhong)
            Modelsound.Instance.PlayFoo(this.music1);
        else
            Modelsound.Instance.PlayFoo(this.musicy1);
        // `String.Split` always returns at least one element, so `split[0]` exists even when the
        // name has no underscore. For example, "cat_gif" gives ["cat","gif"], so `true_category`
        // is "gif" and `isgif` becomes true. "a_b_c_gif" gives four parts, and the fourth is never
        // examined, so `isgif` stays false.
        string[] split = this.model.name.Split('_');
        string true_model = string.Empty;
        string true_category = string.Empty;
        string true_type = string.Empty;
        // Missing parts become empty strings, so the `Equals` calls below never run on null.
        if (split.Length < 2) {
            true_model = split[0];
            true_category = string.Empty;
            true_type = string.Empty;
        } else if (split.Length < 3) {
            true_model = split[0];
            true_category = split[1];
            true_type = string.Empty;
        } else {
            
            true_model = split[0];
            true_category = split[1];
            true_type = split[2];
            
        }

        // The comparison is exact and case-sensitive, so "GIF" or "gifs" does not count.
        if (true_model.Equals("gif") || true_category.Equals("gif") || true_type.Equals("gif"))
        {
          this.isgif = true;
        }
        else
            this.isgif = false;
    }

    /// <summary>
    /// Plays the `musicy` clip paired with the slot last passed to `visibleFoo`. Any other value
    /// falls to `musicy1`, whether it is a name outside "model1" to "model30" or a null
    /// `currmodel`, because a switch on a null string goes to `default`.
    /// </summary>
    public void Playying()
    {
        switch (this.currmodel)
        {
            case "model1":
                Modelsound.Instance.PlayFoo(this.musicy1);
                break;
            case "model2":
                Modelsound.Instance.PlayFoo(this.musicy2);
                break;
            case "model3":
                Modelsound.Instance.PlayFoo(this.musicy3);
                break;
            case "model4":
                Modelsound.Instance.PlayFoo(this.musicy4);
                break;
            case "model5":
                Modelsound.Instance.PlayFoo(this.musicy5);
                break;
            case "model6":
                Modelsound.Instance.PlayFoo(this.musicy6);
                break;
            case "model7":
                Modelsound.Instance.PlayFoo(this.musicy7);
                break;
            case "model8":
                Modelsound.Instance.PlayFoo(this.musicy8);
                break;
            case "model9":
                Modelsound.Instance.PlayFoo(this.musicy9);
                break;
            case "model10":
                Modelsound.Instance.PlayFoo(this.musicy10);
                break;
            case "model11":
                Modelsound.Instance.PlayFoo(this.musicy11);
                break;
            case "model12":
                Modelsound.Instance.PlayFoo(this.musicy12);
                break;
            case "model13":
                Modelsound.Instance.PlayFoo(this.musicy13);
                break;
            case "model14":
                Modelsound.Instance.PlayFoo(this.musicy14);
                break;
            case "model15":
                Modelsound.Instance.PlayFoo(this.musicy15);
                break;
            case "model16":
                Modelsound.Instance.PlayFoo(this.musicy16);
                break;
            case "model17":
                Modelsound.Instance.PlayFoo(this.musicy17);
                break;
            case "model18":
                Modelsound.Instance.PlayFoo(this.musicy18);
                break;
            case "model19":
                Modelsound.Instance.PlayFoo(this.musicy19);
                break;
            case "model20":
                Modelsound.Instance.PlayFoo(this.musicy20);
                break;
            case "model21":
                Modelsound.Instance.PlayFoo(this.musicy21);
                break;
            case "model22":
                Modelsound.Instance.PlayFoo(this.musicy22);
                break;
            case "model23":
                Modelsound.Instance.PlayFoo(this.musicy23);
                break;
            case "model24":
                Modelsound.Instance.PlayFoo(this.musicy24);
                break;
            case "model25":
                Modelsound.Instance.PlayFoo(this.musicy25);
                break;
            case "model26":
                Modelsound.Instance.PlayFoo(this.musicy26);
                break;
            case "model27":
                Modelsound.Instance.PlayFoo(this.musicy27);
                break;
            case "model28":
                Modelsound.Instance.PlayFoo(this.musicy28);
                break;
            case "model29":
                Modelsound.Instance.PlayFoo(this.musicy29);
                break;
            case "model30":
                Modelsound.Instance.PlayFoo(this.musicy30);
                break;
            default:
                Modelsound.Instance.PlayFoo(this.musicy1);
                break;
        }
    }

    /// <summary>
    /// Mirrors `Playying` but uses the `music` set. An unknown or null `currmodel` falls to
    /// `music1`.
    /// </summary>
    public void Playzhong()
    {
        switch (this.currmodel)
        {
            case "model1":
                Modelsound.Instance.PlayFoo(this.music1);
                break;
            case "model2":
                Modelsound.Instance.PlayFoo(this.music2);
                break;
            case "model3":
                Modelsound.Instance.PlayFoo(this.music3);
                break;
            case "model4":
                Modelsound.Instance.PlayFoo(this.music4);
                break;
            case "model5":
                Modelsound.Instance.PlayFoo(this.music5);
                break;
            case "model6":
                Modelsound.Instance.PlayFoo(this.music6);
                break;
            case "model7":
                Modelsound.Instance.PlayFoo(this.music7);
                break;
            case "model8":
                Modelsound.Instance.PlayFoo(this.music8);
                break;
            case "model9":
                Modelsound.Instance.PlayFoo(this.music9);
                break;
            case "model10":
                Modelsound.Instance.PlayFoo(this.music10);
                break;
            case "model11":
                Modelsound.Instance.PlayFoo(this.music11);
                break;
            case "model12":
                Modelsound.Instance.PlayFoo(this.music12);
                break;
            case "model13":
                Modelsound.Instance.PlayFoo(this.music13);
                break;
            case "model14":
                Modelsound.Instance.PlayFoo(this.music14);
                break;
            case "model15":
                Modelsound.Instance.PlayFoo(this.music15);
                break;
            case "model16":
                Modelsound.Instance.PlayFoo(this.music16);
                break;
            case "model17":
                Modelsound.Instance.PlayFoo(this.music17);
                break;
            case "model18":
                Modelsound.Instance.PlayFoo(this.music18);
                break;
            case "model19":
                Modelsound.Instance.PlayFoo(this.music19);
                break;
            case "model20":
                Modelsound.Instance.PlayFoo(this.music20);
                break;
            case "model21":
                Modelsound.Instance.PlayFoo(this.music21);
                break;
            case "model22":
                Modelsound.Instance.PlayFoo(this.music22);
                break;
            case "model23":
                Modelsound.Instance.PlayFoo(this.music23);
                break;
            case "model24":
                Modelsound.Instance.PlayFoo(this.music24);
                break;
            case "model25":
                Modelsound.Instance.PlayFoo(this.music25);
                break;
            case "model26":
                Modelsound.Instance.PlayFoo(this.music26);
                break;
            case "model27":
                Modelsound.Instance.PlayFoo(this.music27);
                break;
            case "model28":
                Modelsound.Instance.PlayFoo(this.music28);
                break;
            case "model29":
                Modelsound.Instance.PlayFoo(this.music29);
                break;
            case "model30":
                Modelsound.Instance.PlayFoo(this.music30);
                break;
            default:
                Modelsound.Instance.PlayFoo(this.music1);
                break;
        }
    }

    /// <summary>
    /// Shows at most one slot. It first deactivates every assigned slot, then activates the one
    /// named `md` and restarts its animation. `currmodel` is stored even when `md` matches no case
    /// or names a null slot. In that case every slot stays hidden, while the Play methods still key
    /// off `md`.
    /// </summary>
    public void visibleFoo(string md)
    {
        this.currmodel = md;
        if (this.model1 != null)
            this.model1.SetActive(false);
        if (this.model2 != null)
            this.model2.SetActive(false);
        if (this.model3 != null)
            this.model3.SetActive(false);
        if (this.model4 != null)
            this.model4.SetActive(false);
        if (this.model5 != null)
            this.model5.SetActive(false);
        if (this.model6 != null)
            this.model6.SetActive(false);
        if (this.model7 != null)
            this.model7.SetActive(false);
        if (this.model8 != null)
            this.model8.SetActive(false);
        if (this.model9 != null)
            this.model9.SetActive(false);
        if (this.model10 != null)
            this.model10.SetActive(false);
        if (this.model11 != null)
            this.model11.SetActive(false);
        if (this.model12 != null)
            this.model12.SetActive(false);
        if (this.model13 != null)
            this.model13.SetActive(false);
        if (this.model14 != null)
            this.model14.SetActive(false);
        if (this.model15 != null)
            this.model15.SetActive(false);
        if (this.model16 != null)
            this.model16.SetActive(false);
        if (this.model17 != null)
            this.model17.SetActive(false);
        if (this.model18 != null)
            this.model18.SetActive(false);
        if (this.model19 != null)
            this.model19.SetActive(false);
        if (this.model20 != null)
            this.model20.SetActive(false);
        if (this.model21 != null)
            this.model21.SetActive(false);
        if (this.model22 != null)
            this.model22.SetActive(false);
        if (this.model23 != null)
            this.model23.SetActive(false);
        if (this.model24 != null)
            this.model24.SetActive(false);
        if (this.model25 != null)
            this.model25.SetActive(false);
        if (this.model26 != null)
            this.model26.SetActive(false);
        if (this.model27 != null)
            this.model27.SetActive(false);
        if (this.model28 != null)
            this.model28.SetActive(false);
        if (this.model29 != null)
            this.model29.SetActive(false);
        if (this.model30 != null)
            this.model30.SetActive(false);
        // Hiding everything before this switch means that switching slots never leaves two of them
        // visible at once.
        switch (md)
        {
            case "model1":
                if (this.model1 != null)
                {
                    this.model1.SetActive(true);
                    // Only slot 1 has a gif branch. When `isgif` is set, it starts `UniGifTexture`
                    // playback and the `gifsound` replay instead of calling `cdianjimodel`. Every
                    // other slot uses `cdianjimodel` whatever `isgif` is.
                    if (this.isgif)
                    {
                        this.model1.GetComponent<UniGifTexture>().Play();
                        this.model1.GetComponent<gifsound>().replayFoo();
                        break;
                    }
                    this.model1.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model2":
                if (this.model2 != null)
                {
                    this.model2.SetActive(true);
                    // Slots 2 to 30 all follow this pattern: activate the slot, then call
                    // `replayFoo` on its `cdianjimodel`.
                    this.model2.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model3":
                if (this.model3 != null)
                {
                    this.model3.SetActive(true);
                    this.model3.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model4":
                if (this.model4 != null)
                {
                    this.model4.SetActive(true);
                    this.model4.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model5":
                if (this.model5 != null)
                {
                    this.model5.SetActive(true);
                    this.model5.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model6":
                if (this.model6 != null)
                {
                    this.model6.SetActive(true);
                    this.model6.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model7":
                if (this.model7 != null)
                {
                    this.model7.SetActive(true);
                    this.model7.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model8":
                if (this.model8 != null)
                {
                    this.model8.SetActive(true);
                    this.model8.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model9":
                if (this.model9 != null)
                {
                    this.model9.SetActive(true);
                    this.model9.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model10":
                if (this.model10 != null)
                {
                    this.model10.SetActive(true);
                    this.model10.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model11":
                if (this.model11 != null)
                {
                    this.model11.SetActive(true);
                    this.model11.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model12":
                if (this.model12 != null)
                {
                    this.model12.SetActive(true);
                    this.model12.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model13":
                if (this.model13 != null)
                {
                    this.model13.SetActive(true);
                    this.model13.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model14":
                if (this.model14 != null)
                {
                    this.model14.SetActive(true);
                    this.model14.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model15":
                if (this.model15 != null)
                {
                    this.model15.SetActive(true);
                    this.model15.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model16":
                if (this.model16 != null)
                {
                    this.model16.SetActive(true);
                    this.model16.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model17":
                if (this.model17 != null)
                {
                    this.model17.SetActive(true);
                    this.model17.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model18":
                if (this.model18 != null)
                {
                    this.model18.SetActive(true);
                    this.model18.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model19":
                if (this.model19 != null)
                {
                    this.model19.SetActive(true);
                    this.model19.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model20":
                if (this.model20 != null)
                {
                    this.model20.SetActive(true);
                    this.model20.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model21":
                if (this.model21 != null)
                {
                    this.model21.SetActive(true);
                    this.model21.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model22":
                if (this.model22 != null)
                {
                    this.model22.SetActive(true);
                    this.model22.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model23":
                if (this.model23 != null)
                {
                    this.model23.SetActive(true);
                    this.model23.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model24":
                if (this.model24 != null)
                {
                    this.model24.SetActive(true);
                    this.model24.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model25":
                if (this.model25 != null)
                {
                    this.model25.SetActive(true);
                    this.model25.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model26":
                if (this.model26 != null)
                {
                    this.model26.SetActive(true);
                    this.model26.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model27":
                if (this.model27 != null)
                {
                    this.model27.SetActive(true);
                    this.model27.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model28":
                if (this.model28 != null)
                {
                    this.model28.SetActive(true);
                    this.model28.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model29":
                if (this.model29 != null)
                {
                    this.model29.SetActive(true);
                    this.model29.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            case "model30":
                if (this.model30 != null)
                {
                    this.model30.SetActive(true);
                    this.model30.GetComponent<cdianjimodel>().replayFoo();
                    break;
                }
                break;
            // An unknown name lands here, with every slot already hidden.
            default:
                break;
        }
    }

    /// <summary>
    /// Re-reads `model`'s current scale as both the working value and the new baseline, so the half
    /// and double limits are then measured from the present size. For example, with a baseline of 1
    /// and a current scale of 1.6, the limits become 0.8 and 3.2 after this call. `zz` and `xx` are
    /// not refreshed.
    /// </summary>
    public void reweizhiFoo()
    {
        this.xxx = this.model.transform.localScale.x;
        this.xxxx = this.model.transform.localScale.x;
        this.yyy = this.model.transform.localScale.y;
        this.zzz = this.model.transform.localScale.z;
    }

    /// <summary>
    /// Runs once per frame. Rotation is multiplied by `Time.deltaTime`, so it turns 40 degrees per
    /// second at any frame rate. Scaling instead changes by a fixed 3% per frame, so it runs faster
    /// at higher frame rates.
    /// </summary>
    private void Update()
    {
        // A gif shown in `model1` freezes every command, including the pulses. Their clearing
        // coroutines are not started meanwhile, so a pulse set during this time stays pending
        // until `model1` is hidden.
        if (this.isgif && this.model1.activeInHierarchy)
            return;
        // `Rotate` works in local space by default. `zhuan` and the `sleft`/`sright` pulses add
        // together, so "left" plus `sleft` turns the model at 80 degrees per second.
        if (ckmodelbak.zhuan.Equals("left"))
            this.model.transform.Rotate(Vector3.up * Time.deltaTime * 40f);
        else if (ckmodelbak.zhuan.Equals("right"))
            this.model.transform.Rotate(Vector3.down * Time.deltaTime * 40f);
        // While `tuojiboo` is true, no scaling happens. `sda` and `sxiao` are not cleared either,
        // because their coroutines are only started inside this block.
        if (!Mo.Instance.tuojiboo)
        {
            if (ckmodelbak.dx.Equals("da"))
            {
                // The limit is checked before each step, so the scale overshoots slightly. From a
                // baseline of 1, it takes 24 frames to pass 2 and ends near 2.03 (1.03^24). All
                // three axes are multiplied by 1.03, which keeps the proportions.
                if (this.xxx < this.xxxx * 2f)
                {
                    this.xxx += this.xxx * 0.03f;
                    this.yyy += this.yyy * 0.03f;
                    this.zzz += this.zzz * 0.03f;
                    this.model.transform.localScale = new Vector3(this.xxx, this.yyy, this.zzz);
                }
            }
            else if (ckmodelbak.dx.Equals("xiao") && this.xxx > this.xxxx / 2f)
            {
                // Shrinking mirrors growth at 0.97 per frame. From a baseline of 1, it passes 0.5
                // after 23 frames and ends near 0.496.
                this.xxx -= this.xxx * 0.03f;
                this.yyy -= this.yyy * 0.03f;
                this.zzz -= this.zzz * 0.03f;
                this.model.transform.localScale = new Vector3(this.xxx, this.yyy, this.zzz);
            }
            // A new `sdaFoo` is started on every frame the flag is true, and the first one to
            // finish clears it about 0.4 s after the flag was first seen. At 60 frames per second
            // that is about 24 growth steps. If `dx` is also "da", the model grows twice in the
            // same frame.
            if (ckmodelbak.sda)
            {
                this.StartCoroutine(this.sdaFoo());
                if (this.xxx < this.xxxx * 2f)
                {
                    this.xxx += this.xxx * 0.03f;
                    this.yyy += this.yyy * 0.03f;
                    this.zzz += this.zzz * 0.03f;
                    this.model.transform.localScale = new Vector3(this.xxx, this.yyy, this.zzz);
                }
            }
            // Works like the `sda` block, in the shrinking direction with the half-baseline limit.
            if (ckmodelbak.sxiao)
            {
                this.StartCoroutine(this.sxiaoFoo());
                if (this.xxx > this.xxxx / 2f)
                {
                    this.xxx -= this.xxx * 0.03f;
                    this.yyy -= this.yyy * 0.03f;
                    this.zzz -= this.zzz * 0.03f;
                    this.model.transform.localScale = new Vector3(this.xxx, this.yyy, this.zzz);
                }
            }
        }
        // Each rotation pulse lasts about 1 s at 40 degrees per second, so one pulse turns the
        // model about 40 degrees. up and down turn it about local Y, and right and left about
        // local X. These pulses act even while `tuojiboo` blocks scaling.
        if (ckmodelbak.sleft)
        {
            this.StartCoroutine(this.sleftFoo());
            this.model.transform.Rotate(Vector3.up * Time.deltaTime * 40f);
        }
        if (ckmodelbak.sright)
        {
            this.StartCoroutine(this.srightFoo());
            this.model.transform.Rotate(Vector3.down * Time.deltaTime * 40f);
        }
        if (ckmodelbak.sup)
        {
            this.StartCoroutine(this.supFoo());
            this.model.transform.Rotate(Vector3.right * Time.deltaTime * 40f);
        }
        // This early return skips only the `sdown` step, because that step is the last work in
        // `Update`. Code added after it would run only while `sdown` is true.
        if (!ckmodelbak.sdown)
            return;
        this.StartCoroutine(this.sdownFoo());
        this.model.transform.Rotate(Vector3.left * Time.deltaTime * 40f);
    }

    /// <summary>
    /// `WaitForSeconds` uses scaled game time, so with `Time.timeScale` at 0 the flag stays set and
    /// scaling keeps going frame by frame.
    /// </summary>
    private IEnumerator sdaFoo()
    {
        yield return new WaitForSeconds(0.4f);
        ckmodelbak.sda = false;
    }

    private IEnumerator sxiaoFoo()
    {
        yield return new WaitForSeconds(0.4f);
        ckmodelbak.sxiao = false;
    }

    /// <summary>
    /// `Update` starts one of these per frame, so many can be pending at once. Each one writes
    /// false when it finishes, so setting `sleft` again shortly after a pulse ended can be cut
    /// short by a coroutine left over from the earlier pulse.
    /// </summary>
    private IEnumerator sleftFoo()
    {
        yield return new WaitForSeconds(1f);
        ckmodelbak.sleft = false;
    }

    /// <summary>
    /// Clears `sright` after 1 s of game time, in the same way as `sleftFoo`.
    /// </summary>
    private IEnumerator srightFoo()
    {
        yield return new WaitForSeconds(1f);
        ckmodelbak.sright = false;
    }

    /// <summary>
    /// Clears `sup` after 1 s of game time, in the same way as `sleftFoo`.
    /// </summary>
    private IEnumerator supFoo()
    {
        yield return new WaitForSeconds(1f);
        ckmodelbak.sup = false;
    }

    /// <summary>
    /// Clears `sdown` after 1 s of game time, in the same way as `sleftFoo`.
    /// </summary>
    private IEnumerator sdownFoo()
    {
        yield return new WaitForSeconds(1f);
        ckmodelbak.sdown = false;
    }
}
