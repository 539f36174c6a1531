/*
 * Shows one of up to thirty slot models at a time, and turns or rescales the object in model from
 * shared static input values. visibleFoo hides every assigned slot, shows the one named by its
 * argument, copies that slot's modelbN into iszi and restarts the slot's zihit. That zihit's timer
 * or click calls visibleFoo again with its nextmodel, so the slots form a chain. Update reads the
 * static strings zhuan and dx for continuous motion, and the static bool flags for short pulses
 * that its coroutines switch off. Playying and Playzhong replay the clip of whichever slot
 * visibleFoo last named.
 */
using UnityEngine;
using System.Collections;

public class zimodel : MonoBehaviour
{
    /// <summary>
    /// When true, Update neither turns nor rescales model. Only visibleFoo changes it, by copying
    /// the shown slot's modelbN; Start clears it.
    /// </summary>
    bool iszi;
    /// <summary>
    /// Set once in Start from model's name. It makes Update stop entirely while model1 is active,
    /// and sends the model1 case of visibleFoo down the gif path.
    /// </summary>
    bool isgif;
    /// <summary>
    /// These flags are static, so every zimodel instance reads and clears the same values. Each
    /// acts as a pulse: Update acts on it every frame it is true, and a coroutine sets it back to
    /// false after a fixed delay. Start resets all six, so any instance starting later also wipes
    /// pulses in flight.
    /// </summary>
    public static bool sda;
    public static bool sxiao;
    public static bool sleft;
    public static bool sright;
    public static bool sup;
    public static bool sdown;
    /// <summary>
    /// Continuous turning mode read by Update: "left" and "right" turn model at 40 degrees per
    /// second until the value changes, and any other string turns nothing. It is static and reset
    /// to "no" in Start.
    /// </summary>
    public static string zhuan = "no";
    /// <summary>
    /// Continuous scaling mode: "da" grows and "xiao" shrinks model by 3% per frame until a limit
    /// is reached. Any other value leaves the scale alone.
    /// </summary>
    public static string dx = "no";
    /// <summary>
    /// Target of all rotation and scaling in Update, and the source of the name checked for gif in
    /// Start. Start dereferences it, so it must be assigned.
    /// </summary>
    public GameObject model;
    /// <summary>
    /// Slots that visibleFoo shows one at a time under the names "model1" to "model30". Any of them
    /// may be left null and is then skipped.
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

    public bool modebl;
    /// <summary>
    /// Per-slot flags. visibleFoo copies the one matching the shown slot into iszi, which freezes
    /// motion and triggers Mo.Instance.tkankanFoo. modelb1 is also checked in Start.
    /// </summary>
    public bool modelb1;
    public bool modelb2;
    public bool modelb3;
    public bool modelb4;
    public bool modelb5;
    public bool modelb6;
    public bool modelb7;
    public bool modelb8;
    public bool modelb9;
    public bool modelb10;
    public bool modelb11;
    public bool modelb12;
    public bool modelb13;
    public bool modelb14;
    public bool modelb15;
    public bool modelb16;
    public bool modelb17;
    public bool modelb18;
    public bool modelb19;
    public bool modelb20;
    public bool modelb21;
    public bool modelb22;
    public bool modelb23;
    public bool modelb24;
    public bool modelb25;
    public bool modelb26;
    public bool modelb27;
    public bool modelb28;
    public bool modelb29;
    public bool modelb30;

