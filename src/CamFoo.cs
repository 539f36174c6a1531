/*
 * Resets a fixed set of per-book PlayerPrefs flags when the component wakes, then on Start
 * switches the Vuforia camera to continuous autofocus and launches several coroutines. Usage
 * reports are posted as WWWForm fields to pages under Config.url116, filled from PlayerPrefs keys
 * such as iphone, uuid, babydate, sheng and shi. When no sheng value is stored yet, Start first
 * fetches an IP lookup reply, and ffftongjidataRead writes the parsed ip, sheng and shi back into
 * PlayerPrefs for later reports and later launches to read. A delayed coroutine compares the
 * counters is10 and is100 to decide whether is10ob changes state after ten seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
public partial class CamFoo : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake, so it is null until the first Awake runs and afterwards refers to
    /// whichever instance awoke last.
    /// </summary>
    public static CamFoo Instance;
    public bool isdatamp4;
    /// <summary>
    /// Start resets this to false; is10Foo acts only if it is true when its ten-second wait ends.
    /// </summary>
    public bool is1;
    /// <summary>
    /// Compared with is100 by is10Foo. Start sets it to 0 and is100 to 1, so it must be raised to
    /// match is100 before a pending is10Foo finishes for that run to act.
    /// </summary>
    public int is10;
    /// <summary>
    /// is10Foo shows or hides this object depending on the flag read from Mo.Instance.
    /// </summary>
    public GameObject is10ob;
    public Camera cam;
    public Text txt;
    private string label;
    private float touchduration;
    private Touch touch;
    public GameObject line;
    public GameObject androide;
    public AudioClip music;	
	private string downbook;
	private string downbooktime;
	public GameObject downbookimg;

	private bool mLoaded;
	private bool amLoaded;
    private bool loadokboo;
    private bool aloadokboo;
    private DataSet Dataset01d;
    private DataSet Dataset02d;
    private DataSet Dataset03d;
    private DataSet Dataset04d;
    private DataSet Dataset05d;
    private DataSet Dataset06d;
    private DataSet Dataset07d;
    private DataSet Dataset08d;
    private DataSet Dataset09d;

    private DataSet Dataset01;
    private DataSet Dataset02;
    private DataSet Dataset03;
    private DataSet Dataset04;
    private DataSet Dataset05;
    private DataSet Dataset06;
    private DataSet Dataset07;
    private DataSet Dataset08;
    private DataSet Dataset09;
    /// <summary>
    /// Dataset1 through Dataset500 are 500 separate fields, the same count as the numbered book
    /// keys that Awake resets.
    /// </summary>
    private DataSet Dataset1;
    private DataSet Dataset2;
    private DataSet Dataset3;
    private DataSet Dataset4;
    private DataSet Dataset5;
    private DataSet Dataset6;
    private DataSet Dataset7;
    private DataSet Dataset8;
    private DataSet Dataset9;
    private DataSet Dataset10;
    private DataSet Dataset11;
    private DataSet Dataset12;
    private DataSet Dataset13;
    private DataSet Dataset14;
    private DataSet Dataset15;
    private DataSet Dataset16;
    private DataSet Dataset17;
    private DataSet Dataset18;
    private DataSet Dataset19;
    private DataSet Dataset20;
    private DataSet Dataset21;
    private DataSet Dataset22;
    private DataSet Dataset23;
    private DataSet Dataset24;
    private DataSet Dataset25;
    private DataSet Dataset26;
    private DataSet Dataset27;
    private DataSet Dataset28;
    private DataSet Dataset29;
    private DataSet Dataset30;
    private DataSet Dataset31;
    private DataSet Dataset32;
    private DataSet Dataset33;
    private DataSet Dataset34;
    private DataSet Dataset35;
    private DataSet Dataset36;
    private DataSet Dataset37;
    private DataSet Dataset38;
    private DataSet Dataset39;
    private DataSet Dataset40;
    private DataSet Dataset41;
    private DataSet Dataset42;
    private DataSet Dataset43;
    private DataSet Dataset44;
    private DataSet Dataset45;
    private DataSet Dataset46;
    private DataSet Dataset47;
    private DataSet Dataset48;
    private DataSet Dataset49;
    private DataSet Dataset50;
    private DataSet Dataset51;
    private DataSet Dataset52;
    private DataSet Dataset53;
    private DataSet Dataset54;
    private DataSet Dataset55;
    private DataSet Dataset56;
    private DataSet Dataset57;
    private DataSet Dataset58;
    private DataSet Dataset59;
    private DataSet Dataset60;
    private DataSet Dataset61;
    private DataSet Dataset62;
    private DataSet Dataset63;
    private DataSet Dataset64;
    private DataSet Dataset65;
    private DataSet Dataset66;
    private DataSet Dataset67;
    private DataSet Dataset68;
    private DataSet Dataset69;
    private DataSet Dataset70;
    private DataSet Dataset71;
    private DataSet Dataset72;
    private DataSet Dataset73;
    private DataSet Dataset74;
    private DataSet Dataset75;
    private DataSet Dataset76;
    private DataSet Dataset77;
    private DataSet Dataset78;
    private DataSet Dataset79;
    private DataSet Dataset80;
    private DataSet Dataset81;
    private DataSet Dataset82;
    private DataSet Dataset83;
    private DataSet Dataset84;
    private DataSet Dataset85;
    private DataSet Dataset86;
    private DataSet Dataset87;
    private DataSet Dataset88;
    private DataSet Dataset89;
    private DataSet Dataset90;
    private DataSet Dataset91;
    private DataSet Dataset92;
    private DataSet Dataset93;
    private DataSet Dataset94;
    private DataSet Dataset95;
    private DataSet Dataset96;
    private DataSet Dataset97;
    private DataSet Dataset98;
    private DataSet Dataset99;
    private DataSet Dataset100;
    private DataSet Dataset101;
    private DataSet Dataset102;
    private DataSet Dataset103;
    private DataSet Dataset104;
    private DataSet Dataset105;
    private DataSet Dataset106;
    private DataSet Dataset107;
    private DataSet Dataset108;
    private DataSet Dataset109;
    private DataSet Dataset110;
    private DataSet Dataset111;
    private DataSet Dataset112;
    private DataSet Dataset113;
    private DataSet Dataset114;
    private DataSet Dataset115;
    private DataSet Dataset116;
    private DataSet Dataset117;
    private DataSet Dataset118;
    private DataSet Dataset119;
    private DataSet Dataset120;
    private DataSet Dataset121;
    private DataSet Dataset122;
    private DataSet Dataset123;
    private DataSet Dataset124;
    private DataSet Dataset125;
    private DataSet Dataset126;
    private DataSet Dataset127;
    private DataSet Dataset128;
    private DataSet Dataset129;
    private DataSet Dataset130;
    private DataSet Dataset131;
    private DataSet Dataset132;
    private DataSet Dataset133;
    private DataSet Dataset134;
    private DataSet Dataset135;
    private DataSet Dataset136;
    private DataSet Dataset137;
    private DataSet Dataset138;
    private DataSet Dataset139;
    private DataSet Dataset140;
    private DataSet Dataset141;
    private DataSet Dataset142;
    private DataSet Dataset143;
    private DataSet Dataset144;
    private DataSet Dataset145;
    private DataSet Dataset146;
    private DataSet Dataset147;
    private DataSet Dataset148;
    private DataSet Dataset149;
    private DataSet Dataset150;
    private DataSet Dataset151;
    private DataSet Dataset152;
    private DataSet Dataset153;
    private DataSet Dataset154;
    private DataSet Dataset155;
    private DataSet Dataset156;
    private DataSet Dataset157;
    private DataSet Dataset158;
    private DataSet Dataset159;
    private DataSet Dataset160;
    private DataSet Dataset161;
    private DataSet Dataset162;
    private DataSet Dataset163;
    private DataSet Dataset164;
    private DataSet Dataset165;
    private DataSet Dataset166;
    private DataSet Dataset167;
    private DataSet Dataset168;
    private DataSet Dataset169;
    private DataSet Dataset170;
    private DataSet Dataset171;
    private DataSet Dataset172;
    private DataSet Dataset173;
    private DataSet Dataset174;
    private DataSet Dataset175;
    private DataSet Dataset176;
    private DataSet Dataset177;
    private DataSet Dataset178;
    private DataSet Dataset179;
    private DataSet Dataset180;
    private DataSet Dataset181;
    private DataSet Dataset182;
    private DataSet Dataset183;
    private DataSet Dataset184;
    private DataSet Dataset185;
    private DataSet Dataset186;
    private DataSet Dataset187;
    private DataSet Dataset188;
    private DataSet Dataset189;
    private DataSet Dataset190;
    private DataSet Dataset191;
    private DataSet Dataset192;
    private DataSet Dataset193;
    private DataSet Dataset194;
    private DataSet Dataset195;
    private DataSet Dataset196;
    private DataSet Dataset197;
    private DataSet Dataset198;
    private DataSet Dataset199;
    private DataSet Dataset200;
    private DataSet Dataset201;
    private DataSet Dataset202;
    private DataSet Dataset203;
    private DataSet Dataset204;
    private DataSet Dataset205;
    private DataSet Dataset206;
    private DataSet Dataset207;
    private DataSet Dataset208;
    private DataSet Dataset209;
    private DataSet Dataset210;
    private DataSet Dataset211;
    private DataSet Dataset212;
    private DataSet Dataset213;
    private DataSet Dataset214;
    private DataSet Dataset215;
    private DataSet Dataset216;
    private DataSet Dataset217;
    private DataSet Dataset218;
    private DataSet Dataset219;
    private DataSet Dataset220;
    private DataSet Dataset221;
    private DataSet Dataset222;
    private DataSet Dataset223;
    private DataSet Dataset224;
    private DataSet Dataset225;
    private DataSet Dataset226;
    private DataSet Dataset227;
    private DataSet Dataset228;
    private DataSet Dataset229;
    private DataSet Dataset230;
    private DataSet Dataset231;
    private DataSet Dataset232;
    private DataSet Dataset233;
    private DataSet Dataset234;
    private DataSet Dataset235;
    private DataSet Dataset236;
    private DataSet Dataset237;
    private DataSet Dataset238;
    private DataSet Dataset239;
    private DataSet Dataset240;
    private DataSet Dataset241;
    private DataSet Dataset242;
    private DataSet Dataset243;
    private DataSet Dataset244;
    private DataSet Dataset245;
    private DataSet Dataset246;
    private DataSet Dataset247;
    private DataSet Dataset248;
    private DataSet Dataset249;
    private DataSet Dataset250;
    private DataSet Dataset251;
    private DataSet Dataset252;
    private DataSet Dataset253;
    private DataSet Dataset254;
    private DataSet Dataset255;
    private DataSet Dataset256;
    private DataSet Dataset257;
    private DataSet Dataset258;
    private DataSet Dataset259;
    private DataSet Dataset260;
    private DataSet Dataset261;
    private DataSet Dataset262;
    private DataSet Dataset263;
    private DataSet Dataset264;
    private DataSet Dataset265;
    private DataSet Dataset266;
    private DataSet Dataset267;
    private DataSet Dataset268;
    private DataSet Dataset269;
    private DataSet Dataset270;
    private DataSet Dataset271;
    private DataSet Dataset272;
    private DataSet Dataset273;
    private DataSet Dataset274;
    private DataSet Dataset275;
    private DataSet Dataset276;
    private DataSet Dataset277;
    private DataSet Dataset278;
    private DataSet Dataset279;
    private DataSet Dataset280;
    private DataSet Dataset281;
    private DataSet Dataset282;
    private DataSet Dataset283;
    private DataSet Dataset284;
    private DataSet Dataset285;
    private DataSet Dataset286;
    private DataSet Dataset287;
    private DataSet Dataset288;
    private DataSet Dataset289;
    private DataSet Dataset290;
    private DataSet Dataset291;
    private DataSet Dataset292;
    private DataSet Dataset293;
    private DataSet Dataset294;
    private DataSet Dataset295;
    private DataSet Dataset296;
    private DataSet Dataset297;
    private DataSet Dataset298;
    private DataSet Dataset299;
    private DataSet Dataset300;
    private DataSet Dataset301;
    private DataSet Dataset302;
    private DataSet Dataset303;
    private DataSet Dataset304;
    private DataSet Dataset305;
    private DataSet Dataset306;
    private DataSet Dataset307;
    private DataSet Dataset308;
    private DataSet Dataset309;
    private DataSet Dataset310;
    private DataSet Dataset311;
    private DataSet Dataset312;
    private DataSet Dataset313;
    private DataSet Dataset314;
    private DataSet Dataset315;
    private DataSet Dataset316;
    private DataSet Dataset317;
    private DataSet Dataset318;
    private DataSet Dataset319;
    private DataSet Dataset320;
    private DataSet Dataset321;
    private DataSet Dataset322;
    private DataSet Dataset323;
    private DataSet Dataset324;
    private DataSet Dataset325;
    private DataSet Dataset326;
    private DataSet Dataset327;
    private DataSet Dataset328;
    private DataSet Dataset329;
    private DataSet Dataset330;
    private DataSet Dataset331;
    private DataSet Dataset332;
    private DataSet Dataset333;
    private DataSet Dataset334;
    private DataSet Dataset335;
    private DataSet Dataset336;
    private DataSet Dataset337;
    private DataSet Dataset338;
    private DataSet Dataset339;
    private DataSet Dataset340;
    private DataSet Dataset341;
    private DataSet Dataset342;
    private DataSet Dataset343;
    private DataSet Dataset344;
    private DataSet Dataset345;
    private DataSet Dataset346;
    private DataSet Dataset347;
    private DataSet Dataset348;
    private DataSet Dataset349;
    private DataSet Dataset350;
    private DataSet Dataset351;
    private DataSet Dataset352;
    private DataSet Dataset353;
    private DataSet Dataset354;
    private DataSet Dataset355;
    private DataSet Dataset356;
    private DataSet Dataset357;
    private DataSet Dataset358;
    private DataSet Dataset359;
    private DataSet Dataset360;
    private DataSet Dataset361;
    private DataSet Dataset362;
    private DataSet Dataset363;
    private DataSet Dataset364;
    private DataSet Dataset365;
    private DataSet Dataset366;
    private DataSet Dataset367;
    private DataSet Dataset368;
    private DataSet Dataset369;
    private DataSet Dataset370;
    private DataSet Dataset371;
    private DataSet Dataset372;
    private DataSet Dataset373;
    private DataSet Dataset374;
    private DataSet Dataset375;
    private DataSet Dataset376;
    private DataSet Dataset377;
    private DataSet Dataset378;
    private DataSet Dataset379;
    private DataSet Dataset380;
    private DataSet Dataset381;
    private DataSet Dataset382;
    private DataSet Dataset383;
    private DataSet Dataset384;
    private DataSet Dataset385;
    private DataSet Dataset386;
    private DataSet Dataset387;
    private DataSet Dataset388;
    private DataSet Dataset389;
    private DataSet Dataset390;
    private DataSet Dataset391;
    private DataSet Dataset392;
    private DataSet Dataset393;
    private DataSet Dataset394;
    private DataSet Dataset395;
    private DataSet Dataset396;
    private DataSet Dataset397;
    private DataSet Dataset398;
    private DataSet Dataset399;
    private DataSet Dataset400;
    private DataSet Dataset401;
    private DataSet Dataset402;
    private DataSet Dataset403;
    private DataSet Dataset404;
    private DataSet Dataset405;
    private DataSet Dataset406;
    private DataSet Dataset407;
    private DataSet Dataset408;
    private DataSet Dataset409;
    private DataSet Dataset410;
    private DataSet Dataset411;
    private DataSet Dataset412;
    private DataSet Dataset413;
    private DataSet Dataset414;
    private DataSet Dataset415;
    private DataSet Dataset416;
    private DataSet Dataset417;
    private DataSet Dataset418;
    private DataSet Dataset419;
    private DataSet Dataset420;
    private DataSet Dataset421;
    private DataSet Dataset422;
    private DataSet Dataset423;
    private DataSet Dataset424;
    private DataSet Dataset425;
    private DataSet Dataset426;
    private DataSet Dataset427;
    private DataSet Dataset428;
    private DataSet Dataset429;
    private DataSet Dataset430;
    private DataSet Dataset431;
    private DataSet Dataset432;
    private DataSet Dataset433;
    private DataSet Dataset434;
    private DataSet Dataset435;
    private DataSet Dataset436;
    private DataSet Dataset437;
    private DataSet Dataset438;
    private DataSet Dataset439;
    private DataSet Dataset440;
    private DataSet Dataset441;
    private DataSet Dataset442;
    private DataSet Dataset443;
    private DataSet Dataset444;
    private DataSet Dataset445;
    private DataSet Dataset446;
    private DataSet Dataset447;
    private DataSet Dataset448;
    private DataSet Dataset449;
    private DataSet Dataset450;
    private DataSet Dataset451;
    private DataSet Dataset452;
    private DataSet Dataset453;
    private DataSet Dataset454;
    private DataSet Dataset455;
    private DataSet Dataset456;
    private DataSet Dataset457;
    private DataSet Dataset458;
    private DataSet Dataset459;
    private DataSet Dataset460;
    private DataSet Dataset461;
    private DataSet Dataset462;
    private DataSet Dataset463;
    private DataSet Dataset464;
    private DataSet Dataset465;
    private DataSet Dataset466;
    private DataSet Dataset467;
    private DataSet Dataset468;
    private DataSet Dataset469;
    private DataSet Dataset470;
    private DataSet Dataset471;
    private DataSet Dataset472;
    private DataSet Dataset473;
    private DataSet Dataset474;
    private DataSet Dataset475;
    private DataSet Dataset476;
    private DataSet Dataset477;
    private DataSet Dataset478;
    private DataSet Dataset479;
    private DataSet Dataset480;
    private DataSet Dataset481;
    private DataSet Dataset482;
    private DataSet Dataset483;
    private DataSet Dataset484;
    private DataSet Dataset485;
    private DataSet Dataset486;
    private DataSet Dataset487;
    private DataSet Dataset488;
    private DataSet Dataset489;
    private DataSet Dataset490;
    private DataSet Dataset491;
    private DataSet Dataset492;
    private DataSet Dataset493;
    private DataSet Dataset494;
    private DataSet Dataset495;
    private DataSet Dataset496;
    private DataSet Dataset497;
    private DataSet Dataset498;
    private DataSet Dataset499;
    private DataSet Dataset500;

    private ObjectTracker tracker;	
	/// <summary>
	/// The coroutines in this file post through local WWW variables with these names, so they do
	/// not assign these fields.
	/// </summary>
	private WWW www;
	private WWW wwwxml;
	private WWW awww;
	private WWW awwwxml;
	private WWW bwww;
	private WWW bwwwxml;
	




	/// <summary>
	/// Runs before Start, so every flag below is already reset when Start and its coroutines begin.
	/// Each key is overwritten with "no" on every Awake, so any other value saved for it in an
	/// earlier session does not survive into this one.
	/// </summary>
	void Awake(){
        Instance = this;	
		// Covers books 1 through 500. The number is padded to four digits: 7 gives
		// "elnevelbook0007", 42 gives "elnevelbook0042", and 500 gives "elnevelbook0500".
		for(int i = 1; i < 501;i++) {
			
			if(i < 10) {
				PlayerPrefs.SetString ("elnevelbook000"+i,"no");
			}
			else if(i < 100) {
				PlayerPrefs.SetString ("elnevelbook00"+i,"no");
			} 
			else {
				// The loop stops at 500, so i always has three digits here and a single added zero
				// pads it to four.
				PlayerPrefs.SetString ("elnevelbook0"+i,"no");
			}
		
		}
		// Only books 1 to 9 get the _pintu and _hudong keys; higher book numbers get the plain key
		// alone.
		PlayerPrefs.SetString ("elnevelbook0001_pintu","no");
		PlayerPrefs.SetString ("elnevelbook0002_pintu","no");
		PlayerPrefs.SetString ("elnevelbook0003_pintu","no");
		PlayerPrefs.SetString ("elnevelbook0004_pintu","no");
		PlayerPrefs.SetString ("elnevelbook0005_pintu","no");
		PlayerPrefs.SetString ("elnevelbook0006_pintu","no");
		PlayerPrefs.SetString ("elnevelbook0007_pintu","no");
		PlayerPrefs.SetString ("elnevelbook0008_pintu","no");
		PlayerPrefs.SetString ("elnevelbook0009_pintu","no");

		PlayerPrefs.SetString ("elnevelbook0001_hudong","no");
		PlayerPrefs.SetString ("elnevelbook0002_hudong","no");
		PlayerPrefs.SetString ("elnevelbook0003_hudong","no");
		PlayerPrefs.SetString ("elnevelbook0004_hudong","no");
		PlayerPrefs.SetString ("elnevelbook0005_hudong","no");
		PlayerPrefs.SetString ("elnevelbook0006_hudong","no");
		PlayerPrefs.SetString ("elnevelbook0007_hudong","no");
		PlayerPrefs.SetString ("elnevelbook0008_hudong","no");
		PlayerPrefs.SetString ("elnevelbook0009_hudong","no");




    }

    /// <summary>
    /// Public entry that starts the report coroutine and returns at once; the caller neither waits
    /// for the upload nor learns whether it succeeded.
    /// </summary>
    public void ysaomiaobookFoo(string bookname, string photoname) {
		StartCoroutine(saomiaobookFoo(bookname, photoname));
		}


	/// <summary>
	/// Builds a form from stored PlayerPrefs values plus the two arguments and posts it. GetString
	/// returns an empty string for a missing key, so fields whose values were never saved are sent
	/// empty rather than left out.
	/// </summary>
	IEnumerator saomiaobookFoo(string bookname, string photoname) {
		string haoma = PlayerPrefs.GetString("iphone");
		string udata = PlayerPrefs.GetString("babydate");
		string uuid = PlayerPrefs.GetString("uuid");
		string sheng = PlayerPrefs.GetString("sheng");
		string shi = PlayerPrefs.GetString("shi");
		// Local device time in 24-hour year-month-day hour:minute:second form. It is taken when
		// the coroutine starts, because the body runs synchronously up to the first yield, not
		// when the upload finishes.
		string otime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					
		
		WWWForm form = new WWWForm();
		form.AddField("phone", haoma);
		form.AddField("uuid", uuid);
		form.AddField("udata", udata);
		form.AddField("sheng", sheng);
		form.AddField("shi", shi);
		// The platform value is fixed to android whatever device runs the code.
		form.AddField("sys", "android");
		form.AddField("bookname", bookname);
		form.AddField("photoname", photoname);
		form.AddField("otime", otime);
		
		// This local www shadows the field of the same name; yielding on it suspends the coroutine
		// until the request completes.
		WWW www = new WWW(Config.url116 + "tongjiinpbookall.php", form);
		yield return www;
		
		// The response body is not read and an error ends the coroutine the same way as success,
		// so a failed report is dropped without a retry.
		if(www.isDone && www.error == null )
		{
			
		}
		
	}
	/// <summary>
	/// Unlike saomiaobookFoo, the phone and date arrive as arguments. Start passes the iphone and
	/// babydate values, so udata carries the same babydate value in both reports.
	/// </summary>
	IEnumerator opentimesFoo(string haoma, string time) {
		string uuid = PlayerPrefs.GetString("uuid");
		string sheng = PlayerPrefs.GetString("sheng");
		string shi = PlayerPrefs.GetString("shi");
		string otime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		
		
		
		WWWForm form = new WWWForm();
		form.AddField("phone", haoma);
		form.AddField("uuid", uuid);
		form.AddField("udata", time);
		form.AddField("sheng", sheng);
		form.AddField("shi", shi);
		form.AddField("sys", "android");
		form.AddField("otime", otime);
		
		
		// Posts to a different page under Config.url116 than the book report and sends no bookname
		// or photoname fields.
		WWW www = new WWW(Config.url116 + "tongjiinpuuidopen.php", form);
		yield return www;
		if(www.isDone && www.error == null )
		{
			
		}
	}
	/// <summary>
	/// Plain GET with no form. Only a reply without an error is parsed; on failure nothing is
	/// stored, sheng stays empty, and Start issues the lookup again on the next run.
	/// </summary>
	IEnumerator ffftongjitoFoo() {
		
		WWW www = new WWW("http://api.ip138.com/query/?token=YOUR_IP138_TOKEN");
		yield return www;
		if(www.isDone && www.error == null )
		{
			ffftongjidataRead(www);
		}
	}
	
	/// <summary>
	/// Parses the IP lookup reply by splitting on commas and quotes rather than with a JSON parser.
	/// It assumes the IP is in the second comma field and the province and city are in the fourth
	/// and fifth. A reply with fewer fields, such as an error reply, stores nothing.
	/// </summary>
	public void ffftongjidataRead(WWW www) {
		string shuju = www.text;
		
		string[] c = shuju.Split(',');
		if (c.Length < 5) {
			return;
		}
		// Fields are taken purely by position, so the reply's field order must stay fixed. The
		// length check above guarantees that index 4 exists, and fields 0 and 2 are never read.
		string ip = c[1];
		string sheng = c[3];
		string shi = c[4];
		
		
		string timeuuid = DateTime.Now.ToString("yyyy-MM-dd");
		
		string[] iparr = ip.Split('"');
		ip = iparr[3];//结果ip
		string[] shengarr = sheng.Split('"');
		ip = iparr[3];//结果ip
		
		string[] shiarr = shi.Split('"');
		ip = iparr[3];//结果ip
		
		
		// The sheng and shi fields are read as a bare quoted value, so index 1 is the text between
		// the first pair of quotes; a field holding "X" splits into empty, X, empty.
		sheng = shengarr[1];//结果sheng
		shi = shiarr[1];//结果shi
		
		// The same three values are written under two key sets. The plain sheng key is what Start
		// checks, so once it is set, later launches skip the lookup. The plain sheng and shi keys
		// also feed both report forms.
		PlayerPrefs.SetString("mmsheng",sheng);
		PlayerPrefs.SetString("mmshi",shi);
		PlayerPrefs.SetString("mmip",ip);
		
		PlayerPrefs.SetString("sheng",sheng);
		PlayerPrefs.SetString("shi",shi);
		PlayerPrefs.SetString("ip",ip);
	}
    // Use this for initialization
    void Start() {
        // Resets the flag and counters each time the component starts, so no is10Foo matching
        // state carries over from an earlier run of this object.
        is1 = false;
        is10 = 0;
        is100 = 1;
        downbook = string.Empty;
        CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);  //持续自动对焦   
        StartCoroutine(duijiaoFoo());
        string uuid = PlayerPrefs.GetString("uuid");
        // A missing uuid key reads as an empty string, so the open report is skipped until a uuid
        // has been stored.
        if (uuid != null && uuid != string.Empty)
        {
            string haoma = PlayerPrefs.GetString("iphone");
            string time = PlayerPrefs.GetString("babydate");
            StartCoroutine(opentimesFoo(haoma, time));
        }
        string sheng = PlayerPrefs.GetString("sheng");
        // The IP lookup runs only while no sheng value is stored; the empty branch means a stored
        // value needs no further work.
        if (sheng != null && sheng != "") {

        } else {
            StartCoroutine(ffftongjitoFoo());
        }
        // StartCoroutine runs each coroutine up to its first yield and then returns, so the
        // reports, the lookup and bookdataFoo proceed side by side. bookdataFoo does not wait for
        // the lookup to fill sheng and shi.
        StartCoroutine(bookdataFoo());
    }



    private string datamp4 = "no";
    /// <summary>
    /// Set to 1 here and again in Start; is10Foo compares it with is10 and increments it after
    /// every run.
    /// </summary>
    public int is100 = 1;

	private string currname = "";
    private string acurrname = "";





    /// <summary>
    /// Waits ten seconds, then acts only if is1 is still true and is10 equals is100 at that moment.
    /// is100 is incremented afterwards whether or not the run acted. Example: with is100 at 1, a
    /// run that finishes while is10 is 1 and is1 is true sets is10ob's active state and leaves
    /// is100 at 2, so the next run needs is10 to be 2.
    /// </summary>
    IEnumerator is10Foo() {
        yield return new WaitForSeconds(10);
        if (is1 && is10 == is100) {
            // A true flag on Mo.Instance hides is10ob and a false one shows it; the flag is read
            // only when the wait ends.
            if (Mo.Instance.tongyiNoTishi) {
                is10ob.SetActive(false);
            }
            else {
                is10ob.SetActive(true);
            }
        }
        // Every finished run is counted, including those that did nothing, so is100 moves past the
        // is10 value that a pending run might have been waiting to match.
        is100++;
    }
}
