/*
 * Keeps app-wide settings and runtime flags as public static fields, so any script reads and
 * writes them without a Config instance, and their values last across scene loads for the life of
 * the app.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Config : MonoBehaviour {

    public static int setservertime = 180;
    /// <summary>
    /// Each host address and base URL is its own field; nothing in this class picks between them.
    /// </summary>
    public static string ip116= "203.0.113.10";
    public static string ip114= "203.0.113.11";
    public static string ip39 = "203.0.113.12";
    public static string ip39s= "203.0.113.13";


    public static string s39s = "http://app-a.example/";
    public static string s116 = "http://class-a.example/";
    public static string s114 = "http://class-b.example/";
    public static string s39114 = "http://203.0.113.12/vr/";
    public static string s39116 = "http://203.0.113.12/tongji/";
    public static string s3939s = "http://203.0.113.12/tongji/";
    public static string url116 = "http://class-a.example/";
    public static string url114 = "http://class-b.example/";
    public static string url39 = "http://203.0.113.12/";
    public static string url39s = "http://app-a.example/";

    public static int nettime= 50;
    public static bool isad;
    public static string adurl = string.Empty;
    public static bool isform;
    public static string formurl = string.Empty;
    //举例 gap： classId:班级ID（必填）       referId:推荐人ID（必填）      课程scheduleId：不用填写写任何东西 另外两个参数格式正确就可以
    public static string gotopath = "/pages/index/index?classId=10416&referId=0&shareFlag=signUp";
    public static string uuid = "zhi";
    public static string phonenum = "zhi@zhi";
    /// <summary>
    /// Several string fields start as the literal text "no" rather than null or empty.
    /// </summary>
    public static string gamename = "no";
    public static bool gameboo;
    public static float gamexx;
    /// <summary>
    /// gameyy starts at 1, while gamexx keeps the float default of 0.
    /// </summary>
    public static float gameyy = 1f;
    public static string hanziname = "no";
    public static bool hanziboo;
    public static string myphoto = string.Empty;
    public static bool isgengxin;
    public static bool soundt;
    /// <summary>
    /// Two integer levels, 100 and 50; this class enforces no range on them.
    /// </summary>
    public static int soundnumda = 100;
    public static int soundnumxiao=50;

    public static bool lizi1;
    public static bool lizi2;
    public static bool lizi3;
    public static bool lizi4;
    public static bool ispintu;
    public static bool ishudong;
    /// <summary>
    /// Both arrays stay null until other code assigns them, so indexing them before then throws.
    /// </summary>
    public static string[] pintuarr;
    public static string[] hudongarr;
    public static string pinturesult="no";
    public static string hudongresult = "no";
    public static string tuojiname = "no";
    public static string pintunamepintu = "no";
    public static string strpintu = string.Empty;
    public static string strhudong = string.Empty;
    public static bool hongboxboo;
    public static float daojishi;
    public static bool downing;
    public static bool tutuleok;
    public static bool tuseok;
    public static bool boo;
    /// <summary>
    /// Unassigned fields take their type defaults: Vector3.zero here, false for bools, 0 for
    /// numbers.
    /// </summary>
    public static Vector3 v3;

    /// <summary>
    /// boosound, zhong and firststartboo are the only bool fields that start as true.
    /// </summary>
    public static bool boosound = true;

    public static bool isworld;
    public static bool zhong = true;
    public static string bookpath = "shanghaixianjianbook0001";
    public static string currentbook = "no";
    public static bool firststartboo = true;
    /// <summary>
    /// Start and Update are empty, so attaching this component adds no behaviour; the static fields
    /// work without it.
    /// </summary>
    void Start () {
    }
    public static string apkurl = string.Empty;
    public static string tuseupname = "no";
    // Update is called once per frame
    void Update () {
		
	}
}