    /// <summary>
    /// Last name passed to visibleFoo, even one with no matching case. It is null until the first
    /// call, and Playying and Playzhong treat null like any unknown name.
    /// </summary>
    private string currmodel;
    /// <summary>
    /// Clip pairs per slot. The music set is played by Playzhong and at startup when Config.zhong
    /// is true; the musicy set is played by Playying and at startup otherwise.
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
    bool boo;
    /// <summary>
    /// xxx, yyy and zzz hold the current scale that Update steps. xxxx is the reference x scale
    /// that bounds xxx between half and double. zz and xx hold quaternion components of model's
    /// rotation, not angles in degrees.
    /// </summary>
    public float zz,xx,xxx,xxxx,yyy,zzz;
    // Use this for initialization
    void Start()
    {
		// The statics are reset here because static fields persist across scene loads and are
		// shared by all instances. Without this, a flag left true would keep acting on the new
		// model.
		iszi=false;
		isgif = false;
		sda = false;
		sxiao = false;
		sleft = false;
		sright = false;
		sup = false;
		sdown = false;
		boo = false;
		zhuan = "no";
		dx = "no";
		
        zz = model.transform.rotation.y;
        xx = model.transform.rotation.x;
        // Both xxx and xxxx start from the x scale: xxxx stays fixed as the reference while xxx
        // moves. Only x is compared against the limits, and y and z are scaled by the same factor,
        // so a non-uniform scale keeps its proportions.
        xxx = model.transform.localScale.x;
        xxxx = model.transform.localScale.x;
        yyy = model.transform.localScale.y;
        zzz = model.transform.localScale.z;
		// The first slot's clip is played at startup, chosen by Config.zhong.
		if(Config.zhong){
		        Modelsound.Instance.PlayFoo(music1);
		}else{
			    Modelsound.Instance.PlayFoo(musicy1);
		}

        // Splits the name on underscores and looks for a segment that is exactly "gif" among the
        // first three. For example, "cat_gif" gives ["cat", "gif"] and sets isgif, while
        // "a_b_c_gif" does not, because its fourth segment is never checked.
        string[] words = model.name.Split('_');
        string a;
        string b;
        string c;
        // Split always returns at least one element, so words[0] exists even for a name with no
        // underscore. The missing segments become empty strings, which never equal "gif".
        if (words.Length < 2)
        {
            a = words[0];
            b = string.Empty;
            c = string.Empty;
        }
        else if (words.Length < 3)
        {
            a = words[0];
            b = words[1];
            c = string.Empty;
        }
        else
        {
            a = words[0];
            b = words[1];
            c = words[2];
        }
        if (a.Equals("gif") || b.Equals("gif") || c.Equals("gif"))
        {
            isgif = true;
        }
        else
        {
            isgif = false;
        }
        // Start calls Mo.Instance.tkankanFoo for the first slot but does not set iszi. So model
        // keeps turning and scaling until the first visibleFoo call copies a flag into iszi.
        if (modelb1)
        {
            Mo.Instance.tkankanFoo();
        }
    }
	
