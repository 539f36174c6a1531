/*
 * Runs the scanning screen. When a recognised target is found or lost, it downloads the asset
 * bundle, video or gif for that target from the servers in Config, builds the model and parents it
 * to the target, the camera or the UI canvas, and later tears it down. At startup it reads a
 * version file and a path table over WWW and may show an update prompt, an ad page or a survey
 * form. Update repeats a server check that can switch Config URLs to fallback values. ModelStart
 * and loseFoo receive recognition events and route them by Config.ispintu, Config.ishudong or the
 * underscore-separated parts of the target name into loader coroutines, which record the live
 * model in obj or in the garr slot whose garrs name matches. Update also drives the scan-prompt
 * countdown, the zoom of a model held in front of the camera, and the meeting check between two
 * hudong models.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Awake assigns the static Instance, so other scripts reach whichever copy woke last, and any call
/// through Instance before Awake finds null. ModelEnd is the override of the base class hook and
/// only restarts the countdown.
/// </summary>
public class Mo : IModelController
{
	public static Mo Instance;
    
    /// <summary>
    /// While true, Update keeps tishisaomiaochanpin hidden even after the countdown runs out. The
    /// tongyi branch of reweizhiFoo and closeTongyiModelFoo set it, and closeTongyiFoo clears it.
    /// </summary>
    public bool tongyiNoTishi;
    public GameObject tongyiobj;
    public GameObject closem;
    public GameObject closemodel;//非识别图模型添加的关闭按钮
    public GameObject defaultclose;//弹窗空气墙
    public GameObject inputsc;
    public GameObject erweimaobj;

    private GameObject onlyccc;
    /// <summary>
    /// Set by mp4LoadGameObject: true for a model parented to the target, false for a music model
    /// placed on the canvas. ziLoadGameObject always clears it. loseFoo destroys an mp4_ model on
    /// loss only while this is true.
    /// </summary>
    private bool isdelmp4;

    private GameObject mp4obj;

	public GameObject onlyc;
	public GameObject defaultc;
	public GameObject indexc;

	public GameObject titleobj;

	public GameObject netno;

	public GameObject neterror;

	public GameObject webobj;

	public GameObject iphone;

    private GameObject gameobj;
    public GameObject gameobj1;
    public GameObject gameobj2;
    public GameObject gameobj3;
    public GameObject gameobj4;

    public GameObject tishisaomiaochanpin;

    public GameObject kankan;
    public GameObject xiexie;

    /// <summary>
    /// Camera-local y offset shared by every model placed in front of the camera: pintu, hudong,
    /// tuoji, tongyi ar models and the models loseFoo moves to the camera.
    /// </summary>
    private float tuojinumy = -100f;
    /// <summary>
    /// The model that loseFoo moved in front of the camera. Update rewrites its local position
    /// every frame while tuojiboo is true, so it must stay alive until tuojiboo is cleared.
    /// </summary>
    private GameObject tuojiobj;
    public bool tuojiboo = false;
    /// <summary>
    /// Camera-local z distance of tuojiobj. Update keeps it within 600..2000 in steps of 10, and
    /// loseFoo and ModelStart reset it to 1300.
    /// </summary>
    private int tuojinum=1300;
    /// <summary>
    /// Each of these holds "da", "xiao" or "no". "da" lowers the distance and "xiao" raises it.
    /// tuojidx falls back to "no" 0.4 s after Update first sees a direction. tuojidxb keeps its
    /// value until something else changes it.
    /// </summary>
    public string tuojidx="no";
    public string tuojidxb="no";

    /// <summary>
    /// Six name/score pairs kept sorted by paixuFoo with the smallest score in slot 1. The name
    /// "zhi" together with 10000 marks an empty slot, and returnFoo turns "zhi" into an empty
    /// string.
    /// </summary>
    private string pintucurr;
    private string pintustr1="zhi";
    private int pintuint1=10000;
    private string pintustr2 = "zhi";
    private int pintuint2 = 10000;
    private string pintustr3 = "zhi";
    private int pintuint3 = 10000;
    private string pintustr4 = "zhi";
    private int pintuint4 = 10000;
    private string pintustr5 = "zhi";
    private int pintuint5 = 10000;
    private string pintustr6 = "zhi";
    private int pintuint6 = 10000;
    private string pintustr11;
    private string pintustr22;
    private string pintustr33;
    private string pintustr44;
    private string pintustr55;
    private string pintustr66;
    private string pintuname;


	public GameObject wrong;
	public GameObject rightok;

	public GameObject gengxin;
    public Text gengxintxt;

    /// <summary>
    /// isrun turns on the meeting check in Update for the two hudong models objd1 and objd2. istwo
    /// records that the watched model has left the screen at least once. objd1str and objd2str hold
    /// the target names that hudongpaoFoo looks up.
    /// </summary>
    private bool isrun = false;
    private bool istwo = false;
    private GameObject objd1;
    private GameObject objd2;
    private string objd1str;
    private string objd2str;

    /// <summary>
    /// youdong flips on each "dong" scan, so the next one loads into the other slot. isqianfu and
    /// isqianfuti record whether a qian or ti "fu" parent model is loaded. hudongunloadFoo clears
    /// all three.
    /// </summary>
    private bool youdong = false;
    private bool isqianfu = false;
    private bool isqianfuti = false;

    /// <summary>
    /// Up to six child models loaded by LoadhudongqzFoo. Each isobjdqN flag says whether slot N is
    /// in use. unloadhudongziFoo and hudongunloadFoo clear the slots.
    /// </summary>
    private GameObject objdq1;
    private GameObject objdq2;
    private GameObject objdq3;
    private GameObject objdq4;
    private GameObject objdq5;
    private GameObject objdq6;

    private bool isobjdq1 = false;
    private bool isobjdq2 = false;
    private bool isobjdq3 = false;
    private bool isobjdq4 = false;
    private bool isobjdq5 = false;
    private bool isobjdq6 = false;

    private static System.Collections.Generic.Dictionary<string, int> lr;//对照表

    public GameObject explosion1;
    public GameObject explosion2;
    public GameObject explosion3;
    public GameObject explosion4;
    public GameObject explosion5;
    public GameObject explosion6;

    public GameObject txt;

    public Text text;

    public GameObject obj;

    /// <summary>
    /// While numboo is true, Update counts mytime down by one per frame, so 600 is a number of
    /// frames rather than seconds. When it reaches zero, the hint and the blinking scan prompt
    /// start.
    /// </summary>
    public bool numboo = true;

    public int mytime = 600;

    public AudioClip music;

    public GameObject hongbox;

    private AssetBundle bundlee = null;

	public string strname;

    /// <summary>
    /// Seconds since the last server check. Starting at 100 means the first frame already runs a
    /// check whenever Config.setservertime is below 100.
    /// </summary>
    private float serverdjs=100;

    /// <summary>
    /// Each name array runs parallel to its GameObject array of the same size. The loaders replace
    /// the instance at every index whose name equals the loaded target name. The names themselves
    /// are filled by other code.
    /// </summary>
    public string[] agarrs;
	public string[] garrs;
	public GameObject[] garr;

	public string[] agarrspintu;
	public string[] garrspintu;
	public GameObject[] garrpintu;

	public string[] agarrshudong;
	public string[] garrshudong;
	public GameObject[] garrhudong;

    public Vector3 rr ;

    /// <summary>
    /// Shared by LoadwwwFoo and mp4LoadwwwFoo. Two gif downloads running at once overwrite each
    /// other's reference in this field.
    /// </summary>
    private WWW www;

	/// <summary>
	/// Frames counted after mytime reached zero. Update toggles the scan prompt whenever it hits a
	/// multiple of 15.
	/// </summary>
	public int numshan;
    private int num114;
    private int num116;
    /// <summary>
    /// Set to 1 only after a check has failed twice, 60 s apart. Update shows netno when both are 1
    /// and then clears them.
    /// </summary>
    private int netfail114;
    private int netfail116;

	void Awake()
	{
		// Read compares the server version field with this stored string, so changing it decides
		// whether the update prompt appears.
		PlayerPrefs.SetString("currentver","5.0");
		Instance = this;
        // The loops elsewhere walk exactly 1000 entries of garrs/garr and 10 of
        // garrspintu/garrpintu. Shrinking these arrays makes those loops run past the end.
        agarrs = new string[100];
		garrs = new string[1000];
		garr = new GameObject[1000];

		agarrspintu = new string[10];
		garrspintu = new string[10];
		garrpintu = new GameObject[10];

        agarrshudong = new string[100];
        garrshudong = new string[100];
        garrhudong = new GameObject[100];

        // Explosion prefabs are scaled once here, so every effect instantiated by
        // LoadMainGameObject inherits the 200 scale.
        explosion1.transform.localScale = new Vector3(200f,200f,200f);
        explosion2.transform.localScale = new Vector3(200f,200f,200f);
        explosion3.transform.localScale = new Vector3(200f,200f,200f);
        explosion4.transform.localScale = new Vector3(200f,200f,200f);
        explosion5.transform.localScale = new Vector3(200f,200f,200f);
        explosion6.transform.localScale = new Vector3(200f,200f,200f);

        rr = new Vector3 (0, 0, 0);

        string uuphone = UnityEngine.SystemInfo.deviceModel;//获取手机型号
        string uuname = UnityEngine.SystemInfo.operatingSystem;//获取系统名称
        PlayerPrefs.SetString("phonename",uuphone);
        PlayerPrefs.SetString("sysname",uuname);
    }

	void Start()
	{
		// The iphone panel is shown only when nothing has been stored under the "iphone" key. Read
		// and the form code read the same key.
		string aa = PlayerPrefs.GetString("iphone");
		if (aa!=null && aa!=string.Empty) 
		{
			iphone.SetActive (false);
		}else {
			iphone.SetActive (true);
		}

        inputsc.SetActive(false);

        tuojiboo = false;
        tuojinum = 1300;
        tuojidx = "no";
        tuojidxb = "no";
        // xmlFoo yields on its request before doing any work, so the counters below are reset
        // before the version response is handled.
        StartCoroutine(xmlFoo());
        numboo = true;
        mytime = 600;
        numshan = 0;
		
        istwo = false;
        isrun = false;

        youdong = false;
        isqianfu = false;
        isqianfuti = false;

        // Same reset as pintuinit. Config.pinturesult is emptied because ModelStart appends each
        // pintu target name to it.
        pintuint1 = 10000;
        pintuint2 = 10000;
        pintuint3 = 10000;
        pintuint4 = 10000;
        pintuint5 = 10000;
        pintuint6 = 10000;
        pintustr1 = "zhi";
        pintustr2 = "zhi";
        pintustr3 = "zhi";
        pintustr4 = "zhi";
        pintustr5 = "zhi";
        pintustr6 = "zhi";
        Config.pinturesult = string.Empty;

        // allmp4namesave lists every mp4 target name joined by '='. Each stored rotation counter
        // is reset to 0 so every playlist restarts at its first entry on launch. Repeated names
        // are reset the same way.
        string allmp4 = PlayerPrefs.GetString("allmp4namesave");
        if (allmp4 == null || allmp4 == string.Empty)
        {

        }
        else {
            foreach (string str in allmp4.Split('='))
            {
                PlayerPrefs.SetInt(str, 0);
            }
        }

        tongyiNoTishi = false;
        tongyiobj.SetActive(false);
        closem.SetActive(false);
    }

    /// <summary>
    /// Show and hide pairs for the two network panels. Update also raises netno when both server
    /// checks have failed.
    /// </summary>
    public void netnoFoot() {
        netno.SetActive(true);
    }

    public void netnoFoof() {
        netno.SetActive(false);
    }

    public void neterrorFoot() {
        neterror.SetActive(true);
    }

    public void neterrorFoof()
    {
        neterror.SetActive(false);
    }
    
    /// <summary>
    /// Called from Update with Config.s114. A first success restores Config.url114 to that value;
    /// two failures switch it to Config.s39114.
    /// </summary>
    public void CheckServerFoo114(string url)
    {
        StartCoroutine(PingConnect114(url));
    }

    private IEnumerator PingConnect114(string url)
    {
        // A random id from 0 to 99999 is appended so each request uses a different URL.
        WWW www = new WWW(url + "gengxinandroid/acurrver.txt?id=" + UnityEngine.Random.Range(0, 100000));
        yield return www;
        if (www.isDone &&www.error==null)
        {
            netfail114 = 0;
            Config.url114 = Config.s114;
        }
        else
        {
            // A first failure waits 60 s and tries once more. A new periodic check from Update can
            // start meanwhile if Config.setservertime is under 60.
            StartCoroutine(PingConnect114s(url));
        }
    }

    private IEnumerator PingConnect114s(string url)
    {
        yield return new WaitForSeconds(60);
        StartCoroutine(PingConnect1142(url));
    }

    private IEnumerator PingConnect1142(string url)
    {
        WWW www = new WWW(url + "gengxinandroid/acurrver.txt?id=" + UnityEngine.Random.Range(0, 100000));
        yield return www;
        if (www.isDone && www.error == null)
        {
            netfail114 = 0;
            Config.url114 = Config.s114;
        }
        else
        {
            // The second failure switches the shared URL to the fallback and sets the flag that
            // Update combines with netfail116.
            Config.url114 = Config.s39114;
            netfail114 = 1;
        }
    }

    public void CheckServerFoo116(string url)
    {
        StartCoroutine(PingConnect116(url));
    }

    /// <summary>
    /// Same two-step check against a different file, driving Config.url116 and netfail116.
    /// </summary>
    private IEnumerator PingConnect116(string url)
    {
        WWW www = new WWW(url + "jiankong.txt?id=" + UnityEngine.Random.Range(0, 100000));
        yield return www;
        if (www.isDone && www.error == null)
        {
            netfail116 = 0;
            Config.url116 = Config.s116;
        }
        else
        {
            StartCoroutine(PingConnect116s(url));
        }
    }

    private IEnumerator PingConnect116s(string url)
    {
        yield return new WaitForSeconds(60);
        StartCoroutine(PingConnect1162(url));
    }

    private IEnumerator PingConnect1162(string url)
    {
        WWW www = new WWW(url + "jiankong.txt?id=" + UnityEngine.Random.Range(0, 100000));
        yield return www;
        if (www.isDone && www.error == null)
        {
            netfail116 = 0;
            Config.url116 = Config.s116;
        }
        else
        {
            Config.url116 = Config.s39116;
            netfail116 = 1;
        }
    }

    /// <summary>
    /// Empties the six-slot pintu ranking; paixuFoo treats every slot as free afterwards.
    /// </summary>
    public void pintuinit()
    {
        pintuint1 = 10000;
        pintuint2 = 10000;
        pintuint3 = 10000;
        pintuint4 = 10000;
        pintuint5 = 10000;
        pintuint6 = 10000;
        pintustr1 = "zhi";
        pintustr2 = "zhi";
        pintustr3 = "zhi";
        pintustr4 = "zhi";
        pintustr5 = "zhi";
        pintustr6 = "zhi";
    }

	/// <summary>
	/// wrong and rightok are mutually exclusive; allwrongrightclose hides both and is also called
	/// by loseFoo.
	/// </summary>
	public void wrongFoo()
	{
		wrong.SetActive (true);
		rightok.SetActive (false);
	}

	public void rightokFoo()
	{
		wrong.SetActive (false);
		rightok.SetActive (true);
	}

	public void allwrongrightclose()
	{
		wrong.SetActive (false);
		rightok.SetActive (false);
	}

    /// <summary>
    /// Restarts the 600-frame countdown without touching the title, so the prompt logic in Update
    /// resumes after 600 frames.
    /// </summary>
    public void rcleartxtFoo() {
        numboo = true;
        mytime = 600;
        numshan = 0;
    }

    /// <summary>
    /// Shows the given text and stops the countdown. Only a later call that sets numboo back to
    /// true starts it again.
    /// </summary>
    public void cleartxtFoo(string str) {
        titleobj.SetActive(true);
        text.text = str;
        tishisaomiaochanpin.SetActive(false);
        numboo = false;
        mytime = 600;
        numshan = 0;
    }

    /// <summary>
    /// The ToString comparison is true only when mytime is exactly 0, so the success text appears
    /// only after the countdown has run out. The countdown then restarts from 600.
    /// </summary>
    public void reshibiecurrbookFoo() {
        if (mytime.ToString().Equals("0"))
        {
            titleobj.SetActive(true);
            text.text = "本产品识别成功";
            numboo = true;
            mytime = 600;
            numshan = 0;
            tishisaomiaochanpin.SetActive(false);
        }
    }

    /// <summary>
    /// txt1Foo starts a chain in which each step waits 0.5 s. The steps blank the title, show the
    /// success text, blank it, show it again, and hide the title 2.5 s after the first call.
    /// </summary>
    IEnumerator txt1Foo()
    {
        yield return new WaitForSeconds(0.5f);
        titleobj.SetActive(true);
        text.text = "";
        tishisaomiaochanpin.SetActive(false);

        StartCoroutine(txt2Foo());
    }

    IEnumerator txt2Foo()
    {
        yield return new WaitForSeconds(0.5f);
        titleobj.SetActive(true);
        text.text = "本产品识别成功";

        StartCoroutine(txt3Foo());
    }

    IEnumerator txt3Foo()
    {
        yield return new WaitForSeconds(0.5f);
        titleobj.SetActive(true);
        text.text = "";

        StartCoroutine(txt4Foo());
    }

    IEnumerator txt4Foo()
    {
        yield return new WaitForSeconds(0.5f);
        titleobj.SetActive(true);
        text.text = "本产品识别成功";

        StartCoroutine(txt5Foo());
    }

    IEnumerator txt5Foo()
    {
        yield return new WaitForSeconds(0.5f);
        titleobj.SetActive(false);
        text.text = "";
    }

    void Update () {

        // Both servers must have failed their second try before netno appears. Clearing the flags
        // shows it once per pair of failures.
        if (netfail114==1 && netfail116==1) {
            netno.SetActive(true);
            netfail114 = 0;
            netfail116 = 0;
        }
        serverdjs += Time.deltaTime;
        // Every Config.setservertime seconds both servers are checked again, which can also
        // restore the primary URLs after a fallback.
        if (serverdjs>(Config.setservertime)) {
            serverdjs = 0;
            CheckServerFoo114(Config.s114);
            CheckServerFoo116(Config.s116);
        }

        // Example: with numboo true, mytime goes from 600 to 0 in 600 frames. After that it stays
        // clamped at 0, and numshan rises by one per frame.
        if (numboo) {
            mytime--;
            if (mytime <= 0) {
                mytime = 0;
                numshan++;

                if (tongyiNoTishi)
                {
                    tishisaomiaochanpin.SetActive(false);
                }
                else {
                    tishisaomiaochanpin.SetActive(true);
                }
                
                // numshan is reset to 1, not 0, so the first toggle comes 15 frames after the
                // countdown ends and each later one every 14 frames. The title alternates between
                // the scan prompt and an empty string.
                if (numshan % 15 == 0)
                {
                    numshan = 1;
                    titleobj.SetActive(true);
                    if (text.text.Equals("请扫描本产品识别码"))
                    {
                        text.text = "";
                    }
                    else
                    {
                        text.text = "请扫描本产品识别码";
                    }
                }
            }
        }

        // Both direction fields are applied in the same frame, so "da" in both moves the model 20
        // units closer. Each move is skipped once the distance reaches 600 or 2000.
        if (tuojiboo) {
            if (tuojidxb.Equals("da"))
            {
                if (tuojinum > 600)
                {
                    tuojinum -= 10;
                }
            }
            else if (tuojidxb.Equals("xiao"))
            {
                if (tuojinum < 2000)
                {
                    tuojinum += 10;
                }
            }
            
            // A new sdaFoo or sxiaoFoo starts on every frame that still sees a direction. The
            // first one ends 0.4 s after the first frame and resets tuojidx, so one press moves
            // the model for about 0.4 s of frames.
            if (tuojidx.Equals("da"))
            {
                StartCoroutine(sdaFoo());
                if (tuojinum > 600)
                {
                    tuojinum -= 10;
                }
            }
            else if(tuojidx.Equals("xiao")){
                StartCoroutine(sxiaoFoo());
                if (tuojinum < 2000)
                {
                    tuojinum += 10;
                }
            }
            // x stays 0 and y stays at tuojinumy; only the distance from the camera changes.
            tuojiobj.transform.localPosition = new Vector3(0,tuojinumy,tuojinum);
        }

        if (isrun)
        {
            // When both hudongrun components report isdong, only one model is watched: objd1 when
            // its isda is set, otherwise objd2. Otherwise the else branch compares the world x of
            // the two models.
            if (objd1.GetComponent<hudongrun>().isdong && objd2.GetComponent<hudongrun>().isdong)
            {
                if (objd1.GetComponent<hudongrun>().isda)
                {
                    // Leaving the screen horizontally stops the model through setFoo(0) and sets
                    // istwo. Only after that can a return near the left edge end the run.
                    Vector2 temppo = Camera.main.WorldToScreenPoint(objd1.transform.position);
                    if (temppo.x < 0 || temppo.x > Screen.width)
                    {
                        objd1.GetComponent<hudongrun>().setFoo(0);
                        istwo = true;
                    }
                    else {
                        if (istwo)
                        {
                            // This branch runs only while x lies between 0 and Screen.width, so
                            // the stop happens once x is below 10 pixels and istwo is set. The
                            // model then plays its strthree clip.
                            if (temppo.x > -10 && temppo.x < 10)
                            {
                                isrun = false;
                                objd1.GetComponent<hudongti>().tiaozhuanFoo(objd1.GetComponent<hudongrun>().strthree);
                            }
                        }
                    }
                }
                else {
                    Vector2 temppo = Camera.main.WorldToScreenPoint(objd2.transform.position);
                    if (temppo.x < 0 || temppo.x > Screen.width)
                    {
                        objd2.GetComponent<hudongrun>().setFoo(0);
                        istwo = true;
                    }
                    else {
                        if (istwo)
                        {
                            if (temppo.x > -10 && temppo.x < 10)
                            {
                                isrun = false;
                                objd2.GetComponent<hudongti>().tiaozhuanFoo(objd2.GetComponent<hudongrun>().strthree);
                            }
                        }
                    }
                }
            }
            else {
                // Models closer than 10 world units on x are both stopped, and each plays its
                // strthree clip once; isrun goes false so this runs only once per meeting.
                if (Mathf.Abs(objd1.transform.position.x - objd2.transform.position.x) < 10)
                {
                    isrun = false;
                    objd1.GetComponent<hudongrun>().setFoo(0);
                    objd2.GetComponent<hudongrun>().setFoo(0);
                    objd1.GetComponent<hudongti>().tiaozhuanFoo(objd1.GetComponent<hudongrun>().strthree);
                    objd2.GetComponent<hudongti>().tiaozhuanFoo(objd2.GetComponent<hudongrun>().strthree);
                }
            }
        }
    }

    /// <summary>
    /// Clears tuojidx 0.4 s after it was set, turning a zoom press into a short burst.
    /// </summary>
    IEnumerator sdaFoo()
    {
        yield return new WaitForSeconds(0.4f);
        tuojidx = "no";
    }

    IEnumerator sxiaoFoo()
    {
        yield return new WaitForSeconds(0.4f);
        tuojidx = "no";
    }

    /// <summary>
    /// Fetches the version file from the current Config.url114. Success continues in Read; any
    /// error shows neterror and skips the path table.
    /// </summary>
    IEnumerator xmlFoo()
    {
        WWW www = new WWW(Config.url114 + "gengxinandroid/acurrver.txt?id=" + UnityEngine.Random.Range(0, 100000));
        yield return www;
        if (www.isDone && www.error == null)
        {
            Read(www);
        }
        else {
            neterrorFoot();
        }
    }

	public void Read(WWW www)
	{
		// The response is split on '='. Indices 1, 3, 4, 5, 6, 7 and 9 to 11 are read, so fewer
		// than 12 fields throws IndexOutOfRangeException.
		string[] tem = www.text.Split ('=');
		string ver = tem [1];
		string uurl = tem [3];
		string content = tem [4];
		string isad = tem [5];
		string adurl = tem[6];
        string isform = tem[7];
		string localver = PlayerPrefs.GetString ("currentver");

        // The three values are stored in PlayerPrefs on every successful read, even when an update
        // is pending.
        string yy1 = tem[9];//条形码
        string yy2 = tem[10];//条形码
        string yy3 = tem[11];//名称
        PlayerPrefs.SetString("tiaoxingma", yy1);
        PlayerPrefs.SetString("tiaoxingmabook", yy2);
        PlayerPrefs.SetString("tiaoxingmabookname", yy3);
        Debug.Log(yy3.Equals("shanghaixianjianbook0088"));

        Config.adurl = adurl;
		// Config.isform is only ever set to true here; a later "no" leaves an earlier true in
		// place.
		if (isform.Equals ("yes")) {
			Config.isform = true;
		}
        // Only a matching version goes on to the ad and the path table. The ad opens only if a
        // value is stored under "iphone", so the ad page and the iphone panel do not appear
        // together.
        if (ver == localver)
        {
            if (isad.Equals("yes"))
            {
                Config.isad = true;
                string aa = PlayerPrefs.GetString("iphone");
                if (aa!=null && aa!=string.Empty)
                {
                    adFoo(adurl);
                }
            }
            StartCoroutine(gotopathFoo());
        }
        else
        {
            // A version mismatch shows the server content text and keeps the download address in
            // Config.apkurl. gotopathFoo is not run in this case.
            gengxin.SetActive(true);
            gengxintxt.text = content;
			Config.apkurl = uurl;
        }
	}

	/// <summary>
	/// All four form parts are hidden before the request so stale images are not seen; formNumIeFoo
	/// and the image chain show them again in order.
	/// </summary>
	public void formNumFoo(string url)
	{
		Uicode.Instance.formo.SetActive (false);
		Uicode.Instance.bgo.SetActive (false);
		Uicode.Instance.btno.SetActive (false);
		Uicode.Instance.closeo.SetActive (false);
		StartCoroutine (formNumIeFoo (url));
	}

	IEnumerator formNumIeFoo(string url)
	{
		string haoma = PlayerPrefs.GetString ("iphone");
		string sheng = PlayerPrefs.GetString ("sheng");
		string shi = PlayerPrefs.GetString ("shi");
		string uuid = PlayerPrefs.GetString ("uuid");
		string babydate = PlayerPrefs.GetString ("babydate");
		string ntime = System.DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss");
		// Stored profile values and the current local time go into the query unescaped;
		// EscapeUriString below then escapes the space in the time and any non-ASCII characters.
		string tempurl = url + "form/number.php?haoma=" + haoma + "&sheng=" + sheng + "&shi=" + shi + "&babydate=" + babydate + "&ntime=" + ntime;
		tempurl = System.Uri.EscapeUriString (tempurl);
		WWW www = new WWW (tempurl);
		yield return www;
		if (www.isDone && www.error == null) {
			// Expected reply: id, then for each of three images a name followed by width, height,
			// x and y, which is 16 '='-separated fields in all. A second field of "no" ends the
			// coroutine with the form still hidden.
			string[] arr = www.text.Split ('=');
			string cforms = arr [0];
			string cform = arr [1];
			if (cform.Equals ("no")) {
				yield break;
			}
			Uicode.Instance.formo.SetActive (true);
			// cform keeps the first field; sendFormFoo later takes the part after the first 'm' of
			// it as the survey number.
			Uicode.Instance.cform = cforms;
			string img1 = arr [1];
			float imgw1 = float.Parse (arr [2]);
			float imgh1 = float.Parse (arr [3]);
			float imgx1 = float.Parse (arr [4]);
			float imgy1 = float.Parse (arr [5]);
			string img2 = arr [6];
			float imgw2 = float.Parse (arr [7]);
			float imgh2 = float.Parse (arr [8]);
			float imgx2 = float.Parse (arr [9]);
			float imgy2 = float.Parse (arr [10]);
			string img3 = arr [11];
			float imgw3 = float.Parse (arr [12]);
			float imgh3 = float.Parse (arr [13]);
			float imgx3 = float.Parse (arr [14]);
			float imgy3 = float.Parse (arr [15]);
			// Layout is applied before any image arrives; the images then load one after another.
			Uicode.Instance.formFoo (imgw1, imgh1, imgx1, imgy1, imgw2, imgh2, imgx2, imgy2, imgw3, imgh3, imgx3, imgy3);
			StartCoroutine (loadImg1 (url, img1, img2, img3));
		}
	}

	/// <summary>
	/// Each image loader starts the next only on success, so a failed background leaves the button
	/// and close images unloaded and hidden.
	/// </summary>
	IEnumerator loadImg1(string url,string img1,string img2,string img3)
	{
		WWW www1 = new WWW (url + "form/" + img1);
		yield return www1;
		if (www1.isDone && www1.error == null) {
			Texture2D texture1 = www1.texture;
			Sprite sprite1 = Sprite.Create (texture1,new Rect(0,0,texture1.width,texture1.height),new Vector2(0.5f,0.5f));
			Uicode.Instance.bgo.GetComponent<Image> ().sprite = sprite1;
			Uicode.Instance.bgo.SetActive (true);
			StartCoroutine (loadImg2 (url, img1, img2, img3));
		}
	}

	IEnumerator loadImg2(string url,string img1,string img2,string img3)
	{
		WWW www2 = new WWW (url + "form/" + img2);
		yield return www2;
		if (www2.isDone && www2.error == null) {
			Texture2D texture2 = www2.texture;
			Sprite sprite2 = Sprite.Create (texture2,new Rect(0,0,texture2.width,texture2.height),new Vector2(0.5f,0.5f));
			Uicode.Instance.btno.GetComponent<Image> ().sprite = sprite2;
			Uicode.Instance.btno.SetActive (true);
			StartCoroutine (loadImg3 (url, img1, img2, img3));
		}
	}

	IEnumerator loadImg3(string url,string img1,string img2,string img3)
	{
		WWW www3 = new WWW (url + "form/" + img3);
		yield return www3;
		if (www3.isDone && www3.error == null) {
			Texture2D texture3 = www3.texture;
			Sprite sprite3 = Sprite.Create (texture3,new Rect(0,0,texture3.width,texture3.height),new Vector2(0.5f,0.5f));
			Uicode.Instance.closeo.GetComponent<Image> ().sprite = sprite3;
			Uicode.Instance.closeo.SetActive (true);
		}
	}


	public void closeFormFoo()
	{
		Uicode.Instance.formo.SetActive (false);
	}

	/// <summary>
	/// Example: cform "form12" splits on 'm' into "for" and "12", so strbb becomes "11". Values
	/// 1..100 map to one less, anything else to "0". A cform with no 'm' throws on aa[1].
	/// </summary>
	public void sendFormFoo()
	{
		Uicode.Instance.formo.SetActive (false);
		string cc = Uicode.Instance.cform;
        Debug.Log(cc);
		string[] aa = cc.Split ('m');
		string strbb="0";

		switch (aa[1]) {
		case "1":
			strbb = "0";
			break;
		case "2":
				strbb = "1";
			break;
		case "3":
				strbb = "2";
			break;
		case "4":
				strbb = "3";
			break;
		case "5":
				strbb = "4";
			break;
		case "6":
				strbb = "5";
			break;
		case "7":
				strbb = "6";
			break;
		case "8":
				strbb = "7";
			break;
		case "9":
				strbb = "8";
			break;
		case "10":
				strbb = "9";
			break;
		case "11":
				strbb = "10";
			break;
		case "12":
				strbb = "11";
			break;
		case "13":
				strbb = "12";
			break;
		case "14":
				strbb = "13";
			break;
		case "15":
				strbb = "14";
			break;
		case "16":
				strbb = "15";
			break;
		case "17":
				strbb = "16";
			break;
		case "18":
				strbb = "17";
			break;
		case "19":
				strbb = "18";
			break;
		case "20":
				strbb = "19";
			break;
		case "21":
				strbb = "20";
			break;
		case "22":
				strbb = "21";
			break;
		case "23":
				strbb = "22";
			break;
		case "24":
				strbb = "23";
			break;
		case "25":
				strbb = "24";
			break;
		case "26":
				strbb = "25";
			break;
		case "27":
				strbb = "26";
			break;
		case "28":
				strbb = "27";
			break;
		case "29":
				strbb = "28";
			break;
		case "30":
				strbb = "29";
			break;
		case "31":
				strbb = "30";
			break;
		case "32":
				strbb = "31";
			break;
		case "33":
				strbb = "32";
			break;
		case "34":
				strbb = "33";
			break;
		case "35":
				strbb = "34";
			break;
		case "36":
				strbb = "35";
			break;
		case "37":
				strbb = "36";
			break;
		case "38":
				strbb = "37";
			break;
		case "39":
				strbb = "38";
			break;
		case "40":
				strbb = "39";
			break;
		case "41":
				strbb = "40";
			break;
		case "42":
				strbb = "41";
			break;
		case "43":
				strbb = "42";
			break;
		case "44":
				strbb = "43";
			break;
		case "45":
				strbb = "44";
			break;
		case "46":
				strbb = "45";
			break;
		case "47":
				strbb = "46";
			break;
		case "48":
				strbb = "47";
			break;
		case "49":
				strbb = "48";
			break;
		case "50":
				strbb = "49";
			break;
		case "51":
				strbb = "50";
			break;
		case "52":
				strbb = "51";
			break;
		case "53":
				strbb = "52";
			break;
		case "54":
				strbb = "53";
			break;
		case "55":
				strbb = "54";
			break;
		case "56":
				strbb = "55";
			break;
		case "57":
				strbb = "56";
			break;
		case "58":
				strbb = "57";
			break;
		case "59":
				strbb = "58";
			break;
		case "60":
				strbb = "59";
			break;
		case "61":
				strbb = "60";
			break;
		case "62":
				strbb = "61";
			break;
		case "63":
				strbb = "62";
			break;
		case "64":
				strbb = "63";
			break;
		case "65":
				strbb = "64";
			break;
		case "66":
				strbb = "65";
			break;
		case "67":
				strbb = "66";
			break;
		case "68":
				strbb = "67";
			break;
		case "69":
				strbb = "68";
			break;
		case "70":
				strbb = "69";
			break;
		case "71":
				strbb = "70";
			break;
		case "72":
				strbb = "71";
			break;
		case "73":
				strbb = "72";
			break;
		case "74":
				strbb = "73";
			break;
		case "75":
				strbb = "74";
			break;
		case "76":
				strbb = "75";
			break;
		case "77":
				strbb = "76";
			break;
		case "78":
				strbb = "77";
			break;
		case "79":
				strbb = "78";
			break;
		case "80":
				strbb = "79";
			break;
		case "81":
				strbb = "80";
			break;
		case "82":
				strbb = "81";
			break;
		case "83":
				strbb = "82";
			break;
		case "84":
				strbb = "83";
			break;
		case "85":
				strbb = "84";
			break;
		case "86":
				strbb = "85";
			break;
		case "87":
				strbb = "86";
			break;
		case "88":
				strbb = "87";
			break;
		case "89":
				strbb = "88";
			break;
		case "90":
				strbb = "89";
			break;
		case "91":
				strbb = "90";
			break;
		case "92":
				strbb = "91";
			break;
		case "93":
				strbb = "92";
			break;
		case "94":
				strbb = "93";
			break;
		case "95":
				strbb = "94";
			break;
		case "96":
				strbb = "95";
			break;
		case "97":
				strbb = "96";
			break;
		case "98":
				strbb = "97";
			break;
		case "99":
				strbb = "98";
			break;
		case "100":
				strbb = "99";
			break;
		default:
				strbb = "0";
			break;
		}
		// The chosen number picks the appdiaocha folder under Config.url39s, and formFoo adds the
		// user query.
		formFoo (Config.url39s + "form/appdiaocha" + strbb + "/index.php");
	}

	/// <summary>
	/// Opens the page inside webobj through Webg. All stored values and cform are appended without
	/// escaping.
	/// </summary>
	public void formFoo(string url)
	{
		string haoma = PlayerPrefs.GetString ("iphone");
		string sheng = PlayerPrefs.GetString ("sheng");
		string shi = PlayerPrefs.GetString ("shi");
		string uuid = PlayerPrefs.GetString ("uuid");
		string babydate = PlayerPrefs.GetString ("babydate");
		string ntime = System.DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss");
		webobj.SetActive (true);
		webobj.GetComponent<Webg> ().OpenwebFoo (url + "?cform=" + Uicode.Instance.cform + "&haoma=" + haoma + "&sheng=" + sheng + "&shi=" + shi + "&uuid=" + uuid + "&babydate=" + babydate + "&ntime=" + ntime);
	}

	/// <summary>
	/// Same web view as formFoo but without the phone value or cform; Read calls it only when a
	/// phone value is stored.
	/// </summary>
	public void adFoo(string url)
	{
		string sheng = PlayerPrefs.GetString ("sheng");
		string shi = PlayerPrefs.GetString ("shi");
		string uuid = PlayerPrefs.GetString ("uuid");
		string babydate = PlayerPrefs.GetString ("babydate");
		string ntime = System.DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss");
		webobj.SetActive (true);
		webobj.GetComponent<Webg> ().OpenwebFoo (url + "?sheng=" + sheng + "&shi=" + shi + "&uuid=" + uuid + "&babydate=" + babydate + "&ntime=" + ntime);
	}

	/// <summary>
	/// Runs only after a version match. Success fills PlayerPrefs from the path table; failure
	/// shows neterror.
	/// </summary>
	IEnumerator gotopathFoo()
	{
        WWW www = new WWW(Config.url114 + "gengxinandroid/gotopath.txt?id=" + UnityEngine.Random.Range(0, 100000));
        yield return www;
        if (www.isDone && www.error == null) {
            pathRead(www);
        } else {
            neterrorFoot();
        }
    }

	public void pathRead(WWW www)
	{
		// Records are four '+'-separated fields: product key, company, isgame flag and path. The
		// loop starts at i = 3 and steps by 4, so a trailing incomplete group is ignored.
		string[] tem = www.text.Split ('+');

        for (int i = 3; i < tem.Length; i = i + 4)
        {
            string curk1 = tem[i - 3] + "name";
            string curk2 = tem[i - 3] + "gongsi";
            string curk3 = tem[i - 3] + "isgame";
            string curk4 = tem[i - 3] + "gotopath";

            // Example: key "bk7" gives "bk7name", whose part after the first 'k' is "7name". The
            // stored key is therefore the text between the first and second 'k' plus the suffix,
            // and a key without 'k' throws.
            curk1 = curk1.Split('k')[1];
            curk2 = curk2.Split('k')[1];
            curk3 = curk3.Split('k')[1];
            curk4 = curk4.Split('k')[1];

            PlayerPrefs.SetString(curk1, tem[i - 3]);//所有补药产品名称
            PlayerPrefs.SetString(curk2, tem[i - 2]);//补药公司名称
            PlayerPrefs.SetString(curk3, tem[i - 1]);//扫描后是否显示体验按钮
            PlayerPrefs.SetString(curk4, tem[i]);//体验按钮跳转路径
        }

        
	}

    /// <summary>
    /// Example: "m-a-b" splits into three parts, so alls = 2 and parts 1 and 2, "a" and "b", are
    /// fetched. Part 0, the type prefix, is skipped.
    /// </summary>
    public void ismp4(string mp4name){
        alldownmp4(mp4name,mp4name.Split('-').Length-1,1);
    }
    /// <summary>
    /// Walks the parts recursively. Each part already in persistentDataPath is skipped, and a
    /// missing one starts Downmp4Foo, which resumes the walk afterwards. Playback starts only when
    /// the last part (curr == alls) is present.
    /// </summary>
    private void alldownmp4(string mp4name,int alls,int curr)
    {
        string aacurr = mp4name.Split('-')[curr];
        string fileUrl = Config.url114 + Config.bookpath + "/" + aacurr + ".mp4";
        string filename = Application.persistentDataPath + "/" + aacurr + ".mp4";
        FileInfo file = new FileInfo(filename);
        if (file.Exists)
        {
            if (alls==curr)
            {
                CamFoo.Instance.downbookimg.SetActive(false);
                gameObject.GetComponent<Playmp4>().loadFoo(mp4name, alls, 1);
            }
            else {
                curr++;
                alldownmp4(mp4name, alls, curr);
            }
        }
        else {
            // From here the walk continues inside the coroutine, so the download order follows the
            // order of the parts.
            StartCoroutine(Downmp4Foo(fileUrl, mp4name, aacurr, alls,curr));
        }
    }

    IEnumerator Downmp4Foo(string url, string mp4name, string currname,int alls,int curr)
    {
        WWW www = new WWW(url);
        yield return www;
        // On any error the walk stops with neterror shown and downbookimg still active; parts
        // saved earlier stay on disk.
        if (string.IsNullOrEmpty(www.error))
        {
            byte[] downBytes = www.bytes;
            string filename = Application.persistentDataPath + "/" + currname + ".mp4";
            File.WriteAllBytes(filename, downBytes);

            // Every saved file name is appended to downlist.txt, which is created on first use.
            // The same file records gif downloads.
            FileInfo ft = new FileInfo(Application.persistentDataPath + "/downlist.txt");
            StreamWriter sw;
            if (!ft.Exists)
            {
                sw = ft.CreateText();
            }
            else
            {
                sw = ft.AppendText();
            }
            sw.WriteLine(currname + ".mp4");
            sw.Close();
            sw.Dispose();
            if (alls == curr)
            {
                CamFoo.Instance.downbookimg.SetActive(false);
                gameObject.GetComponent<Playmp4>().loadFoo(mp4name, alls, 1);
            }
            else {
                curr++;
                alldownmp4(mp4name, alls, curr);
            }

        }
        else {
            neterrorFoot();
        }
    }

    /// <summary>
    /// Downloads a gif that is not yet stored locally. Whether or not that succeeds, it then loads
    /// the bundle of the same name through LoadMainGameObject.
    /// </summary>
    IEnumerator LoadwwwFoo(string gifname, Vector3 v3)
    {
        www = new WWW(Config.url114 + Config.bookpath + "/" + gifname + ".gif");
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            titleobj.SetActive(true);
            text.text = "gif数据错误";
            yield break;
        }

        if (www.isDone)
        {
            byte[] downBytes = www.bytes;
            string filename = Application.persistentDataPath + "/" + gifname + ".gif";
            System.IO.File.WriteAllBytes(filename, downBytes);

            FileInfo ft = new FileInfo(Application.persistentDataPath + "/downlist.txt");
            StreamWriter sw;
            if (!ft.Exists)
            {
                sw = ft.CreateText();
            }
            else
            {
                sw = ft.AppendText();
            }
            sw.WriteLine(gifname + ".gif");
            sw.Close();
            sw.Dispose();

            // On Android the gif is also copied under the DCIM ARphoto folder, which is created
            // when absent; other platforms keep only the persistentDataPath copy.
            string destination;
            destination = "/mnt/sdcard/DCIM/ARphoto";
            if (Application.platform == RuntimePlatform.Android)
            {
                if (!Directory.Exists(destination))
                {
                    Directory.CreateDirectory(destination);
                }
                destination = destination + "/" + gifname + ".gif";
                System.IO.File.WriteAllBytes(destination, downBytes);
            }
        }
        else {
            neterrorFoot();
        }

        // Any bundle held by the gif request is unloaded with false, which leaves already
        // instantiated objects alive.
        StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + gifname + ".assetbundle", gifname, v3));
        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }

    }

    /// <summary>
    /// Loads the content chosen by an mp4_ playlist entry. tname is the target name, not the bundle
    /// name, so the model is stored and parented under the target even though the bundle path
    /// differs.
    /// </summary>
    IEnumerator mp4LoadGameObject(string path, string tname, Vector3 v3,string type)
    {
        // Version 1 for every path means a cached copy is reused whenever present, so a changed
        // bundle on the server is not fetched again.
        WWW bundle = WWW.LoadFromCacheOrDownload(path, 1);
        yield return bundle;

        if (!string.IsNullOrEmpty(bundle.error))
        {
            neterrorFoot();
            yield break;
        }

        titleobj.SetActive(true);
        text.text = "识别成功";

        tishisaomiaochanpin.SetActive(false);

        Config.boosound = true;
        Modelsound.sname = tname;
        obj = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
        obj.name = tname;

        isdelmp4 = false;
        // A "music" model goes onto the canvas under soundimg and stays when the target is lost.
        // Any other type is placed at v3 under the object found by the target name, and isdelmp4
        // marks it for removal on loss.
        if (type.Equals("music")) {
            obj.transform.SetParent(GameObject.Find("Canvas/soundimg").transform, false);
        }
        else {
            isdelmp4 = true;
            obj.transform.parent = GameObject.Find(tname).transform;
            obj.transform.position = v3;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        
        obj.SetActive(true);

        // Every slot whose name equals tname has its old instance destroyed and now holds the new
        // one, so scanning the same target twice leaves one instance per slot.
        for (int i = 0; i < 1000; i++)
        {
            if (tname.Equals(garrs.GetValue(i)))
            {
                Destroy(garr.GetValue(i) as GameObject);
                garr.SetValue(null, i);
                garr.SetValue(obj, i);
            }
        }

        // Unload(false) frees the bundle but keeps obj, which is why it runs after instantiation.
        bundle.assetBundle.Unload(false);
    }


    /// <summary>
    /// Main loader for single targets. path may name a variant bundle such as an sx or week pick
    /// while tname stays the target name used for parenting and slot lookup.
    /// </summary>
    IEnumerator LoadMainGameObject(string path,string tname,Vector3 v3)
	{
        WWW bundle = WWW.LoadFromCacheOrDownload(path, 1);
        yield return bundle;

        if (!string.IsNullOrEmpty (bundle.error)) 
		{
            neterrorFoot();
			yield break;
		}

        // Only targets equal to Modelsound.yi or Modelsound.er get a model; any other name unloads
        // the bundle and returns before any text or effect.
        if (tname.Equals(Modelsound.yi))
        {

        }
        else if (tname.Equals(Modelsound.er))
        {

        }
        else {
            bundle.assetBundle.Unload(false);
            yield break;
        }

        titleobj.SetActive (true);
		text.text = "识别成功";

        tishisaomiaochanpin.SetActive(false);

        // The part before the first '_' picks the effect and the parent. wtx, game, music and
        // index skip the random explosion.
        string[] tnames = tname.Split('_');
        string tnamee = tnames[0];

        if (tnamee.Equals("wtx"))
        {

        }
        else if (tnamee.Equals("game"))
        {

        }
        else if(tnamee.Equals("music")){

        }
        else if (tnamee.Equals("index"))
        {

        }
        else {
            // Random.Range(0, 6) on ints returns 0 to 5, so each of the six explosion prefabs is
            // equally likely; xiaoguowaitFoo removes the copy after 1.8 s.
            int randomint = UnityEngine.Random.Range(0, 6);
                switch (randomint)
                {
                    case 0:
                        GameObject go = (GameObject)Instantiate(explosion1, v3, transform.rotation);
                        go.transform.parent = transform;
                    StartCoroutine(xiaoguowaitFoo(go));
                        break;
                    case 1:
                        GameObject go1 = (GameObject)Instantiate(explosion2, v3, transform.rotation);
                        go1.transform.parent = transform;
                    StartCoroutine(xiaoguowaitFoo(go1));
                        break;
                    case 2:
                        GameObject go2 = (GameObject)Instantiate(explosion3, v3, transform.rotation);
                        go2.transform.parent = transform;
                    StartCoroutine(xiaoguowaitFoo(go2));
                    break;
                    case 3:
                        GameObject go3 = (GameObject)Instantiate(explosion4, v3, transform.rotation);
                        go3.transform.parent = transform;
                    StartCoroutine(xiaoguowaitFoo(go3));
                    break;
                    case 4:
                        GameObject go4 = (GameObject)Instantiate(explosion5, v3, transform.rotation);
                        go4.transform.parent = transform;
                    StartCoroutine(xiaoguowaitFoo(go4));
                    break;
                    case 5:
                        GameObject go5 = (GameObject)Instantiate(explosion6, v3, transform.rotation);
                        go5.transform.parent = transform;
                    StartCoroutine(xiaoguowaitFoo(go5));
                    break;
                }
        }

		Config.boosound = true;
		Modelsound.sname = tname;
        obj = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
        obj.name = tname;

        // music goes under the canvas and game stays unparented for tgameFoo to move later. index
        // fills the screen at the origin with defaultc swapped for onlyc and TuokaFoo stopped.
        // tuoji2019 follows the camera using values from its TuojiWeizhi component, and everything
        // else sits at v3 under the target.
        if (tnamee.Equals("music")) {
            obj.transform.SetParent(GameObject.Find("Canvas/soundimg").transform, false);
        }
        else if (tnamee.Equals("game"))
        {
            
        }
        else if (tnamee.Equals("index")) {
            obj.transform.position = new Vector3(0,0,0);
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = new Vector3(1f, 1f, 1f);

            defaultc.SetActive(false);
            onlyc.SetActive(true);
            TuokaFoo.Instance.StopFoo();
        }
        else if (tnamee.Equals("tuoji2019"))
        {
            // Setting ModelsManager.tuokaboo makes ModelStart and loseFoo ignore new scans until
            // something clears it, for example closeTongyiModelFoo or hudongunloadFoo.
            ModelsManager.tuokaboo = true;
            closemodel.SetActive(true);

            float px = obj.GetComponent<TuojiWeizhi>().px;
            float py = obj.GetComponent<TuojiWeizhi>().py;
            float pz = obj.GetComponent<TuojiWeizhi>().pz;

            float rx = obj.GetComponent<TuojiWeizhi>().rx;
            float ry = obj.GetComponent<TuojiWeizhi>().ry;
            float rz = obj.GetComponent<TuojiWeizhi>().rz;

            float sx = obj.GetComponent<TuojiWeizhi>().sx;
            float sy = obj.GetComponent<TuojiWeizhi>().sy;
            float sz = obj.GetComponent<TuojiWeizhi>().sz;

            obj.transform.parent = Camera.main.transform;
            obj.transform.localPosition = new Vector3(px, py, pz);
            obj.transform.localRotation = Quaternion.Euler(new Vector3(rx, ry, rz));
            obj.transform.localScale = new Vector3(sx, sy, sz);
        }
        else
        {
            obj.transform.parent = GameObject.Find(tname).transform;
            obj.transform.position = v3;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        obj.SetActive(true);

		for (int i = 0; i < 1000; i++) 
		{
			if (tname.Equals (garrs.GetValue (i))) {
				Destroy (garr.GetValue (i) as GameObject);
				garr.SetValue (null, i);
				garr.SetValue (obj, i);
			}
		}

        bundle.assetBundle.Unload(false);
    }


    /// <summary>
    /// Restores the normal screen after an index model and destroys every slot whose name equals
    /// Modelsound.sname, which the last loader set.
    /// </summary>
    public void closeOnlycFoo() {
        defaultc.SetActive(true);
        onlyc.SetActive(false);
        TuokaFoo.Instance.ReplayFoo();

        for (int i = 0; i < 1000; i++)
        {
            if (Modelsound.sname.Equals(garrs.GetValue(i)))
            {
                Destroy(garr.GetValue(i) as GameObject);
                garr.SetValue(null, i);
            }
        }
    }

    /// <summary>
    /// Calls replayFoo on the onlyccc component of each direct child of the slot named
    /// Modelsound.sname; every child must carry that component.
    /// </summary>
    public void reOnlycFoo()
    {
        for (int i = 0; i < 1000; i++)
        {
            if (Modelsound.sname.Equals(garrs.GetValue(i)))
            {
                GameObject objj = garr.GetValue(i) as GameObject;
                foreach (Transform child in objj.transform)
                {
                    child.gameObject.GetComponent<onlyccc>().replayFoo();
                }
            }
        }
        
    }

    /// <summary>
    /// Records the state in Config.zhong and forwards the same message to every component in obj's
    /// hierarchy; nothing is sent when no model is loaded.
    /// </summary>
    public void Playying()
	{
		Config.zhong = false;
		if (obj!=null)
		{
			obj.BroadcastMessage("Playying");
		}
		
	}

	public void Playzhong()
	{
		Config.zhong = true;
		if (obj!=null)
		{
			obj.BroadcastMessage("Playzhong");
		}
		
	}

    IEnumerator xiaoguowaitFoo(GameObject go)
    {
        yield return new WaitForSeconds(1.8f);
        go.SetActive(false);
        Destroy(go);
    }

    /// <summary>
    /// Example: "zhi" gives an empty string and "ab_cd" gives "ab".
    /// </summary>
    private string returnFoo(string str)
    {
        if (str.Equals("zhi"))
        {
            str = string.Empty;
        }
        else
        {
            str = str.Split('_')[0];
        }
        return str;
    }

    public void zimuFoo()
	{
		StartCoroutine (pintuobjFoo ());
	}

	/// <summary>
	/// Example: scanning "a" and then "b" leaves Config.pinturesult as "ab". A bundle loads only if
	/// "ab" appears exactly among the '_'-separated names stored under Config.bookpath + "txt".
	/// </summary>
	IEnumerator pintuobjFoo()
	{
		yield return new WaitForSeconds (0.1f);
		titleobj.SetActive(true);
		text.text = "识别到："+Config.pinturesult;
        tishisaomiaochanpin.SetActive(false);
        Zimu.Instance.resetFoo (Config.pinturesult);

		Config.strpintu = PlayerPrefs.GetString (Config.bookpath+"txt");
		string[] temppintu = Config.strpintu.Split ('_');
		foreach (string tempstr in temppintu)
		{
			if (tempstr.Equals (Config.pinturesult)) {
                StartCoroutine(LoadpintuFoo(Config.url114 + Config.bookpath + "/" + Config.pinturesult + ".assetbundle", Config.pinturesult));
                break;
			}
		}
	}

    /// <summary>
    /// Example: with the stored list "x+y", strr1 "x" and strr2 "y", str11 matches and its first
    /// part is strr1, so both models get setFoo(2000). A list entry "y+x" matches str22 instead and
    /// gives -2000. Without a match the speeds stay as they were, but isrun is still switched on.
    /// </summary>
    private void hudongpaoFoo(string strr1,string strr2)
    {
        string str11 = strr1 + "+" + strr2;
        string str22 = strr2 + "+" + strr1;

        // The same PlayerPrefs key holds the pintu list split on '_' elsewhere; here it is split
        // on ',' into pairs.
        Config.strhudong = PlayerPrefs.GetString(Config.bookpath + "txt");
        string[] temppintu = Config.strhudong.Split(',');
        isrun = true;

        objd1.GetComponent<hudongti>().tiaozhuanFoo(objd1.GetComponent<hudongrun>().strtwo);
        objd2.GetComponent<hudongti>().tiaozhuanFoo(objd2.GetComponent<hudongrun>().strtwo);

        for (int i = 0; i < temppintu.Length; i++)
        {
            string tempstr = temppintu[i];
            if (tempstr.Equals(str11))
            {
                if (strr1.Equals(tempstr.Split('+')[0]))
                {
                    objd1.GetComponent<hudongrun>().setFoo(2000);
                    objd2.GetComponent<hudongrun>().setFoo(2000);
                }
                else {
                    objd1.GetComponent<hudongrun>().setFoo(-2000);
                    objd2.GetComponent<hudongrun>().setFoo(-2000);
                }
                break;
            }else if (tempstr.Equals(str22)) {
                if (strr1.Equals(tempstr.Split('+')[0]))
                {
                    objd1.GetComponent<hudongrun>().setFoo(2000);
                    objd2.GetComponent<hudongrun>().setFoo(2000);
                }
                else {
                    objd1.GetComponent<hudongrun>().setFoo(-2000);
                    objd2.GetComponent<hudongrun>().setFoo(-2000);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Both delay helpers wait 0.1 s before the bundle load, so a slot or flag set by the caller
    /// just before is already in place.
    /// </summary>
    IEnumerator hudongobjFoo(string abname,bool two)
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(LoadhudongFoo( Config.url114 + Config.bookpath + "/" + abname + ".assetbundle", abname,two));
    }
    IEnumerator hudongqobjFoo(string abname)
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(LoadhudongqFoo(Config.url114 + Config.bookpath + "/" + abname + ".assetbundle", abname));
    }

    /// <summary>
    /// The name is first removed wherever it appears, leaving the sentinel in that slot without
    /// moving later entries up. The score is then inserted before the first larger entry, shifting
    /// the rest down and dropping slot 6. Example: (a,5),(b,9) plus (c,7) gives (a,5),(c,7),(b,9).
    /// </summary>
    private void paixuFoo(string TrackName, int ii2)
    {
        if (TrackName.Equals(pintustr1))
        {
            pintustr1 = "zhi";
            pintuint1 = 10000;
        }
        if (TrackName.Equals(pintustr2))
        {
            pintustr2 = "zhi";
            pintuint2 = 10000;
        }
        if (TrackName.Equals(pintustr3))
        {
            pintustr3 = "zhi";
            pintuint3 = 10000;
        }
        if (TrackName.Equals(pintustr4))
        {
            pintustr4 = "zhi";
            pintuint4 = 10000;
        }
        if (TrackName.Equals(pintustr5))
        {
            pintustr5 = "zhi";
            pintuint5 = 10000;
        }
        if (TrackName.Equals(pintustr6))
        {
            pintustr6 = "zhi";
            pintuint6 = 10000;
        }

        if (ii2 < pintuint1)
        {
            pintuint6 = pintuint5;
            pintuint5 = pintuint4;
            pintuint4 = pintuint3;
            pintuint3 = pintuint2;
            pintuint2 = pintuint1;
            pintuint1 = ii2;

            pintustr6 = pintustr5;
            pintustr5 = pintustr4;
            pintustr4 = pintustr3;
            pintustr3 = pintustr2;
            pintustr2 = pintustr1;
            pintustr1 = TrackName;
        }
        else if (ii2 < pintuint2)
        {
            pintuint6 = pintuint5;
            pintuint5 = pintuint4;
            pintuint4 = pintuint3;
            pintuint3 = pintuint2;
            pintuint2 = ii2;

            pintustr6 = pintustr5;
            pintustr5 = pintustr4;
            pintustr4 = pintustr3;
            pintustr3 = pintustr2;
            pintustr2 = TrackName;
        }
        else if (ii2 < pintuint3)
        {
            pintuint6 = pintuint5;
            pintuint5 = pintuint4;
            pintuint4 = pintuint3;
            pintuint3 = ii2;

            pintustr6 = pintustr5;
            pintustr5 = pintustr4;
            pintustr4 = pintustr3;
            pintustr3 = TrackName;
        }
        else if (ii2 < pintuint4)
        {
            pintuint6 = pintuint5;
            pintuint5 = pintuint4;
            pintuint4 = ii2;

            pintustr6 = pintustr5;
            pintustr5 = pintustr4;
            pintustr4 = TrackName;
        }
        else if (ii2 < pintuint5)
        {
            pintuint6 = pintuint5;
            pintuint5 = ii2;

            pintustr6 = pintustr5;
            pintustr5 = TrackName;
        }
        else if (ii2 < pintuint6)
        {
            pintuint6 = ii2;

            pintustr6 = TrackName;
        }
    }
    

    /// <summary>
    /// Entry point for a newly recognised target. v3 is the world position at which target-parented
    /// models are placed. ysaomiaobookFoo runs at the end even when ModelsManager.tuokaboo blocks
    /// everything else.
    /// </summary>
    public void ModelStart(string TrackName, Vector3 v3)
	{
        if (!ModelsManager.tuokaboo)
        {
            CamFoo.Instance.is1 = false;
            CamFoo.Instance.is10ob.SetActive(false);
            if (Config.ispintu)
            {
                titleobj.SetActive(true);
                text.text = "识别中，请不要移动!";

                hongbox.SetActive(false);
                numboo = false;
                mytime = 600;
                numshan = 0;

                // Names accumulate rather than replace, so the pintu result is the concatenation
                // of every target seen since it was last emptied.
                Config.pinturesult += TrackName;

                if (obj != null) 
		        {
			        Destroy (obj);
		        }

                StartCoroutine(pintuobjFoo());
            }
            else if (Config.ishudong)
            {
                titleobj.SetActive(true);
                text.text = "识别中，请不要移动!";

                hongbox.SetActive(false);
                numboo = false;
                mytime = 600;
                numshan = 0;

                // hudong target names need at least two '_' parts, and three for qian and the else
                // branch; fewer throws IndexOutOfRangeException.
                string[] temppintu = TrackName.Split('_');
                if (temppintu[1].Equals("dong"))
                {
                    // Alternating "dong" scans fill objd1 and then objd2. The second also calls
                    // hudongtuojiFoo and records objd2str for the pairing lookup in hudongpaoFoo.
                    if (youdong)
                    {
                        TuokaFoo.Instance.hudongtuojiFoo();
                        youdong = false;
                        StartCoroutine(hudongobjFoo(TrackName, true));
                        objd2str = TrackName;
                    }
                    else
                    {
                        youdong = true;
                        StartCoroutine(hudongobjFoo(TrackName, false));
                        objd1str = TrackName;
                    }
                }
                else if (temppintu[1].Equals("qian"))
                {
                    // A second qian "fu" replaces the parent model and reattaches the children
                    // loaded so far through inhudongziFoo. The first only marks isqianfu and loads
                    // it.
                    if (temppintu[2].Equals("fu"))
                    {
                        if (isqianfu)
                        {
                            if (obj != null)
                            {
                                Destroy(obj);
                            }
                            StartCoroutine(inhudongziFoo());
                            StartCoroutine(hudongqobjFoo(TrackName));
                        }
                        else {
                            isqianfu = true;
                            StartCoroutine(hudongqobjFoo(TrackName));
                        }
                    }else if (temppintu[2].Equals("zi")) {
                        // With a parent loaded, a "zi" target is shown through the parent's
                        // hudongq component; otherwise it loads as a free child into the next
                        // objdq slot.
                        if (isqianfu)
                        {
                            obj.GetComponent<hudongq>().xianshiFoo(TrackName);
                        }
                        else {
                            StartCoroutine(LoadhudongqzFoo(Config.url114 + Config.bookpath + "/" + TrackName + ".assetbundle", TrackName,v3));
                        }
                    }
                }
                else
                {
                    // Target names whose second part is neither dong nor qian go here. A "fu"
                    // loads through LoadMainGameObject, and the 0.1 s inhudongziFoo then sends
                    // already loaded children to the parent through hudongti.
                    if (temppintu[2].Equals("fu"))
                    {
                        if (isqianfuti)
                        {
                            if (obj != null)
                            {
                                Destroy(obj);
                            }
                            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + TrackName + ".assetbundle", TrackName, v3));
                        }
                        else {
                            isqianfuti = true;
                            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + TrackName + ".assetbundle", TrackName, v3));
                        }
                        StartCoroutine(inhudongziFoo());
                    }
                    else {
                        if (isqianfuti)
                        {
                            // With a ti parent loaded, the target is first passed to the parent's
                            // tiaozhuanFoo. "ziyin" targets stop there and all others also load as
                            // a child model.
                            obj.GetComponent<hudongti>().tiaozhuanFoo(TrackName);
                            if (temppintu[2].Equals("ziyin"))
                            {

                            }
                            else
                            {
                                StartCoroutine(LoadhudongqzFoo(Config.url114 + Config.bookpath + "/" + TrackName + ".assetbundle", TrackName, v3));
                            }
                        }
                        else {
                            if (temppintu[2].Equals("ziyin"))
                            {

                            }
                            else {
                                StartCoroutine(LoadhudongqzFoo(Config.url114 + Config.bookpath + "/" + TrackName + ".assetbundle", TrackName, v3));
                            }
                        }
                    }
                }
            }
            else
            {
                // Default path: any model held in front of the camera from an earlier loss stops
                // zooming and is destroyed before the new target loads.
                tuojiboo = false;
                tuojinum = 1300;
                tuojidx = "no";
                tuojidxb = "no";

                if (Config.tuojiname.Equals("no"))
                {
                }
                else {
                    for (int i = 0; i < 1000; i++)
                    {
                        if (garrs.GetValue(i).Equals(Config.tuojiname))
                        {
                            Destroy(garr.GetValue(i) as GameObject);
                            garr.SetValue(null, i);
                            Config.tuojiname = "no";
                            break;
                        }
                    }
                }

                if (Config.hanziname.Equals("no"))
                {
                }
                else {
                    // Previous hanzi and game models are cleared only while their flags are set,
                    // which tkankanFoo and tgameFoo do after moving them to the camera.
                    if (Config.hanziboo)
                    {
                        for (int i = 0; i < 1000; i++)
                        {
                            if (garrs.GetValue(i).Equals(Config.hanziname))
                            {
                                Destroy(garr.GetValue(i) as GameObject);
                                garr.SetValue(null, i);

                                Config.hanziname = "no";
                                Config.hanziboo = false;
                                fkankanFoo();
                                break;
                            }
                        }
                    }
                }

                if (Config.gamename.Equals("no"))
                {
                }
                else
                {
                    if (Config.gameboo)
                    {
                        for (int i = 0; i < 1000; i++)
                        {
                            if (garrs.GetValue(i).Equals(Config.gamename))
                            {
                                Destroy(garr.GetValue(i) as GameObject);
                                garr.SetValue(null, i);

                                Config.gamename = "no";
                                Config.gameboo = false;
                                fgameFoo();
                                break;
                            }
                        }
                    }
                }
                
                // Only the first three '_' parts are examined. Example: "tuoji_tuse_x" gives
                // "tuoji", "tuse", "x", while "a" gives "a" and two empty strings.
                string[] tempatr = TrackName.Split('_');
                string stryy1;
                string stryy2;
                string stryy3;
                if (tempatr.Length < 2)
                {
                    stryy1 = tempatr[0];
                    stryy2 = string.Empty;
                    stryy3 = string.Empty;
                }
                else if (tempatr.Length < 3)
                {
                    stryy1 = tempatr[0];
                    stryy2 = tempatr[1];
                    stryy3 = string.Empty;
                }
                else {
                    stryy1 = tempatr[0];
                    stryy2 = tempatr[1];
                    stryy3 = tempatr[2];
                }

                // A tuoji target records its position and name so loseFoo can move it in front of
                // the camera and the next scan can remove it. CamFoo.line is hidden for tuoji,
                // tuse, game, music and tongyi targets.
                if (stryy1.Equals("tuoji") || stryy2.Equals("tuoji") || stryy3.Equals("tuoji"))
                {
                    Config.v3 = v3;
                    Config.tuojiname = TrackName;

                    CamFoo.Instance.line.SetActive(false);
                }
                else {
                    CamFoo.Instance.line.SetActive(true);
                }


                if (stryy1.Equals("tuse") || stryy2.Equals("tuse") || stryy3.Equals("tuse"))
                {
                    // Config.tuseok starts false for each tuse scan; loseFoo moves a tuoji model
                    // with tuse in front of the camera only if something has set it true by then.
                    Config.tuseok = false;
                    Config.v3 = v3;
                    Config.tuseupname = TrackName;

                    CamFoo.Instance.line.SetActive(false);
                }

                if (stryy1.Equals("game") || stryy2.Equals("game") || stryy3.Equals("game"))
                {
                    Config.gameboo = true;
                    Config.gamename = TrackName;
                    CamFoo.Instance.line.SetActive(false);
                }

                if (stryy1.Equals("music") || stryy2.Equals("music") || stryy3.Equals("music"))
                {
                    CamFoo.Instance.line.SetActive(false);
                }

                if (stryy1.Equals("tongyi") || stryy2.Equals("tongyi") || stryy3.Equals("tongyi"))
                {
                    CamFoo.Instance.line.SetActive(false);
                }

                // Every default-path target becomes the hanzi candidate; tkankanFoo later looks it
                // up by this name.
                Config.hanziname = TrackName;
                titleobj.SetActive(true);
                text.text = "识别中，请不要移动.";
                
                reweizhiFoo(TrackName,v3);
                
                hongbox.SetActive(false);
                numboo = false;
                mytime = 600;
                numshan = 0;
            }
        }

        CamFoo.Instance.ysaomiaobookFoo(Config.currentbook, TrackName);
    }

	/// <summary>
	/// Picks which bundle to load for a target from the underscore parts of its name. The sx, sj
	/// and week forms derive a variant bundle name from the target name and load it under the
	/// original name.
	/// </summary>
	public void reweizhiFoo(string TrackName,Vector3 v3)
	{
		string stx = TrackName;
		string[] tempatr = stx.Split ('_');
		string stryy1;
		string stryy2;
		string stryy3;
		if (tempatr.Length < 2) {
			stryy1 = tempatr [0];
			stryy2 = string.Empty;
			stryy3 = string.Empty;
		} else if (tempatr.Length < 3) {
			stryy1 = tempatr [0];
			stryy2 = tempatr [1];
			stryy3 = string.Empty;
		} else {
			stryy1 = tempatr [0];
			stryy2 = tempatr [1];
			stryy3 = tempatr [2];
		}

        // mp4 targets drop the current obj first. A second part of "txt" reads the playlist from a
        // text file named by the third part; otherwise the playlist is in the name itself.
        if (stryy1.Equals("mp4"))
        {
            if (obj != null)
            {
                Destroy(obj);
            }
            obj = null;

            if (stryy2.Equals("txt"))
            {
                mp4txtFoo(TrackName, v3, stryy3);
            }
            else
            {
                
                // Example: "mp4_ar-a_m-b" has alls = 3. Its stored counter goes 0 to 1 ("ar-a"),
                // then 1 to 2 ("m-b"), then back to 1, so entries 1 to alls-1 play in turn.
                string[] temppintu = TrackName.Split('_');
                int alls = temppintu.Length;

                int curr = PlayerPrefs.GetInt(TrackName);
                int tempplace;
                if (curr < (alls - 1))
                {
                    tempplace = curr + 1;
                }
                else
                {
                    tempplace = 1;
                }
                PlayerPrefs.SetInt(TrackName, tempplace);

                // The name is appended on every scan so Start can reset the counter next launch;
                // the list grows with repeats.
                string allmp41 = PlayerPrefs.GetString("allmp4namesave");
                if (allmp41 == null || allmp41 == string.Empty)
                {
                    PlayerPrefs.SetString("allmp4namesave", TrackName);
                }
                else
                {
                    allmp41 = allmp41 + "=" + TrackName;
                    PlayerPrefs.SetString("allmp4namesave", allmp41);
                }

                // Each entry is type, '-', path. "m" keeps the whole entry, so "m-a-b" plays both
                // videos through ismp4, while the other types use only the first path.
                string curr1 = temppintu[tempplace];
                string[] tempcurr = curr1.Split('-');
                string currname = tempcurr[0];
                string currnamepath = tempcurr[1];

                // m blocks new scans through ModelsManager.tuokaboo while videos load. zi loads
                // onto the canvas as music, ar and zi3d load under the target, and gif downloads
                // the gif first when it is not stored locally. Any other type does nothing.
                if (currname.Equals("m"))
                {
                    ModelsManager.tuokaboo = true;
                    ismp4(curr1);
                }
                else if (currname.Equals("zi"))
                {
                    StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + currnamepath + ".assetbundle", TrackName, v3, "music"));
                }
                else if (currname.Equals("ar"))
                {
                    StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + currnamepath + ".assetbundle", TrackName, v3, "ar"));
                }
                else if (currname.Equals("gif"))
                {
                    string filename = Application.persistentDataPath + "/" + currnamepath + ".gif";
                    FileInfo file = new FileInfo(filename);
                    if (!file.Exists)
                    {
                        StartCoroutine(mp4LoadwwwFoo(currnamepath, v3, TrackName));
                    }
                    else
                    {
                        StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + currnamepath + ".assetbundle", TrackName, v3, "ar"));
                    }
                }
                else if (currname.Equals("zi3d"))
                {
                    StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + currnamepath + ".assetbundle", TrackName, v3, "ar"));
                }
                else
                {

                }
            }
        }
        else if (stryy1.Equals("tongyi"))
        {
            // Opening tongyi hides the scan hint and the default UI and stops TuokaFoo. The panel
            // page is chosen 0.1 s later from the second part. A panel already active is left as
            // it is.
            tongyiNoTishi = true;
            if (tongyiobj.activeInHierarchy)
            {

            }
            else
            {
                tongyiobj.SetActive(true);
                tongyiobj.GetComponent<Tongyi>().zzz.SetActive(true);
                TuokaFoo.Instance.StopFoo();
                defaultc.SetActive(false);
                StartCoroutine(yanPageFoo(stryy2));
            }
        }
        else if (stryy1.Equals("sx"))
        {
            // Example: for "sx_3" mes is 3 and the stored index goes 0→1, 1→2, 2→3, 3→1. Each scan
            // loads "sx_3" followed by the index, for example "sx_31".
            int mes = int.Parse(tempatr[1]);

            int je = PlayerPrefs.GetInt(TrackName);
            if (je == 0)
            {
                je = 1;
            }
            else if(je == mes)
            {
                je = 1;
            }else{
                je = je + 1;
            }
            PlayerPrefs.SetInt(TrackName, je);

            stx = TrackName + je.ToString();
            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
        }
        else if (stryy2.Equals("sx"))
        {
            int mes = int.Parse(tempatr[2]);

            int je = PlayerPrefs.GetInt(TrackName);
            if (je == 0)
            {
                je = 1;
            }
            else if (je == mes)
            {
                je = 1;
            }
            else
            {
                je = je + 1;
            }
            PlayerPrefs.SetInt(TrackName, je);

            stx = TrackName + je.ToString();
            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
        }
        else if (stryy3.Equals("sx"))
        {
            int mes = int.Parse(tempatr[3]);

            int je = PlayerPrefs.GetInt(TrackName);
            if (je == 0)
            {
                je = 1;
            }
            else if (je == mes)
            {
                je = 1;
            }
            else
            {
                je = je + 1;
            }
            PlayerPrefs.SetInt(TrackName, je);

            stx = TrackName + je.ToString();
            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
        }else if (stryy1.Equals("sj"))
        {
            // Random.Range(0, mes) on ints returns 0 to mes-1, so after adding 1 the suffix is 1
            // to mes. Example: "sj_5" loads one of "sj_51" to "sj_55".
            int mes = int.Parse(tempatr[1]);
            
            int je = UnityEngine.Random.Range(0, mes);
            je = je + 1;
            stx = TrackName + je.ToString();
            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
        }
        else if (stryy2.Equals("sj"))
        {
            int mes = int.Parse(tempatr[2]);

            int je = UnityEngine.Random.Range(0, mes);
            je = je + 1;
            stx = TrackName + je.ToString();
            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
        }
        else if (stryy3.Equals("sj"))
        {
            int mes = int.Parse(tempatr[3]);

            int je = UnityEngine.Random.Range(0, mes);
            je = je + 1;
            stx = TrackName + je.ToString();
            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
        }
        else if (stryy1.Equals("week"))
        {
            // DayOfWeek formatted with "D" gives its number, 0 for Sunday up to 6 for Saturday.
            // Example: "week_pic" on a Monday loads "pic1".
            string je1 = System.DateTime.Now.DayOfWeek.ToString("D");//星期几
            stx = stryy2 + je1;
            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
        }
        else if (stryy1.Equals("gif") || stryy2.Equals("gif") || stryy3.Equals("gif"))
        {
            // The gif is looked up under the full target name; when it is missing, LoadwwwFoo
            // downloads it and then loads the bundle of the same name.
            string filename = Application.persistentDataPath + "/" + TrackName+".gif";
            FileInfo file = new FileInfo(filename);
            if (!file.Exists)
            {
                StartCoroutine(LoadwwwFoo(TrackName, v3));
            }
            else {
                stx = TrackName;
                StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
            }
            
        }
        else {
            stx = TrackName;
            StartCoroutine(LoadMainGameObject(Config.url114 + Config.bookpath + "/" + stx + ".assetbundle", TrackName, v3));
        }
    }

    private void mp4txtFoo(string TrackName, Vector3 v3, string txtpath)
    {
        StartCoroutine(mp4txtIe(TrackName, v3, txtpath));
    }
    /// <summary>
    /// A failed playlist request returns without any message and leaves the old obj destroyed.
    /// </summary>
    private IEnumerator mp4txtIe(string TrackName, Vector3 v3, string txtpath)
    {
        WWW www = new WWW(Config.url114 + Config.bookpath + "/" + txtpath + ".txt");
        yield return www;
        if (www.isDone && www.error == null)
        {
            mp4txtread(www, TrackName, v3);
        }
    }
    /// <summary>
    /// Same rotation as the in-name playlist, but the entries come from the file split on '_'. Part
    /// 0 of the file is never played, so a file "x_ar-a_m-b" cycles between "ar-a" and "m-b".
    /// </summary>
    public void mp4txtread(WWW www, string TrackName, Vector3 v3)
    {
        string[] tem = www.text.Split('_');

        int alls = tem.Length;

        int curr = PlayerPrefs.GetInt(TrackName);
        int tempplace;
        if (curr < (alls - 1))
        {
            tempplace = curr + 1;
        }
        else
        {
            tempplace = 1;
        }
        PlayerPrefs.SetInt(TrackName, tempplace);

        string allmp41 = PlayerPrefs.GetString("allmp4namesave");
        if (allmp41 == null || allmp41 == string.Empty)
        {
            PlayerPrefs.SetString("allmp4namesave", TrackName);
        }
        else
        {
            allmp41 = allmp41 + "=" + TrackName;
            PlayerPrefs.SetString("allmp4namesave", allmp41);
        }

        string curr1 = tem[tempplace];
        string[] tempcurr = curr1.Split('-');
        string currname = tempcurr[0];
        string currnamepath = tempcurr[1];

        if (currname.Equals("m"))
        {
            ModelsManager.tuokaboo = true;
            ismp4(curr1);
        }
        else if (currname.Equals("zi"))
        {
            StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + currnamepath + ".assetbundle", TrackName, v3, "music"));
        }
        else if (currname.Equals("ar"))
        {
            StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + currnamepath + ".assetbundle", TrackName, v3, "ar"));
        }
        else if (currname.Equals("gif"))
        {
            string filename = Application.persistentDataPath + "/" + currnamepath + ".gif";
            FileInfo file = new FileInfo(filename);
            if (!file.Exists)
            {
                StartCoroutine(mp4LoadwwwFoo(currnamepath, v3, TrackName));
            }
            else
            {
                StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + currnamepath + ".assetbundle", TrackName, v3, "ar"));
            }
        }
        else if (currname.Equals("zi3d"))
        {
            StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + currnamepath + ".assetbundle", TrackName, v3, "ar"));
        }
        else
        {

        }
    }

    /// <summary>
    /// Same as LoadwwwFoo except that a request error also shows neterror, and the bundle is loaded
    /// through mp4LoadGameObject with type "ar".
    /// </summary>
    IEnumerator mp4LoadwwwFoo(string gifname, Vector3 v3,string TrackName)
    {
        www = new WWW(Config.url114 + Config.bookpath + "/" + gifname + ".gif");
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            titleobj.SetActive(true);
            text.text = "gif数据错误";
            neterrorFoot();
            yield break;
        }

        if (www.isDone)
        {
            byte[] downBytes = www.bytes;
            string filename = Application.persistentDataPath + "/" + gifname + ".gif";
            System.IO.File.WriteAllBytes(filename, downBytes);

            FileInfo ft = new FileInfo(Application.persistentDataPath + "/downlist.txt");
            StreamWriter sw;
            if (!ft.Exists)
            {
                sw = ft.CreateText();
            }
            else
            {
                sw = ft.AppendText();
            }
            sw.WriteLine(gifname + ".gif");
            sw.Close();
            sw.Dispose();

            string destination;
            destination = "/mnt/sdcard/DCIM/ARphoto";
            if (Application.platform == RuntimePlatform.Android)
            {
                if (!Directory.Exists(destination))
                {
                    Directory.CreateDirectory(destination);
                }
                destination = destination + "/" + gifname + ".gif";
                System.IO.File.WriteAllBytes(destination, downBytes);
            }
        }
        else {
            neterrorFoot();
        }
        StartCoroutine(mp4LoadGameObject(Config.url114 + Config.bookpath + "/" + gifname + ".assetbundle", TrackName, v3, "ar"));
        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }
    }

    /// <summary>
    /// Destroys only obj; the pintu slot array and the result string are left alone.
    /// </summary>
    public void pintuunloadFoo() {

        if (obj != null)
        {
            Destroy(obj);
        }

    }

    /// <summary>
    /// Full hudong reset. It destroys both paired models, the parent and all six child slots,
    /// clears every flag, and releases ModelsManager.tuokaboo so new scans are handled again.
    /// </summary>
    public void hudongunloadFoo()
    {
        if (objd1 != null)
        {
            Destroy(objd1);
        }
        if (objd2 != null)
        {
            Destroy(objd2);
        }
        if (obj != null)
        {
            Destroy(obj);
        }
        objd1str = string.Empty;
        objd2str = string.Empty;

        youdong = false;
        isqianfu = false;
        isqianfuti = false;

        isrun = false;
        istwo = false;
        ModelsManager.tuokaboo = false;

        if (objdq1 != null)
        {
            Destroy(objdq1);
        }
        if (objdq2 != null)
        {
            Destroy(objdq2);
        }
        if (objdq3 != null)
        {
            Destroy(objdq3);
        }
        if (objdq4 != null)
        {
            Destroy(objdq4);
        }
        if (objdq5 != null)
        {
            Destroy(objdq5);
        }
        if (objdq6 != null)
        {
            Destroy(objdq6);
        }

        isobjdq1 = false;
        isobjdq2 = false;
        isobjdq3 = false;
        isobjdq4 = false;
        isobjdq5 = false;
        isobjdq6 = false;
    }

    /// <summary>
    /// Entry point when a target is lost. The result panels are always closed and the title
    /// cleared. The rest runs only while ModelsManager.tuokaboo is false and depends on the kind of
    /// target.
    /// </summary>
    public void loseFoo(string tname)
	{
		string strx = tname.Split ('_')[0];

        allwrongrightclose ();
        if (Config.hongboxboo) {
            hongbox.SetActive(true);
        }
		
		titleobj.SetActive(false);
		text.text = string.Empty;

        if (!ModelsManager.tuokaboo)
        {
            // The sound stops only when the lost target owns the current sound. mp4, game, music
            // and tuoji2019 targets keep it playing.
            if (tname.Equals(Modelsound.sname))
            {
                string[] tnames = tname.Split('_');
                string strbbb;
                string strbbb1;
                string strbbb2;
                if (tnames.Length < 2)
                {
                    strbbb = tnames[0];
                    strbbb1 = string.Empty;
                    strbbb2 = string.Empty;
                }
                else if (tnames.Length < 3)
                {
                    strbbb = tnames[0];
                    strbbb1 = tnames[1];
                    strbbb2 = string.Empty;
                }
                else {
                    strbbb = tnames[0];
                    strbbb1 = tnames[1];
                    strbbb2 = tnames[2];
                }

                if (strbbb.Equals("mp4"))
                {

                }
                else if (strbbb.Equals("game") || strbbb1.Equals("game") || strbbb2.Equals("game"))
                {

                }
                else if (strbbb.Equals("music") || strbbb1.Equals("music") || strbbb2.Equals("music"))
                {

                }
                else if (strbbb.Equals("tuoji2019"))
                {

                }
                else {
                    Modelsound.Instance.StopFoo();
                }
            }
            // For mp4 targets only models marked by isdelmp4 are destroyed. A music-type model
            // stays on the canvas, and its name remains in Config.tuojiname for the next
            // ModelStart to remove.
            if (strx.Equals("mp4"))
            {
                int curr = PlayerPrefs.GetInt(tname);

                for (int i = 0; i < 1000; i++)
                {
                    if (garrs.GetValue(i).Equals(tname))
                    {
                        Config.tuojiname = tname;
                        if (isdelmp4)
                        {
                            Modelsoundt.Instance.StopFoo();
                            Modelsound.Instance.StopFoo();

                            Config.tuojiname = "no";
                            numboo = true;
                            if (obj != null)
                            {
                                Destroy(obj);
                            }
                            obj = null;
                            Destroy(garr.GetValue(i) as GameObject);
                            garr.SetValue(null, i);
                        }
                        break;
                    }
                }
            }
            else if (strx.Equals("index")) {
            }
            else if (Config.ispintu)
            {
            }
            else if (Config.ishudong)
            {
                
                hongbox.SetActive(false);
                numboo = false;
                mytime = 600;
                numshan = 0;

                string[] temppintu = tname.Split('_');
                if (temppintu[1].Equals("dong"))
                {
                    
                }
                else if (temppintu[1].Equals("qian"))
                {
                    // Losing the qian parent destroys it and restarts the countdown. Losing a
                    // child frees its objdq slot whether or not a parent is loaded.
                    if (temppintu[2].Equals("fu"))
                    {
                        isqianfu = false;
                        numboo = true;
                        Destroy(obj);
                    }else if (temppintu[2].Equals("zi")) {
                        if (isqianfu)
                        {
                            unloadhudongziFoo(tname);
                        }
                        else {
                            unloadhudongziFoo(tname);
                        }
                    }
                }
                else
                {
                    // Losing a ti parent destroys the slot instance named after it and then obj.
                    // obj is reassigned from the slot first, so both refer to the same model when
                    // a slot matches.
                    if (temppintu[2].Equals("fu"))
                    {
                        isqianfuti = false;
                        for (int i = 0; i < 1000; i++)
                        {
                            if (garrs.GetValue(i).Equals(tname))
                            {
                                Config.tuojiname = "no";
                                numboo = true;
                                obj = garr.GetValue(i) as GameObject;
                                Destroy(obj);
                                garr.SetValue(null, i);
                                break;
                            }
                        }
                        if (obj != null)
                        {
                            Destroy(obj);
                        }
                    }
                    else {
                        if (temppintu[2].Equals("ziyin"))
                        {

                        }
                        else
                        {
                            unloadhudongziFoo(tname);
                        }
                    }
                }
            }
            else
            {
                for (int t = 0; t < 1000; t++)
                {
                    if (garrs.GetValue(t).Equals(tname))
                    {
                        string[] tempatr1 = tname.Split('_');
                        string stryy1;
                        string stryy2;
                        string stryy3;
                        if (tempatr1.Length < 2)
                        {
                            stryy1 = tempatr1[0];
                            stryy2 = string.Empty;
                            stryy3 = string.Empty;
                        }
                        else if (tempatr1.Length < 3)
                        {
                            stryy1 = tempatr1[0];
                            stryy2 = tempatr1[1];
                            stryy3 = string.Empty;
                        }
                        else {
                            stryy1 = tempatr1[0];
                            stryy2 = tempatr1[1];
                            stryy3 = tempatr1[2];
                        }

                        // The name is recorded before the branches so a model kept in front of the
                        // camera can be found and destroyed by the next ModelStart or qiebookFoo.
                        Config.tuojiname = tname;

                        // A tuoji model with tuoji as the first or second part is moved to the
                        // camera at distance 1300, tilted -45 degrees, with zooming enabled. A
                        // tuse variant moves only when Config.tuseok is set and is destroyed
                        // otherwise.
                        if (stryy1.Equals("tuoji"))
                        {
                            if (stryy2.Equals("tuse"))
                            {
                                if (Config.tuseok)
                                {
                                    GameObject ggg = garr.GetValue(t) as GameObject;
                                    ggg.transform.parent = Camera.main.transform;
                                    ggg.transform.localPosition = new Vector3(0,tuojinumy,1300);
                                    ggg.transform.localRotation = Quaternion.Euler(new Vector3(-45,0,0));
                                    numboo = false;

                                    tuojiboo = true;
                                    tuojiobj = ggg;
                                    tuojinum = 1300;
                                }
                                else {

                                    numboo = true;
                                    Destroy(garr.GetValue(t) as GameObject);
                                    garr.SetValue(null, t);
                                }
                            }
                            else {
                                GameObject ggg = garr.GetValue(t) as GameObject;
                                ggg.transform.parent = Camera.main.transform;
                                ggg.transform.localPosition = new Vector3(0, tuojinumy, 1300);
                                ggg.transform.localRotation = Quaternion.Euler(new Vector3(-45, 0, 0));
                                numboo = false;

                                tuojiboo = true;
                                tuojiobj = ggg;
                                tuojinum = 1300;
                            }
                        }
                        else if (stryy2.Equals("tuoji"))
                        {
                            if (stryy3.Equals("tuse"))
                            {
                                if (Config.tuseok)
                                {
                                    GameObject ggg = garr.GetValue(t) as GameObject;
                                    ggg.transform.parent = Camera.main.transform;
                                    ggg.transform.localPosition = new Vector3(0, tuojinumy, 1300);
                                    ggg.transform.localRotation = Quaternion.Euler(new Vector3(-45, 0, 0));
                                    numboo = false;

                                    tuojiboo = true;
                                    tuojiobj = ggg;
                                    tuojinum = 1300;
                                }
                                else {
                                    numboo = true;
                                    Destroy(garr.GetValue(t) as GameObject);
                                    garr.SetValue(null, t);
                                }
                            }
                            else {
                                GameObject ggg = garr.GetValue(t) as GameObject;
                                ggg.transform.parent = Camera.main.transform;
                                ggg.transform.localPosition = new Vector3(0, tuojinumy, 1300);
                                ggg.transform.localRotation = Quaternion.Euler(new Vector3(-45, 0, 0));
                                numboo = false;

                                tuojiboo = true;
                                tuojiobj = ggg;
                                tuojinum = 1300;
                            }
                        }
                        else
                        {
                            // Non-tuoji models stay alive while a hanzi or game model is active
                            // and for music and tuoji2019 targets; everything else is destroyed
                            // and the countdown restarts.
                            if (Config.hanziboo)
                            {

                            }
                            else if (Config.gameboo)
                            {

                            }
                            else if (stryy1.Equals("music") || stryy2.Equals("music") || stryy3.Equals("music"))
                            {

                            }
                            else if (stryy1.Equals("tuoji2019"))
                            {

                            }
                            else {
                                Config.tuojiname = "no";
                                numboo = true;
                                Destroy(garr.GetValue(t) as GameObject);
                                garr.SetValue(null, t);
                            }
                        }

                        break;
                    }
                }
            }
        }
    }

    public override void ModelEnd()
	{
		mytime = 600;
		numshan = 0;
    }

    /// <summary>
    /// Places the pintu model in front of the camera at scale 600, replacing any previous obj.
    /// Every garrspintu slot with the same name is pointed at it.
    /// </summary>
    IEnumerator LoadpintuFoo(string path,string tname)
    {
        WWW bundle = WWW.LoadFromCacheOrDownload(path, 1);
        yield return bundle;

        if (!string.IsNullOrEmpty(bundle.error))
        {
            neterrorFoot();
            yield break;
        }

        titleobj.SetActive(true);
        text.text = "识别成功:" + tname;

        Config.boosound = true;
        Modelsound.sname = tname;

        if (obj != null)
        {
            Destroy(obj);
        }

        obj = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
        obj.name = tname;

        obj.transform.parent = Camera.main.transform;
        obj.transform.localPosition = new Vector3(0,tuojinumy,1300);
        obj.transform.localRotation = Quaternion.Euler(new Vector3(-45,0,0));
        obj.transform.localScale = new Vector3(600,600,600);

        obj.SetActive(true);
        Config.pintunamepintu = tname;

        for (int i = 0; i < 10; i++)
        {
            if (tname.Equals(garrspintu.GetValue(i)))
            {
                Destroy(garrpintu.GetValue(i) as GameObject);
                garrpintu.SetValue(null, i);
                garrpintu.SetValue(obj, i);
            }
        }

        bundle.assetBundle.Unload(false);
    }

    /// <summary>
    /// two selects the right-hand slot at x = 300, otherwise the left at x = -300. The pair is
    /// started against each other only if ModelsManager.tuokaboo is set when the second load
    /// finishes.
    /// </summary>
    IEnumerator LoadhudongFoo(string path,string tname,bool two)
    {
        WWW bundle = WWW.LoadFromCacheOrDownload(path, 1);
        yield return bundle;

        if (!string.IsNullOrEmpty(bundle.error))
        {
            neterrorFoot();
            yield break;
        }

        titleobj.SetActive(true);
        text.text = "识别成功:" + tname;

        Config.boosound = true;
        Modelsound.sname = tname;

        if (two)
        {
            objd2 = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
            objd2.name = tname;

            objd2.transform.parent = Camera.main.transform;
            objd2.transform.localPosition = new Vector3(300, tuojinumy, 1300);
            objd2.transform.localRotation = Quaternion.Euler(new Vector3(-45, 0, 0));
            objd2.transform.localScale = new Vector3(600, 600, 600);

            objd2.SetActive(true);
        }
        else
        {
            objd1 = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
            objd1.name = tname;

            objd1.transform.parent = Camera.main.transform;
            objd1.transform.localPosition = new Vector3(-300, tuojinumy, 1300);
            objd1.transform.localRotation = Quaternion.Euler(new Vector3(-45, 0, 0));
            objd1.transform.localScale = new Vector3(600, 600, 600);

            objd1.SetActive(true);
        }
        
        bundle.assetBundle.Unload(false);

        if (ModelsManager.tuokaboo)
        {
            hudongpaoFoo(objd1str, objd2str);
        }
    }

    /// <summary>
    /// Loads a qian parent in front of the camera. After 0.1 s inhudongziFoo passes it the children
    /// loaded so far.
    /// </summary>
    IEnumerator LoadhudongqFoo(string path, string tname)
    {
        WWW bundle = WWW.LoadFromCacheOrDownload(path, 1);
        yield return bundle;

        if (!string.IsNullOrEmpty(bundle.error))
        {
            neterrorFoot();
            yield break;
        }

        titleobj.SetActive(true);
        text.text = "识别成功:" + tname;

        Config.boosound = true;
        Modelsound.sname = tname;

        obj = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
        obj.name = tname;

        obj.transform.parent = Camera.main.transform;
        obj.transform.localPosition = new Vector3(0, tuojinumy, 1300);
        obj.transform.localRotation = Quaternion.Euler(new Vector3(-45, 0, 0));
        obj.transform.localScale = new Vector3(600, 600, 600);

        obj.SetActive(true);

        bundle.assetBundle.Unload(false);
        StartCoroutine(inhudongziFoo());
    }


    /// <summary>
    /// Child models for hudong parents. Only names equal to Modelsound.yi or Modelsound.er proceed,
    /// and the title is set before the error check, so it shows even when the load fails.
    /// </summary>
    IEnumerator LoadhudongqzFoo(string path, string tname, Vector3 v3)
    {
        WWW bundle = WWW.LoadFromCacheOrDownload(path, 1);
        yield return bundle;

        titleobj.SetActive(true);
        text.text = "识 别 成 功";

        if (!string.IsNullOrEmpty(bundle.error))
        {
            neterrorFoot();
            yield break;
        }

        if (tname.Equals(Modelsound.yi))
        {

        }
        else if (tname.Equals(Modelsound.er))
        {

        }
        else
        {
            bundle.assetBundle.Unload(false);
            yield break;
        }

        text.text = "识别成功";

        Config.boosound = true;
        Modelsound.sname = tname;

        // The child is parented to the scene object named like the target, which must exist at
        // this moment.
        GameObject fu = GameObject.Find(tname);
        // The first free slot from 1 to 5 is used. When all are taken, slot 6 is written each time
        // and its earlier reference is replaced without being destroyed.
        if (!isobjdq1)
        {
            objdq1 = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
            objdq1.name = tname;
            objdq1.transform.parent = fu.transform;
            objdq1.transform.position = v3;
            objdq1.transform.localRotation = Quaternion.identity;
            objdq1.transform.localScale = new Vector3(1f, 1f, 1f);

            objdq1.SetActive(true);
            isobjdq1 = true;
        }
        else if (!isobjdq2)
        {
            objdq2 = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
            objdq2.name = tname;
            objdq2.transform.parent = fu.transform;
            objdq2.transform.position = v3;
            objdq2.transform.localRotation = Quaternion.identity;
            objdq2.transform.localScale = new Vector3(1f, 1f, 1f);

            objdq2.SetActive(true);
            isobjdq2 = true;
        }
        else if (!isobjdq3)
        {
            objdq3 = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
            objdq3.name = tname;
            objdq3.transform.parent = fu.transform;
            objdq3.transform.position = v3;
            objdq3.transform.localRotation = Quaternion.identity;
            objdq3.transform.localScale = new Vector3(1f, 1f, 1f);

            objdq3.SetActive(true);
            isobjdq3 = true;
        }
        else if (!isobjdq4)
        {
            objdq4 = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
            objdq4.name = tname;
            objdq4.transform.parent = fu.transform;
            objdq4.transform.position = v3;
            objdq4.transform.localRotation = Quaternion.identity;
            objdq4.transform.localScale = new Vector3(1f, 1f, 1f);

            objdq4.SetActive(true);
            isobjdq4 = true;
        }
        else if (!isobjdq5)
        {
            objdq5 = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
            objdq5.name = tname;
            objdq5.transform.parent = fu.transform;
            objdq5.transform.position = v3;
            objdq5.transform.localRotation = Quaternion.identity;
            objdq5.transform.localScale = new Vector3(1f, 1f, 1f);

            objdq5.SetActive(true);
            isobjdq5 = true;
        }
        else
        {
            objdq6 = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
            objdq6.name = tname;
            objdq6.transform.parent = fu.transform;
            objdq6.transform.position = v3;
            objdq6.transform.localRotation = Quaternion.identity;
            objdq6.transform.localScale = new Vector3(1f, 1f, 1f);

            objdq6.SetActive(true);
            isobjdq6 = true;
        }

        bundle.assetBundle.Unload(false);
    }

    /// <summary>
    /// Runs 0.1 s after a parent loads. A qian parent shows each loaded child through hudongq and
    /// hides the child model. A ti parent receives each child name through hudongti and the
    /// children stay visible.
    /// </summary>
    IEnumerator inhudongziFoo()
    {
        yield return new WaitForSeconds(0.1f);
        if (isqianfu)
        {
            if (isobjdq1)
            {
                obj.GetComponent<hudongq>().xianshiFoo(objdq1.name);
                objdq1.SetActive(false);
            }
            if (isobjdq2)
            {
                obj.GetComponent<hudongq>().xianshiFoo(objdq2.name);
                objdq2.SetActive(false);
            }
            if (isobjdq3)
            {
                obj.GetComponent<hudongq>().xianshiFoo(objdq3.name);
                objdq3.SetActive(false);
            }
            if (isobjdq4)
            {
                obj.GetComponent<hudongq>().xianshiFoo(objdq4.name);
                objdq4.SetActive(false);
            }
            if (isobjdq5)
            {
                obj.GetComponent<hudongq>().xianshiFoo(objdq5.name);
                objdq5.SetActive(false);
            }
            if (isobjdq6)
            {
                obj.GetComponent<hudongq>().xianshiFoo(objdq6.name);
                objdq6.SetActive(false);
            }
        }else if (isqianfuti) {
            if (isobjdq1)
            {
                obj.GetComponent<hudongti>().tiaozhuanFoo(objdq1.name);
            }
            if (isobjdq2)
            {
                obj.GetComponent<hudongti>().tiaozhuanFoo(objdq2.name);
            }
            if (isobjdq3)
            {
                obj.GetComponent<hudongti>().tiaozhuanFoo(objdq3.name);
            }
            if (isobjdq4)
            {
                obj.GetComponent<hudongti>().tiaozhuanFoo(objdq4.name);
            }
            if (isobjdq5)
            {
                obj.GetComponent<hudongti>().tiaozhuanFoo(objdq5.name);
            }
            if (isobjdq6)
            {
                obj.GetComponent<hudongti>().tiaozhuanFoo(objdq6.name);
            }
        }
        
    }

    /// <summary>
    /// Every occupied slot whose model has the given name is freed, so two children with the same
    /// name both go.
    /// </summary>
    private void unloadhudongziFoo(string str)
    {
        if (isobjdq1 && str.Equals(objdq1.name))
        {
            isobjdq1 = false;
            if (objdq1 != null)
            {
                Destroy(objdq1);
            }
        }
        if (isobjdq2 && str.Equals(objdq2.name))
        {
            isobjdq2 = false;
            if (objdq2 != null)
            {
                Destroy(objdq2);
            }
        }
        if (isobjdq3 && str.Equals(objdq3.name))
        {
            isobjdq3 = false;
            if (objdq3 != null)
            {
                Destroy(objdq3);
            }
        }
        if (isobjdq4 && str.Equals(objdq4.name))
        {
            isobjdq4 = false;
            if (objdq4 != null)
            {
                Destroy(objdq4);
            }
        }
        if (isobjdq5 && str.Equals(objdq5.name))
        {
            isobjdq5 = false;
            if (objdq5 != null)
            {
                Destroy(objdq5);
            }
        }
        if (isobjdq6 && str.Equals(objdq6.name))
        {
            isobjdq6 = false;
            if (objdq6 != null)
            {
                Destroy(objdq6);
            }
        }
    }

    /// <summary>
    /// Called when the book changes: stops zooming and destroys the model kept in front of the
    /// camera, if any.
    /// </summary>
    public void qiebookFoo()
    {
        tuojiboo = false;
        tuojinum = 1300;
        tuojidx = "no";
        tuojidxb = "no";

        if (Config.tuojiname.Equals("no"))
        {
        }
        else
        {
            for (int i = 0; i < 1000; i++)
            {
                if (garrs.GetValue(i).Equals(Config.tuojiname))
                {
                    Destroy(garr.GetValue(i) as GameObject);
                    garr.SetValue(null, i);
                    Config.tuojiname = "no";
                    break;
                }
            }
        }
    }
    

    public void kankanFoo()
    {
        Main.Instance.playFoo();
    }

    public void xiexieFoo()
    {
        Main.Instance.hitplayFoo();
    }


    /// <summary>
    /// Moves the hanzi candidate's model in front of the camera at (0, -300, 1300), unrotated and
    /// at scale 600. It sets Config.hanziboo so the next default scan destroys it, and stops the
    /// countdown.
    /// </summary>
    public void tkankanFoo()
    {
        kankan.SetActive(true);
        xiexie.SetActive(true);

        for (int i = 0; i < 1000; i++)
        {
            if (garrs.GetValue(i).Equals(Config.hanziname))
            {
                Config.hanziboo = true;
                CamFoo.Instance.line.SetActive(false);
                GameObject ggg = garr.GetValue(i) as GameObject;
                ggg.transform.parent = Camera.main.transform;
                ggg.transform.localPosition = new Vector3(0, -300, 1300);
                ggg.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                ggg.transform.localScale = new Vector3(600, 600, 600);

                numboo = false;
                break;
            }
        }
        
    }

    /// <summary>
    /// Hides both kankan buttons and destroys obj, which holds the last model built by a loader.
    /// </summary>
    public void fkankanFoo()
    {
        kankan.SetActive(false);
        xiexie.SetActive(false);
        if (obj != null)
        {
            obj.SetActive(false);
            Destroy(obj);
        }
    }

    public void temptxtFoo(string str) {
        titleobj.SetActive(true);
        text.text = "====" + str;

    }

    /// <summary>
    /// The first of str1 to str4 in gameobj's Gametitle that equals str decides the result. A true
    /// flag plays the ok clip and shows "model2" on the hit object, a false one plays the error
    /// clip and shows "model3". gameobj must already be set by tgameFoo.
    /// </summary>
    public void gameFoo(string str, GameObject hitobj)
    {
        if (str.Equals(gameobj.GetComponent<Gametitle>().str1))
        {
            if (gameobj.GetComponent<Gametitle>().istrue1)
            {
                Modelsound.Instance.PlayFoo(gameobj.GetComponent<Gametitle>().musicok1);
                hitobj.GetComponent<Gamemodel>().visibleFoo("model2");
            }
            else {
                Modelsound.Instance.PlayFoo(gameobj.GetComponent<Gametitle>().musicerror1);
                hitobj.GetComponent<Gamemodel>().visibleFoo("model3");
            }
        }else
        if (str.Equals(gameobj.GetComponent<Gametitle>().str2))
        {
            if (gameobj.GetComponent<Gametitle>().istrue2)
            {
                Modelsound.Instance.PlayFoo(gameobj.GetComponent<Gametitle>().musicok2);
                hitobj.GetComponent<Gamemodel>().visibleFoo("model2");
            }
            else {
                Modelsound.Instance.PlayFoo(gameobj.GetComponent<Gametitle>().musicerror2);
                hitobj.GetComponent<Gamemodel>().visibleFoo("model3");
            }
        }else
        if (str.Equals(gameobj.GetComponent<Gametitle>().str3))
        {
            if (gameobj.GetComponent<Gametitle>().istrue3)
            {
                Modelsound.Instance.PlayFoo(gameobj.GetComponent<Gametitle>().musicok3);
                hitobj.GetComponent<Gamemodel>().visibleFoo("model2");
            }
            else {
                Modelsound.Instance.PlayFoo(gameobj.GetComponent<Gametitle>().musicerror3);
                hitobj.GetComponent<Gamemodel>().visibleFoo("model3");
            }
        }else
        if (str.Equals(gameobj.GetComponent<Gametitle>().str4))
        {
            if (gameobj.GetComponent<Gametitle>().istrue4)
            {
                Modelsound.Instance.PlayFoo(gameobj.GetComponent<Gametitle>().musicok4);
                hitobj.GetComponent<Gamemodel>().visibleFoo("model2");
            }
            else {
                Modelsound.Instance.PlayFoo(gameobj.GetComponent<Gametitle>().musicerror4);
                hitobj.GetComponent<Gamemodel>().visibleFoo("model3");
            }
        }
    }

    /// <summary>
    /// Moves the slot named Config.gamename to the camera at Config.gamexx/gameyy, scale 400, and
    /// keeps it in gameobj for gameFoo; Config.gameboo makes the next default scan clear it.
    /// </summary>
    public void tgameFoo()
    {
        for (int i = 0; i < 1000; i++)
        {
            if (garrs.GetValue(i).Equals(Config.gamename))
            {
                Config.gameboo = true;
                CamFoo.Instance.line.SetActive(false);
                GameObject ggg = garr.GetValue(i) as GameObject;
                ggg.transform.parent = Camera.main.transform;
                ggg.transform.localPosition = new Vector3(Config.gamexx, Config.gameyy, 1300);
                ggg.transform.localRotation = Quaternion.Euler(new Vector3(-45, 0, 0));
                ggg.transform.localScale = new Vector3(400, 400, 400);

                gameobj = ggg;
                numboo = false;
                break;
            }
        }
    }

    /// <summary>
    /// Destroys obj, gameobj and gameobj1 to gameobj4. obj and gameobj first get their Gametitle
    /// delobjFoo call, so both must carry that component.
    /// </summary>
    public void fgameFoo()
    {
        if (obj != null)
        {
            obj.GetComponent<Gametitle>().delobjFoo();
            obj.SetActive(false);
            Destroy(obj);
        }
        if (gameobj != null)
        {
            gameobj.GetComponent<Gametitle>().delobjFoo();
            gameobj.SetActive(false);
            Destroy(gameobj);
        }
        if (gameobj1 != null)
        {
            gameobj1.SetActive(false);
            Destroy(gameobj1);
        }
        if (gameobj2 != null)
        {
            gameobj2.SetActive(false);
            Destroy(gameobj2);
        }
        if (gameobj3 != null)
        {
            gameobj3.SetActive(false);
            Destroy(gameobj3);
        }
        if (gameobj4 != null)
        {
            gameobj4.SetActive(false);
            Destroy(gameobj4);
        }
    }

    public void fmusicFoo()
    {
        if (obj != null)
        {
            obj.GetComponent<musicc>().StopFoo();
            obj.SetActive(false);
            Destroy(obj);
        }
    }

    /// <summary>
    /// The 0.1 s wait lets tongyiobj finish activating before a page is opened; names other than
    /// one, two and three open nothing.
    /// </summary>
    IEnumerator yanPageFoo(string tem2)
    {
        yield return new WaitForSeconds(0.1f);
        if (tem2.Equals("one"))
        {
            tongyiobj.GetComponent<Tongyi>().pageFoo1();
        }
        else if (tem2.Equals("two"))
        {
            tongyiobj.GetComponent<Tongyi>().pageFoo2();
        }
        else if (tem2.Equals("three"))
        {
            tongyiobj.GetComponent<Tongyi>().pageFoo3();
        }
    }

    /// <summary>
    /// Leaves the tongyi panel, restores the default UI and TuokaFoo, and lets the scan hint show
    /// again.
    /// </summary>
    public void closeTongyiFoo() {
        tongyiNoTishi = false;
        tongyiobj.SetActive(false);
        defaultc.SetActive(true);
        defaultclose.SetActive(true);
        TuokaFoo.Instance.ReplayFoo();
    }

    /// <summary>
    /// Returns from a tongyi model to the panel. It stops both sound players, destroys obj and
    /// releases ModelsManager.tuokaboo.
    /// </summary>
    public void closeTongyiModelFoo()
    {
        ModelsManager.tuokaboo = false;
        tongyiNoTishi = true;
        tongyiobj.SetActive(true);
        closem.SetActive(false);
        closemodel.SetActive(false);
        defaultc.SetActive(false);

        Modelsoundt.Instance.StopFoo();
        Modelsound.Instance.StopFoo();

        if (obj != null)
        {
            Destroy(obj);
        }
        obj = null;
    }

    /// <summary>
    /// Loads the model from Resources instead of the server and puts it on the canvas with the
    /// close button shown.
    /// </summary>
    public void tongyiModelZiDemo(string str)
    {
        obj = Instantiate(Resources.Load(str)) as GameObject;
        closem.SetActive(true);
        tongyiobj.SetActive(false);
        defaultc.SetActive(false);
        obj.transform.SetParent(GameObject.Find("Canvas/soundimg").transform, false);
    }

    public void tongyiModelZiFoo(string name,string type) {
        StartCoroutine(ziLoadGameObject(Config.url114 + Config.bookpath + "/" + name + ".assetbundle", name,type));
    }

    /// <summary>
    /// Loads a tongyi child bundle. zi goes onto the canvas like music, ar is held in front of the
    /// camera like a tuoji model, and mp4 and html create the object without placing it.
    /// </summary>
    IEnumerator ziLoadGameObject(string path, string name, string type)
    {
        WWW bundle = WWW.LoadFromCacheOrDownload(path, 1);
        yield return bundle;

        if (!string.IsNullOrEmpty(bundle.error))
        {
            neterrorFoot();
            yield break;
        }

        tishisaomiaochanpin.SetActive(false);

        Config.boosound = true;
        Modelsound.sname = name;
        obj = Instantiate(bundle.assetBundle.mainAsset) as GameObject;
        obj.name = name;

        
        isdelmp4 = false;
        if (type.Equals("zi"))
        {
            closem.SetActive(true);
            tongyiobj.SetActive(false);
            defaultc.SetActive(false);
            obj.transform.SetParent(GameObject.Find("Canvas/soundimg").transform, false);
        }
        else if (type.Equals("ar"))
        {
            closem.SetActive(true);
            tongyiobj.SetActive(false);
            defaultc.SetActive(true);
            defaultclose.SetActive(false);
            
            obj.transform.parent = Camera.main.transform;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localPosition = new Vector3(0, tuojinumy, 1300);
            obj.transform.localScale = new Vector3(600, 600, 600);
            obj.transform.localRotation = Quaternion.Euler(new Vector3(-45, 0, 0));
        }
        else if (type.Equals("mp4"))
        {
            
        }
        else if (type.Equals("html")) {
            
        }

        obj.SetActive(true);

        bundle.assetBundle.Unload(false);
    }

    /// <summary>
    /// Looks up a typed code under "tiaoma" + num. An empty result shows error2. book goes to the
    /// erweima scanner, mp4 plays as a one-part video list, and html opens in the external browser.
    /// </summary>
    public void inputBookFoo(string num) {
        string strr = PlayerPrefs.GetString("tiaoma"+num);
        if (strr != string.Empty && strr!=null)
        {
            string strrtype = PlayerPrefs.GetString("tiaomatype" + num);
            inputsc.SetActive(false);

            if (strrtype.Equals("book"))
            {
                erweimaobj.GetComponent<erweima>().saomiaoFoo(strr);
            }
            else if (strrtype.Equals("mp4")) {
                CamFoo.Instance.downbookimg.SetActive(true);
                // Prefixing "m-" makes the stored value the first video part, so for example "a"
                // becomes "m-a" with alls = 1.
                Instance.ismp4("m-" + strr);
            }
            else if (strrtype.Equals("html"))
            {
                Application.OpenURL(strr);
            }
        }
        else {
            inputsc.GetComponent<Inputwei>().error2.SetActive(true);
            inputsc.GetComponent<Inputwei>().error2.GetComponent<tishi>().vFoo();
        }
    }

    /// <summary>
    /// closemodel is the extra close button shown for tuoji2019 models; this pair only toggles it.
    /// </summary>
    public void closeModelFoo()
    {
        closemodel.SetActive(false);
    }

    public void openModelFoo()
    {
        closemodel.SetActive(true);
    }
}
