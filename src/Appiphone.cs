/*
 * Drives a phone registration panel. The user enters a phone number, requests a verification code,
 * picks a year and a month from two pop-up grids, and submits. yanzhengFoo posts the number and
 * starts a 60-second countdown, which Update advances while the send button stays hidden. okFoo
 * checks the fields and posts number, code and date through haomaFoo. An accepted reply stores the
 * number in PlayerPrefs and chains to nameWWW and nameFoo, which post the date, hand off to other
 * components and close the panel, with a stats post started on Mo.Instance 15 seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class Appiphone : MonoBehaviour
{

    public RectTransform yanzhengmatxt;
    public Text yanzhengmadjs;
    public Text nn1;
    public Text nn2;
    public Text nn3;
    public Text nn4;
    public Text nn5;
    public Text nn6;
    public Text nn7;
    public Text nn8;
    public Text nn9;
    public Text nn10;
    public Text nn11;
    public Text nn12;
    public Text nn13;
    public Text nn14;
    public Text nn15;
    public Text nn16;
    /// <summary>
    /// Year read from the local clock in Start; the sixteen year labels count down from it.
    /// </summary>
    private int currnian;
    public Text txtnian;
    public Text txtyue;
    public GameObject tishiriqi;
    public GameObject tishittt;
    public GameObject xuannian;
    public GameObject xuanyue;
    public GameObject zzz;
    public GameObject tishi;
    public InputField iphonehaoma;
    public InputField iphoneyanzheng;
    public GameObject yangzhengbtn;
    /// <summary>
    /// True while the resend countdown runs; set by yanzhengFoo and cleared by Update when the
    /// count reaches zero.
    /// </summary>
    private bool isyanzheng = false;
    /// <summary>
    /// Seconds built up toward the next countdown tick; it is reset to 0 on each tick, so any
    /// overshoot past one second is dropped.
    /// </summary>
    private float temptime = 0;
    /// <summary>
    /// Seconds left in the countdown; reset to 60 both when a code is requested and when the
    /// countdown ends.
    /// </summary>
    private int numyanzheng = 60;
    public RectTransform bg1;
    public RectTransform bg2;
    public RectTransform yangzhengmabg;
    public RectTransform yangzhengma;
    public RectTransform bg4;
    public RectTransform bg5;
    public RectTransform bg6;
    public RectTransform save;
    public RectTransform nianbtn;
    public RectTransform yuebtn;
    public RectTransform baoshi;
    public RectTransform xnian;
    public RectTransform xnianb1;
    public RectTransform xnianb2;
    public RectTransform xnianb3;
    public RectTransform xnianb4;
    public RectTransform xnianb5;
    public RectTransform xnianb6;
    public RectTransform xnianb7;
    public RectTransform xnianb8;
    public RectTransform xnianb9;
    public RectTransform xnianb10;
    public RectTransform xnianb11;
    public RectTransform xnianb12;
    public RectTransform xnianb13;
    public RectTransform xnianb14;
    public RectTransform xnianb15;
    public RectTransform xnianb16;
    public RectTransform xyue;
    public RectTransform xyueb1;
    public RectTransform xyueb2;
    public RectTransform xyueb3;
    public RectTransform xyueb4;
    public RectTransform xyueb5;
    public RectTransform xyueb6;
    public RectTransform xyueb7;
    public RectTransform xyueb8;
    public RectTransform xyueb9;
    public RectTransform xyueb10;
    public RectTransform xyueb11;
    public RectTransform xyueb12;

  




    /// <summary>
    /// Scale factors for the 1920x1080 reference used by the pop-up grids: dc scales the long
    /// screen side and xc the short side, both set in Start.
    /// </summary>
    private float dc = 0.0f;
    private float xc = 0.0f;
    private float bwww = 0.0f;
    private float bhhh = 0.0f;
    /// <summary>
    /// Long and short screen side in pixels, whatever the orientation.
    /// </summary>
    float chang = 0.0f;
    float duan = 0.0f;
    /// <summary>
    /// The same factors and sides for the 1280x720 reference used by the form fields.
    /// </summary>
    float dc7 = 0.0f;
    float xc7 = 0.0f;
    float bwww7 = 0.0f;
    float bhhh7 = 0.0f;
    float chang7 = 0.0f;
    float duan7 = 0.0f;

    //选择年
    public void nianFoo1(){
        // Each year handler copies the label of its grid cell into txtnian and closes the year
        // grid; nn1 holds the current year and nn16 the year fifteen before it, as filled in
        // Start.
        txtnian.text = nn1.text;
        xuannian.SetActive(false);
    }
    public void nianFoo2(){
        txtnian.text = nn2.text;
        xuannian.SetActive(false);
    }
    public void nianFoo3(){
        txtnian.text = nn3.text;
        xuannian.SetActive(false);
    }
    public void nianFoo4(){
        txtnian.text = nn4.text;
        xuannian.SetActive(false);
    }
    public void nianFoo5(){
        txtnian.text = nn5.text;
        xuannian.SetActive(false);
    }
    public void nianFoo6(){
        txtnian.text = nn6.text;
        xuannian.SetActive(false);
    }
    public void nianFoo7(){
        txtnian.text = nn7.text;
        xuannian.SetActive(false);
    }
    public void nianFoo8(){
        txtnian.text = nn8.text;
        xuannian.SetActive(false);
    }
    public void nianFoo9(){
        txtnian.text = nn9.text;
        xuannian.SetActive(false);
    }
    public void nianFoo10(){
        txtnian.text = nn10.text;
        xuannian.SetActive(false);
    }
    public void nianFoo11(){
        txtnian.text = nn11.text;
        xuannian.SetActive(false);
    }
    public void nianFoo12(){
        txtnian.text = nn12.text;
        xuannian.SetActive(false);
    }
    public void nianFoo13(){
        txtnian.text = nn13.text;
        xuannian.SetActive(false);
    }
    public void nianFoo14(){
        txtnian.text = nn14.text;
        xuannian.SetActive(false);
    }
    public void nianFoo15(){
        txtnian.text = nn15.text;
        xuannian.SetActive(false);
    }
    public void nianFoo16(){
        txtnian.text = nn16.text;
        xuannian.SetActive(false);
    }

    //选择月
    public void yueFoo1(){
        // Each month handler writes a fixed label for its month into txtyue and closes the month
        // grid; okFoo refuses to submit while txtyue is empty.
        txtyue.text = "1月";
        xuanyue.SetActive(false);
    }
    public void yueFoo2(){
        txtyue.text = "2月";
        xuanyue.SetActive(false);
    }
    public void yueFoo3(){
        txtyue.text = "3月";
        xuanyue.SetActive(false);
    }
    public void yueFoo4(){
        txtyue.text = "4月";
        xuanyue.SetActive(false);
    }
    public void yueFoo5(){
        txtyue.text = "5月";
        xuanyue.SetActive(false);
    }
    public void yueFoo6(){
        txtyue.text = "6月";
        xuanyue.SetActive(false);
    }
    public void yueFoo7(){
        txtyue.text = "7月";
        xuanyue.SetActive(false);
    }
    public void yueFoo8(){
        txtyue.text = "8月";
        xuanyue.SetActive(false);
    }
    public void yueFoo9(){
        txtyue.text = "9月";
        xuanyue.SetActive(false);
    }
    public void yueFoo10(){
        txtyue.text = "10月";
        xuanyue.SetActive(false);
    }
    public void yueFoo11(){
        txtyue.text = "11月";
        xuanyue.SetActive(false);
    }
    public void yueFoo12(){
        txtyue.text = "12月";
        xuanyue.SetActive(false);
    }

    /// <summary>
    /// Opens the year grid, which stays up until one of the year handlers closes it.
    /// </summary>
    public void openxuannianFoo(){
        xuannian.SetActive(true);
    }

    public void openxuanyueFoo(){
        xuanyue.SetActive(true);
    }



    
    /// <summary>
    /// Does nothing when the phone field is empty. Otherwise the button is hidden and the countdown
    /// starts before the post is sent, so a failed request still locks the button for the full 60
    /// seconds.
    /// </summary>
    public void yanzhengFoo()
    {
		string iphone = iphonehaoma.text;
        if (iphone != string.Empty) {
			isyanzheng = true;
			yangzhengbtn.SetActive (false);
			numyanzheng = 60;
			// Shows the starting count at once; Update rewrites this label on each later tick.
			yanzhengmadjs.text = "发送验证码(" + numyanzheng.ToString() + ")";
			StartCoroutine (yangzhengWWW (iphone));
		}
    }

    /// <summary>
    /// Posts the phone number as the field phone. A successful reply is not read, while a failed
    /// request calls Mo.Instance.neterrorFoot.
    /// </summary>
    IEnumerator yangzhengWWW(string haoma)
    {
        WWWForm form = new WWWForm();
        form.AddField("phone", haoma);

        WWW www = new WWW(Config.url116 + "appx/indexxx.php", form);
        yield return www;
        if (www.isDone && www.error == null)
        {
          
        }
        else
        { Mo.Instance.neterrorFoot(); }
    }





	/// <summary>
	/// Opens a page under Config.url116 in the external browser through Application.OpenURL.
	/// </summary>
	public void tongyitiaokuanFoo(){

		Application.OpenURL (Config.url116 + "appx/appyinsi.html");

	}

    /// <summary>
    /// Shows the tishittt prompt and calls vFoo on its tishi component.
    /// </summary>
    public void tishitttFoo()
    {
        tishittt.SetActive(true);
        tishittt.GetComponent<tishi>().vFoo();
    }





    /// <summary>
    /// Shows tishiriqi instead of submitting when the year or month label is empty or when the
    /// phone or code field is empty. The checks run in order and stop at the first failure.
    /// </summary>
    public void okFoo() { 
        string iphone = iphonehaoma.text;
        string yanzheng = iphoneyanzheng.text;
     
        string txtname = "已去除";

        string babynian = txtnian.text;
        string babyyue = txtyue.text;
        string babydate = txtnian.text+txtyue.text;
     



        if (txtname == null || txtname == string.Empty)
        {
            tishiriqi.SetActive(true);
            tishiriqi.GetComponent<tishi>().vFoo();
            return;
        }
        if (babynian == null || babynian == string.Empty)
        {
            tishiriqi.SetActive(true);
            tishiriqi.GetComponent<tishi>().vFoo();
            return;
        }
        if (babyyue == null || babyyue == string.Empty)
        {
            tishiriqi.SetActive(true);
            tishiriqi.GetComponent<tishi>().vFoo();
            return;
        }
        // Today's local date as yyyy-MM-dd, sent as atime.
        string atime = System.DateTime.Now.ToString("yyyy-MM-dd");

        if (iphone != string.Empty && yanzheng != string.Empty)
        {
            // zzz stays active for the whole submit chain. haomaFoo hides it on refusal or error,
            // and nameFoo hides it at the end of an accepted submit.
            zzz.SetActive(true);
            StartCoroutine(haomaFoo(iphone,yanzheng,atime));
        }
        else {
            tishiriqi.SetActive(true);
            tishiriqi.GetComponent<tishi>().vFoo();
        } 
    }

     /// <summary>
     /// Posts phone, code and date. Only a reply that passes the check below counts as accepted,
     /// and the panel then stays busy while nameWWW runs. A refused reply or a network error hides
     /// zzz and shows tishi; a network error calls Mo.Instance.neterrorFoot first.
     /// </summary>
     IEnumerator haomaFoo(string haoma,string yanzheng,string atime) {
         WWWForm form = new WWWForm();
         form.AddField("phone", haoma);
         form.AddField("acode", yanzheng);
         form.AddField("atime", atime);

         WWW www = new WWW(Config.url116 + "appx/apptijiao1.php", form);
         yield return www;
         if (www.isDone && www.error == null)
         {   
             Debug.Log(www.text);
             string tempstr = www.text;
             // The reply is split on the letter 'o' and the second piece must be exactly "k", so a
             // body of "ok" passes. A body with no 'o' has no second piece and is refused.
             string[] s1 = tempstr.Split('o');
             string str = s1.Length > 1 ? s1[1] : string.Empty;
           
             if (str.Equals("k"))
             {
                 // The number is stored under two keys. nameWWW reads it back from the iphone key,
                 // so these writes must come before that call.
                 PlayerPrefs.SetString("iphone", haoma);
                 PlayerPrefs.SetString("phonenum", haoma);
                 nameWWW();
             }
             else
             {
                 zzz.SetActive(false);
                 tishi.SetActive(true);
                 tishi.GetComponent<tishi>().vFoo();
             }
         }
         else
         {
             Mo.Instance.neterrorFoot();
             zzz.SetActive(false);
             tishi.SetActive(true);
             tishi.GetComponent<tishi>().vFoo();
         }
     }

    /// <summary>
    /// Stores the name and the date label in PlayerPrefs before posting them, so they are saved
    /// even if the post fails. The date is the year label followed by the month label, the same
    /// text okFoo checked.
    /// </summary>
    public void nameWWW()
    {
		
		string txtname = "已去除";
        string babydate = txtnian.text + txtyue.text;
        // Reads the number haomaFoo has just stored; if the key is unset, PlayerPrefs returns an
        // empty string.
        string iphone = PlayerPrefs.GetString("iphone");


        PlayerPrefs.SetString("babyname", txtname);
        PlayerPrefs.SetString("babydate", babydate);
   



        StartCoroutine(nameFoo(iphone, txtname,babydate));
    }

    /// <summary>
    /// Posts phone, name and date, then carries on the same way whether the request succeeded or
    /// not. It sends the phone number through the erweima component, schedules the stats post,
    /// opens a form or an ad, and closes the panel.
    /// </summary>
    IEnumerator nameFoo(string haoma, string name,string time)
    {
        WWWForm form = new WWWForm();
        form.AddField("phone", haoma);
        form.AddField("aname", name);
		form.AddField("adata", time);


        WWW www = new WWW(Config.url116 + "appx/apptijiao2.php", form);
        yield return www;



		CamFoo.Instance.androide.GetComponent<erweima>().sendPhoneNum();

		// Run on Mo, so the stats report still runs 15 seconds later after the panel is hidden
		// (a hidden object's coroutines stop).
		Mo.Instance.StartCoroutine(yopentimesFoo(haoma,name,time));


        if (www.isDone && www.error == null)
        {

        }


        // Config.isform takes priority; the ad opens only when there is no form and Config.isad is
        // set.
        if (Config.isform)
        {
            Mo.Instance.formNumFoo(Config.url39s);
        }
        else
        {
            if (Config.isad)
                Mo.Instance.adFoo(Config.adurl);
        }

         

        // Runs last, after the form or ad call, so zzz stays up until every hand-off above has
        // been started.
        zzz.SetActive(false);
        Mo.Instance.iphone.SetActive(false);
 


    }

	/// <summary>
	/// Waits 15 seconds, then also starts the stats post on Mo.Instance, so it does not depend on
	/// this object staying active.
	/// </summary>
	IEnumerator yopentimesFoo(string haoma, string name,string time)
	{

		yield return new WaitForSeconds(15);

		Mo.Instance.StartCoroutine(opentimesFoo(haoma,name,time));


	}

	/// <summary>
	/// Posts the phone, the uuid, sheng and shi values stored earlier in PlayerPrefs (empty strings
	/// when unset), the date label, a fixed system name and the current local time. The reply is
	/// ignored.
	/// </summary>
	IEnumerator opentimesFoo(string haoma, string name,string time)
	{





		string uuid = PlayerPrefs.GetString("uuid");
		string sheng = PlayerPrefs.GetString("sheng");
		string shi = PlayerPrefs.GetString("shi");
		// Unlike the date-only atime sent by okFoo, otime includes the time of day down to
		// seconds.
		string otime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

		WWWForm form = new WWWForm();
		form.AddField("phone", haoma);
		form.AddField("uuid", uuid);
		form.AddField("udata", time);
		form.AddField("sheng", sheng);
		form.AddField("shi", shi);
		form.AddField("sys", "android");
		form.AddField("otime", otime);



		WWW www = new WWW(Config.url116 + "tongjiinpuuidopen.php", form);
		yield return www;
		if (www.isDone && www.error == null)
		{
		 

		}



	}




     




    // Use this for initialization
    void Start()
    {
        // Chooses long and short sides by comparing height with width, so the layout comes out the
        // same in portrait and landscape: dc and dc7 scale the long side, xc and xc7 the short
        // side.
        if (Screen.height > Screen.width)
        {
            dc = Screen.height / 1920f;
            xc = Screen.width / 1080f;
            bwww = dc * Screen.height / 2;
            bhhh = xc * Screen.width / 2;


            chang = Screen.height;
            duan = Screen.width;


            dc7 = Screen.height / 1280f;
            xc7 = Screen.width / 720f;
            bwww7 = dc7 * Screen.height / 2;
            bhhh7 = xc7 * Screen.width / 2;


            chang7 = Screen.height;
            duan7 = Screen.width;
        }
        else {
            dc = Screen.width / 1920f;
            xc = Screen.height / 1080f;
            bwww = dc * Screen.width / 2;
            bhhh = xc * Screen.height / 2;


            chang = Screen.width;
            duan = Screen.height;


            dc7 = Screen.width / 1280f;
            xc7 = Screen.height / 720f;
            bwww7 = dc7 * Screen.width / 2;
            bhhh7 = xc7 * Screen.height / 2;

            chang7 = Screen.width;
            duan7 = Screen.height;
        }







        // Form fields use the 1280x720 factors. Horizontal centres sit at 72% of the long side,
        // and vertical offsets are subtracted from the short side, so they measure down from the
        // top edge. On a 1280x720 landscape screen dc7 = xc7 = 1, so bg1 is 427x53 centred at
        // (921.6, 720 - 26.5 - 219 = 474.5).
        bg1.sizeDelta = new Vector2(427*dc7, 53 * dc7);
        bg1.position = new Vector3(chang7 * 0.72f, duan7 - 26.5f * xc7 - 219*xc7, 0);
   

        bg2.sizeDelta = new Vector2(230 * dc7, 53 * dc7);
        // Left-aligns bg2 with bg1 by shifting left by half of bg1's width and back right by half
        // of its own. At scale 1 the centre is 921.6 - 213.5 + 115 = 823.1, so its left edge is
        // 708.1, the same as bg1's.
        bg2.position = new Vector3(chang7 * 0.72f - 427 * dc7 / 2+230 * dc7 / 2, duan7 - 53 * xc7 / 2 - 287 * xc7, 0);
     



        yangzhengmabg.sizeDelta = new Vector2(187 * dc7, 53 * dc7);
        // The three code-button layers share one rect, right-aligned with bg1 on bg2's row. At
        // scale 1 the centre is 921.6 + 213.5 - 93.5 = 1041.6.
        yangzhengmabg.position = new Vector3(chang7 * 0.72f + 427 * dc7 / 2 - 187 * dc7 / 2, duan7 - 53 * xc7 / 2 - 287 * xc7, 0);
     


        yangzhengma.sizeDelta = new Vector2(187 * dc7, 53 * dc7);
        yangzhengma.position = new Vector3(chang7 * 0.72f + 427 * dc7 / 2 - 187 * dc7 / 2, duan7 - 53 * xc7 / 2 - 287 * xc7, 0);
       


        yanzhengmatxt.sizeDelta = new Vector2(187 * dc7, 53 * dc7);
        yanzhengmatxt.position = new Vector3(chang7 * 0.72f + 427 * dc7 / 2 - 187 * dc7 / 2, duan7 - 53 * xc7 / 2 - 287 * xc7, 0);


        bg4.sizeDelta = new Vector2(100 * dc7, 40 * dc7);
        bg4.position = new Vector3(chang7 * 0.72f, duan7 - 40 * xc7 / 2 - 370 * xc7, 0);
      

        bg5.sizeDelta = new Vector2(50 * dc7, 50 * dc7);
        // bg5 and bg6 are left- and right-aligned within a 260-unit row centred on the same
        // column.
        bg5.position = new Vector3(chang7 * 0.72f - 260 * dc7 / 2 + 50 * dc7 / 2, duan7 - 50 * xc7 / 2 - 494 * xc7, 0);
     

        bg6.sizeDelta = new Vector2(210 * dc7, 50 * dc7);
        bg6.position = new Vector3(chang7 * 0.72f + 260 * dc7 / 2 - 210 * dc7 / 2, duan7 - 50 * xc7 / 2 - 494 * xc7, 0);
      

        save.sizeDelta = new Vector2(253 * dc7, 70 * dc7);
        save.position = new Vector3(chang7 * 0.72f, duan7 - 70 * xc7 / 2 - 576 * xc7, 0);
      



        nianbtn.sizeDelta = new Vector2(167 * dc7, 53 * dc7);
        // The year and month buttons sit 90 units either side of the column centre, 180 apart
        // centre to centre, on one row.
        nianbtn.position = new Vector3(chang7 * 0.72f - 180 * dc7 / 2, duan7 - 53 * xc7 / 2 - 413 * xc7, 0);
        yuebtn.sizeDelta = new Vector2(167 * dc7, 53 * dc7);
        yuebtn.position = new Vector3(chang7 * 0.72f + 180 * dc7 / 2, duan7 - 53 * xc7 / 2 - 413 * xc7, 0);




        // The pop-up grids use the 1920x1080 factors and are centred on the screen. Cells sit in 4
        // columns at -230, -78, +78 and +230 long-side units from the centre. The year grid has 4
        // rows at +123, +42, -42 and -123 short-side units, giving 16 cells for nn1 to nn16.
        xnian.sizeDelta = new Vector2(1080 * dc, 1080 * dc);
        xnian.position = new Vector3(chang / 2, duan / 2, 0);
      
        xnianb1.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb1.position = new Vector3(chang / 2 - 230 * dc, duan / 2 + 123 * xc, 0);
        xnianb2.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb2.position = new Vector3(chang / 2 - 78 * dc, duan / 2 + 123 * xc, 0);
        xnianb3.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb3.position = new Vector3(chang / 2 + 78 * dc, duan / 2 + 123 * xc, 0);
        xnianb4.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb4.position = new Vector3(chang / 2 + 230 * dc, duan / 2 + 123 * xc, 0);

        xnianb5.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb5.position = new Vector3(chang / 2 - 230 * dc, duan / 2 + 42 * xc, 0);
        xnianb6.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb6.position = new Vector3(chang / 2 - 78 * dc, duan / 2 + 42 * xc, 0);
        xnianb7.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb7.position = new Vector3(chang / 2 + 78 * dc, duan / 2 + 42 * xc, 0);
        xnianb8.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb8.position = new Vector3(chang / 2 + 230 * dc, duan / 2 + 42 * xc, 0);

        xnianb9.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb9.position = new Vector3(chang / 2 - 230 * dc, duan / 2 - 42 * xc, 0);
        xnianb10.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb10.position = new Vector3(chang / 2 - 78 * dc, duan / 2 - 42 * xc, 0);
        xnianb11.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb11.position = new Vector3(chang / 2 + 78 * dc, duan / 2 - 42 * xc, 0);
        xnianb12.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb12.position = new Vector3(chang / 2 + 230 * dc, duan / 2 - 42 * xc, 0);

        xnianb13.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb13.position = new Vector3(chang / 2 - 230 * dc, duan / 2 - 123 * xc, 0);
        xnianb14.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb14.position = new Vector3(chang / 2 - 78 * dc, duan / 2 - 123 * xc, 0);
        xnianb15.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb15.position = new Vector3(chang / 2 + 78 * dc, duan / 2 - 123 * xc, 0);
        xnianb16.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xnianb16.position = new Vector3(chang / 2 + 230 * dc, duan / 2 - 123 * xc, 0);



        // The month grid uses 3 rows at +82, 0 and -82 for its 12 cells.
        xyue.sizeDelta = new Vector2(1080 * dc, 1080 * dc);
        xyue.position = new Vector3(chang / 2, duan / 2, 0);

        xyueb1.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb1.position = new Vector3(chang / 2 - 230 * dc, duan / 2 + 82 * xc, 0);
        xyueb2.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb2.position = new Vector3(chang / 2 - 78 * dc, duan / 2 + 82 * xc, 0);
        xyueb3.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb3.position = new Vector3(chang / 2 + 78 * dc, duan / 2 + 82 * xc, 0);
        xyueb4.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb4.position = new Vector3(chang / 2 + 230 * dc, duan / 2 + 82 * xc, 0);

        xyueb5.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb5.position = new Vector3(chang / 2 - 230 * dc, duan / 2 + 0 * xc, 0);
        xyueb6.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb6.position = new Vector3(chang / 2 - 78 * dc, duan / 2 + 0 * xc, 0);
        xyueb7.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb7.position = new Vector3(chang / 2 + 78 * dc, duan / 2 + 0 * xc, 0);
        xyueb8.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb8.position = new Vector3(chang / 2 + 230 * dc, duan / 2 + 0 * xc, 0);

        xyueb9.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb9.position = new Vector3(chang / 2 - 230 * dc, duan / 2 - 82 * xc, 0);
        xyueb10.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb10.position = new Vector3(chang / 2 - 78 * dc, duan / 2 - 82 * xc, 0);
        xyueb11.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb11.position = new Vector3(chang / 2 + 78 * dc, duan / 2 - 82 * xc, 0);
        xyueb12.sizeDelta = new Vector2(140 * dc, 72 * dc);
        xyueb12.position = new Vector3(chang / 2 + 230 * dc, duan / 2 - 82 * xc, 0);

   




        // Starts with zzz hidden, so the form can be used until a submit begins.
        zzz.SetActive(false);


        yanzhengmadjs.text = "发送验证码";


        // Takes the year from the local clock by formatting with ':' separators and splitting;
        // element 0 is the year.
        string[] yymmdd = System.DateTime.Now.ToString("yyyy:MM:dd").Split(':');
        currnian = int.Parse(yymmdd[0]);
        // Labels run newest first, from the current year down to fifteen years earlier, each with
        // the same suffix.
        nn1.text = currnian.ToString() + "年";
        nn2.text = (currnian - 1).ToString() + "年";
        nn3.text = (currnian - 2).ToString() + "年";
        nn4.text = (currnian - 3).ToString() + "年";
        nn5.text = (currnian - 4).ToString() + "年";
        nn6.text = (currnian - 5).ToString() + "年";
        nn7.text = (currnian - 6).ToString() + "年";
        nn8.text = (currnian - 7).ToString() + "年";
        nn9.text = (currnian - 8).ToString() + "年";
        nn10.text = (currnian - 9).ToString() + "年";
        nn11.text = (currnian - 10).ToString() + "年";
        nn12.text = (currnian - 11).ToString() + "年";
        nn13.text = (currnian - 12).ToString() + "年";
        nn14.text = (currnian - 13).ToString() + "年";
        nn15.text = (currnian - 14).ToString() + "年";
        nn16.text = (currnian - 15).ToString() + "年";



    }

    // Update is called once per frame
    void Update()
    {

        // Counts real seconds: the count drops by one each time at least one second has built up.
        // From 60, the 60th tick reaches 0, which ends the countdown, restores the plain label and
        // shows the send button again.
        if (isyanzheng)
        {
            temptime += Time.deltaTime;
            if (temptime >= 1)
            {
                
                temptime = 0;
                numyanzheng--;
                yanzhengmadjs.text = "发送验证码(" + numyanzheng.ToString() + ")";
                if (numyanzheng < 1)
                {
                    isyanzheng = false;
                    numyanzheng = 60;
                    yanzhengmadjs.text = "发送验证码";
                    yangzhengbtn.SetActive(true);

                }


            }

        }

    }
}