	/// <summary>
	/// Replays the musicy clip of the slot named in currmodel, whatever Config.zhong holds. For
	/// example, after visibleFoo("model7") it plays musicy7. Null, and any name outside "model1" to
	/// "model30", falls to the default and plays musicy1.
	/// </summary>
	public void Playying(){
		   switch (currmodel){
			      case "model1":
			            Modelsound.Instance.PlayFoo(musicy1);
			            break;
			      case "model2":
			            Modelsound.Instance.PlayFoo(musicy2);
			            break;
			      case "model3":
			            Modelsound.Instance.PlayFoo(musicy3);
			            break;
			      case "model4":
			            Modelsound.Instance.PlayFoo(musicy4);
			            break;
					case "model5":
			            Modelsound.Instance.PlayFoo(musicy5);
			            break;
					case "model6":
			            Modelsound.Instance.PlayFoo(musicy6);
			            break;
					case "model7":
			            Modelsound.Instance.PlayFoo(musicy7);
			            break;
					case "model8":
			            Modelsound.Instance.PlayFoo(musicy8);
			            break;
					case "model9":
			            Modelsound.Instance.PlayFoo(musicy9);
			            break;
			      case "model10":
			            Modelsound.Instance.PlayFoo(musicy10);
			            break;
				  case "model11":
			            Modelsound.Instance.PlayFoo(musicy11);
			            break;
			      case "model12":
			            Modelsound.Instance.PlayFoo(musicy12);
			            break;
			      case "model13":
			            Modelsound.Instance.PlayFoo(musicy13);
			            break;
			      case "model14":
			            Modelsound.Instance.PlayFoo(musicy14);
			            break;
					case "model15":
			            Modelsound.Instance.PlayFoo(musicy15);
			            break;
					case "model16":
			            Modelsound.Instance.PlayFoo(musicy16);
			            break;
					case "model17":
			            Modelsound.Instance.PlayFoo(musicy17);
			            break;
					case "model18":
			            Modelsound.Instance.PlayFoo(musicy18);
			            break;
					case "model19":
			            Modelsound.Instance.PlayFoo(musicy19);
			            break;
			      case "model20":
			            Modelsound.Instance.PlayFoo(musicy20);
			            break;
				  case "model21":
			            Modelsound.Instance.PlayFoo(musicy21);
			            break;
			      case "model22":
			            Modelsound.Instance.PlayFoo(musicy22);
			            break;
			      case "model23":
			            Modelsound.Instance.PlayFoo(musicy23);
			            break;
			      case "model24":
			            Modelsound.Instance.PlayFoo(musicy24);
			            break;
					case "model25":
			            Modelsound.Instance.PlayFoo(musicy25);
			            break;
					case "model26":
			            Modelsound.Instance.PlayFoo(musicy26);
			            break;
					case "model27":
			            Modelsound.Instance.PlayFoo(musicy27);
			            break;
					case "model28":
			            Modelsound.Instance.PlayFoo(musicy28);
			            break;
					case "model29":
			            Modelsound.Instance.PlayFoo(musicy29);
			            break;
			      case "model30":
			            Modelsound.Instance.PlayFoo(musicy30);
			            break;
			      default:
			            Modelsound.Instance.PlayFoo(musicy1);
			            break;
			  }
	}
	
	/// <summary>
	/// Same mapping as Playying, but over the music set. The default, including a null currmodel,
	/// plays music1.
	/// </summary>
	public void Playzhong(){
		   switch (currmodel){
			      case "model1":
			            Modelsound.Instance.PlayFoo(music1);
			            break;
			      case "model2":
			            Modelsound.Instance.PlayFoo(music2);
			            break;
			      case "model3":
			            Modelsound.Instance.PlayFoo(music3);
			            break;
			      case "model4":
			            Modelsound.Instance.PlayFoo(music4);
			            break;
					case "model5":
			            Modelsound.Instance.PlayFoo(music5);
			            break;
					case "model6":
			            Modelsound.Instance.PlayFoo(music6);
			            break;
					case "model7":
			            Modelsound.Instance.PlayFoo(music7);
			            break;
					case "model8":
			            Modelsound.Instance.PlayFoo(music8);
			            break;
					case "model9":
			            Modelsound.Instance.PlayFoo(music9);
			            break;
			      case "model10":
			            Modelsound.Instance.PlayFoo(music10);
			            break;
				  case "model11":
			            Modelsound.Instance.PlayFoo(music11);
			            break;
			      case "model12":
			            Modelsound.Instance.PlayFoo(music12);
			            break;
			      case "model13":
			            Modelsound.Instance.PlayFoo(music13);
			            break;
			      case "model14":
			            Modelsound.Instance.PlayFoo(music14);
			            break;
					case "model15":
			            Modelsound.Instance.PlayFoo(music15);
			            break;
					case "model16":
			            Modelsound.Instance.PlayFoo(music16);
			            break;
					case "model17":
			            Modelsound.Instance.PlayFoo(music17);
			            break;
					case "model18":
			            Modelsound.Instance.PlayFoo(music18);
			            break;
					case "model19":
			            Modelsound.Instance.PlayFoo(music19);
			            break;
			      case "model20":
			            Modelsound.Instance.PlayFoo(music20);
			            break;
				  case "model21":
			            Modelsound.Instance.PlayFoo(music21);
			            break;
			      case "model22":
			            Modelsound.Instance.PlayFoo(music22);
			            break;
			      case "model23":
			            Modelsound.Instance.PlayFoo(music23);
			            break;
			      case "model24":
			            Modelsound.Instance.PlayFoo(music24);
			            break;
					case "model25":
			            Modelsound.Instance.PlayFoo(music25);
			            break;
					case "model26":
			            Modelsound.Instance.PlayFoo(music26);
			            break;
					case "model27":
			            Modelsound.Instance.PlayFoo(music27);
			            break;
					case "model28":
			            Modelsound.Instance.PlayFoo(music28);
			            break;
					case "model29":
			            Modelsound.Instance.PlayFoo(music29);
			            break;
			      case "model30":
			            Modelsound.Instance.PlayFoo(music30);
			            break;
			      default:
			            Modelsound.Instance.PlayFoo(music1);
			            break;
			  }
	}
	
    /// <summary>
    /// Leaves at most one slot visible. Every assigned slot is deactivated first, then the matching
    /// one is reactivated and restarted. For example, visibleFoo("model3") hides slots 1 to 30 and
    /// shows model3. It then sets iszi to modelb3, calls Mo.Instance.tkankanFoo if that is true,
    /// and calls model3's zihit.replayFoo.
    /// </summary>
    public void visibleFoo(string md)
    {
        // Stored before any check, so an unknown name still changes what Playying and Playzhong
        // play.
        currmodel = md;

        // The slot about to be shown is hidden too. Unity stops a GameObject's coroutines when it
        // is deactivated, so any pending zihit timer on any slot is cancelled here. replayFoo
        // below then starts a fresh one on the shown slot.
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
        // A name with no case, or a case whose slot is null, leaves every slot hidden and iszi at
        // its previous value.
        switch (md)
        {
            case "model1":
                if (model1 != null)
                {
                    model1.SetActive(true);
                    iszi = modelb1;
                    // Only the model1 case checks isgif. When it is set, the case plays the
                    // UniGifTexture and calls gifsound.replayFoo instead of zihit, and skips
                    // Mo.Instance.tkankanFoo even when modelb1 is true. The slot must carry the
                    // components used on its path, or GetComponent returns null.
                    if (isgif)
                    {
                        model1.GetComponent<UniGifTexture>().Play();
                        model1.GetComponent<gifsound>().replayFoo();
                    }
                    else
                    {
                        if (iszi)
                        {
                            Mo.Instance.tkankanFoo();
                        }
                        // replayFoo plays the slot's clip and, for a timed slot, restarts its
                        // countdown toward its nextmodel.
                        model1.GetComponent<zihit>().replayFoo();
                    }
                }
                break;
            // Cases model2 to model30 follow one pattern without the gif check, so each of these
            // slots needs a zihit component.
            case "model2":
                if (model2 != null)
                {
                    model2.SetActive(true);
                    iszi = modelb2;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model2.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model3":
                if (model3 != null)
                {
                    model3.SetActive(true);
                    iszi = modelb3;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model3.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model4":
                if (model4 != null)
                {
                    model4.SetActive(true);
                    iszi = modelb4;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model4.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model5":
                if (model5 != null)
                {
                    model5.SetActive(true);
                    iszi = modelb5;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model5.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model6":
                if (model6 != null)
                {
                    model6.SetActive(true);
                    iszi = modelb6;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model6.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model7":
                if (model7 != null)
                {
                    model7.SetActive(true);
                    iszi = modelb7;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model7.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model8":
                if (model8 != null)
                {
                    model8.SetActive(true);
                    iszi = modelb8;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model8.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model9":
                if (model9 != null)
                {
                    model9.SetActive(true);
                    iszi = modelb9;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model9.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model10":
                if (model10 != null)
                {
                    model10.SetActive(true);
                    iszi = modelb10;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model10.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model11":
                if (model11 != null)
                {
                    model11.SetActive(true);
                    iszi = modelb11;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model11.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model12":
                if (model12 != null)
                {
                    model12.SetActive(true);
                    iszi = modelb12;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model12.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model13":
                if (model13 != null)
                {
                    model13.SetActive(true);
                    iszi = modelb13;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model13.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model14":
                if (model14 != null)
                {
                    model14.SetActive(true);
                    iszi = modelb14;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model14.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model15":
                if (model15 != null)
                {
                    model15.SetActive(true);
                    iszi = modelb15;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model15.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model16":
                if (model16 != null)
                {
                    model16.SetActive(true);
                    iszi = modelb16;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model16.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model17":
                if (model17 != null)
                {
                    model17.SetActive(true);
                    iszi = modelb17;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model17.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model18":
                if (model18 != null)
                {
                    model18.SetActive(true);
                    iszi = modelb18;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model18.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model19":
                if (model19 != null)
                {
                    model19.SetActive(true);
                    iszi = modelb19;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model19.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model20":
                if (model20 != null)
                {
                    model20.SetActive(true);
                    iszi = modelb20;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model20.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model21":
                if (model21 != null)
                {
                    model21.SetActive(true);
                    iszi = modelb21;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model21.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model22":
                if (model22 != null)
                {
                    model22.SetActive(true);
                    iszi = modelb22;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model22.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model23":
                if (model23 != null)
                {
                    model23.SetActive(true);
                    iszi = modelb23;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model23.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model24":
                if (model24 != null)
                {
                    model24.SetActive(true);
                    iszi = modelb24;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model24.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model25":
                if (model25 != null)
                {
                    model25.SetActive(true);
                    iszi = modelb25;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model25.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model26":
                if (model26 != null)
                {
                    model26.SetActive(true);
                    iszi = modelb26;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model26.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model27":
                if (model27 != null)
                {
                    model27.SetActive(true);
                    iszi = modelb27;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model27.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model28":
                if (model28 != null)
                {
                    model28.SetActive(true);
                    iszi = modelb28;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model28.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model29":
                if (model29 != null)
                {
                    model29.SetActive(true);
                    iszi = modelb29;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model29.GetComponent<zihit>().replayFoo();
                }
                break;
            case "model30":
                if (model30 != null)
                {
                    model30.SetActive(true);
                    iszi = modelb30;
                    if (iszi)
                    {
                        Mo.Instance.tkankanFoo();
                    }
                    model30.GetComponent<zihit>().replayFoo();
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Takes the current scale as the new reference, so the half and double limits move with it.
    /// For example, if the x scale is 1.5 when this is called, later scaling stays between 0.75 and
    /// 3 instead of the limits set in Start.
    /// </summary>
    public void reweizhiFoo()
    {
        xxx = model.transform.localScale.x;
        xxxx = model.transform.localScale.x;
        yyy = model.transform.localScale.y;
        zzz = model.transform.localScale.z;
    }
    /// <summary>
    /// Runs in three stages: the gif early exit, then continuous turning and scaling plus the grow
    /// and shrink pulses, then the turning pulses. Rotation speeds are scaled by Time.deltaTime,
    /// but the 3% scale steps happen once per frame, so scaling speed follows the frame rate.
    /// </summary>
    void Update()
    {
        // While model's name marks a gif and model1 is active, every motion below is skipped.
        // Pulse flags set meanwhile are not cleared, since their coroutines start only in the code
        // below. model1 is read only when isgif is true.
        if (isgif && model1.activeInHierarchy)
        {
            return;
        }

        if (!iszi)
        {//不是字

            // Transform.Rotate takes Euler angles in degrees, in local space by default. So 40 *
            // deltaTime gives 40 degrees per second about model's own up axis.
            if (zhuan.Equals("left"))
            {
                model.transform.Rotate(Vector3.up * 40 * Time.deltaTime);
            }
            else if (zhuan.Equals("right"))
            {
                // "right" turns about the same axis as "left", the other way.
                model.transform.Rotate(Vector3.down * 40 * Time.deltaTime);
            }
			
					// When Mo.Instance.tuojiboo is true, the dx scaling and the sda and sxiao
					// pulses are all skipped. Turning from zhuan and the turning pulses below
					// still run.
					if(!Mo.Instance.tuojiboo){
						if (dx.Equals("da"))
						{
							// Each frame multiplies the scale by 1.03 while x is below double the
							// reference. From 1.0 it takes 24 frames to pass 2.0, and the last
							// step can overshoot: 1.99 becomes about 2.05.
							if (xxx < xxxx * 2)
							{
								xxx += xxx * 0.03f;
								yyy += yyy * 0.03f;
								zzz += zzz * 0.03f;
								// The scale is rebuilt from the tracked fields, not from
								// localScale. A scale set elsewhere is therefore overwritten at
								// the next step, unless reweizhiFoo was called first.
								model.transform.localScale = new Vector3(xxx, yyy, zzz);
							}
						}
						else if (dx.Equals("xiao"))
						{
							// Shrinking multiplies by 0.97 while x is above half the reference.
							// From 1.0 it drops to about 0.496 after 23 frames, so the result can
							// undershoot the limit slightly.
							if (xxx > xxxx / 2)
							{
								xxx -= xxx * 0.03f;
								yyy -= yyy * 0.03f;
								zzz -= zzz * 0.03f;
								model.transform.localScale = new Vector3(xxx, yyy, zzz);
							}

						}
					// A new sdaFoo coroutine starts on every frame sda is true, and the first to
					// finish clears the flag about 0.4 s later. At 60 frames per second that is
					// roughly 24 steps, enough to take the scale from the reference to the double
					// limit. If dx is also "da", model grows twice in the same frame.
					if (sda)
					{
						StartCoroutine(sdaFoo());
						if (xxx < xxxx * 2)
						{
							xxx += xxx * 0.03f;
							yyy += yyy * 0.03f;
							zzz += zzz * 0.03f;
							model.transform.localScale = new Vector3(xxx, yyy, zzz);
						}
					}
					// The same pulse for shrinking: about 0.4 s of 3% steps toward the half limit.
					// It stacks with dx "xiao".
					if (sxiao)
					{
						StartCoroutine(sxiaoFoo());
						if (xxx > xxxx / 2)
						{
							xxx -= xxx * 0.03f;
							yyy -= yyy * 0.03f;
							zzz -= zzz * 0.03f;
							model.transform.localScale = new Vector3(xxx, yyy, zzz);
						}
					}
					}
        }

        // Turning pulses ignore Mo.Instance.tuojiboo but still stop while iszi is true. They add
        // to zhuan turning, so "left" together with sleft gives 80 degrees per second for the
        // length of the pulse.
        if (!iszi)
        {
            if (sleft)
            {
                // sleft turns model about its up axis for about one second, roughly 40 degrees in
                // all, opposite to sright.
                StartCoroutine(sleftFoo());
                model.transform.Rotate(Vector3.up * 40 * Time.deltaTime);
            }
            if (sright)
            {
                StartCoroutine(srightFoo());
                model.transform.Rotate(Vector3.down * 40 * Time.deltaTime);
            }
            if (sup)
            {
                StartCoroutine(supFoo());
                // sup turns model about its local x axis and sdown turns it the opposite way, each
                // for about one second.
                model.transform.Rotate(Vector3.right * 40 * Time.deltaTime);
            }
            if (sdown)
            {
                StartCoroutine(sdownFoo());
                model.transform.Rotate(Vector3.left * 40 * Time.deltaTime);

            }
        }
    }
    /// <summary>
    /// Each pulse coroutine waits its delay and clears its flag once. Update starts one per frame
    /// while the flag is true, so several are pending at once. If the flag is set again before they
    /// finish, an older one clears it early and cuts the new pulse short.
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
    /// The turning pulses last one second, longer than the 0.4 s scaling pulses.
    /// </summary>
    IEnumerator sleftFoo()
    {
        yield return new WaitForSeconds(1f);
        sleft = false;
    }
    IEnumerator srightFoo()
    {
        yield return new WaitForSeconds(1f);
        sright = false;
    }
    IEnumerator supFoo()
    {
        yield return new WaitForSeconds(1f);
        sup = false;
    }
    IEnumerator sdownFoo()
    {
        yield return new WaitForSeconds(1f);
        sdown = false;
    }
}
