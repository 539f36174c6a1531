/*
 * Drives a music player panel: it plays one of up to twenty assigned audio clips through the
 * AudioSource on this GameObject, keeps a play and a pause button in step with playback, and shows
 * elapsed and total time. Start plays the first clip, then resizes and moves the panel's UI rects
 * from design values scaled to the screen, then shows only as many track entries as allmicnum asks
 * for. The per-track playFooN handlers, cplayFoo and panseFoo go through small AudioSource
 * wrappers and then set the two buttons so that one is active and the other hidden. Update
 * refreshes the time labels each frame while audio plays and shows the play button again near the
 * clip's end.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Every AudioSource access goes through GetComponent at the moment of use, so an AudioSource
/// component has to be on this same GameObject; none is cached or added by this class.
/// </summary>
public class musicc : MonoBehaviour
{
	public RectTransform obj;
	/// <summary>
	/// closet and objt1 to objt20 are the rects Start sizes and moves; objtN pairs by number with
	/// the track GameObject objN, the clip micN and the design values objtN_x, objtN_y, objtN_w and
	/// objtN_h.
	/// </summary>
	public RectTransform	closet;
	public RectTransform	objt1;
	public RectTransform	objt2;
	public RectTransform	objt3;
	public RectTransform	objt4;
	public RectTransform	objt5;
	public RectTransform	objt6;
	public RectTransform	objt7;
	public RectTransform	objt8;
	public RectTransform	objt9;
	public RectTransform	objt10;
	public RectTransform	objt11;
	public RectTransform	objt12;
	public RectTransform	objt13;
	public RectTransform	objt14;
	public RectTransform	objt15;
	public RectTransform	objt16;
	public RectTransform	objt17;
	public RectTransform	objt18;
	public RectTransform	objt19;
	public RectTransform	objt20;
	/// <summary>
	/// Rects for the elapsed-time label, the total-time label and the two buttons; any of them left
	/// unassigned is skipped during layout rather than causing an error.
	/// </summary>
	public RectTransform	currtxtt;
	public RectTransform	alltxtt;
	public RectTransform	play_btnt;
	public RectTransform	pause_btnt;
	/// <summary>
	/// Design-space layout values, one group of x, y, width and height per rect. Start multiplies
	/// width, height and x by dc and y by xc, so these numbers are in units of a 1920 by 1080
	/// reference measured along the long and short screen sides.
	/// </summary>
	public float currtxtt_x;
	public float currtxtt_y;
	public float currtxtt_w;
	public float currtxtt_h;
	
	public float alltxtt_x;
	public float alltxtt_y;
	public float alltxtt_w;
	public float alltxtt_h;
	
	public float play_btnt_x;
	public float play_btnt_y;
	public float play_btnt_w;
	public float play_btnt_h;
	
	public float pause_btnt_x;
	public float pause_btnt_y;
	public float pause_btnt_w;
	public float pause_btnt_h;
	
	public float closet_x;
	public float closet_y;
	public float closet_w;
	public float closet_h;

	/// <summary>
	/// The objt1 to objt20 groups follow the same scheme, but a group is applied only when the
	/// matching objN GameObject is assigned.
	/// </summary>
	public float objt1_x;
	public float objt1_y;
	public float objt1_w;
	public float objt1_h;
	
	public float objt2_x;
	public float objt2_y;
	public float objt2_w;
	public float objt2_h;
	
	public float objt3_x;
	public float objt3_y;
	public float objt3_w;
	public float objt3_h;
	
	public float objt4_x;
	public float objt4_y;
	public float objt4_w;
	public float objt4_h;
	
	public float objt5_x;
	public float objt5_y;
	public float objt5_w;
	public float objt5_h;
	
	public float objt6_x;
	public float objt6_y;
	public float objt6_w;
	public float objt6_h;
	
	public float objt7_x;
	public float objt7_y;
	public float objt7_w;
	public float objt7_h;
	
	public float objt8_x;
	public float objt8_y;
	public float objt8_w;
	public float objt8_h;
	
	public float objt9_x;
	public float objt9_y;
	public float objt9_w;
	public float objt9_h;
	
	public float objt10_x;
	public float objt10_y;
	public float objt10_w;
	public float objt10_h;

	public float objt11_x;
	public float objt11_y;
	public float objt11_w;
	public float objt11_h;
	
	public float objt12_x;
	public float objt12_y;
	public float objt12_w;
	public float objt12_h;
	
	public float objt13_x;
	public float objt13_y;
	public float objt13_w;
	public float objt13_h;
	
	public float objt14_x;
	public float objt14_y;
	public float objt14_w;
	public float objt14_h;
	public float objt15_x;
	public float objt15_y;
	public float objt15_w;
	public float objt15_h;
	
	public float objt16_x;
	public float objt16_y;
	public float objt16_w;
	public float objt16_h;
	
	public float objt17_x;
	public float objt17_y;
	public float objt17_w;
	public float objt17_h;
	
	public float objt18_x;
	public float objt18_y;
	public float objt18_w;
	public float objt18_h;
	
	public float objt19_x;
	public float objt19_y;
	public float objt19_w;
	public float objt19_h;
	
	public float objt20_x;
	public float objt20_y;
	public float objt20_w;
	public float objt20_h;
	
	/// <summary>
	/// dc is the long screen side divided by 1920 and xc the short side divided by 1080; both are
	/// set once in Start and must exist before any layout line runs.
	/// </summary>
	private float dc,xc,chang,duan;


	/// <summary>
	/// Labels written by Update in MM:SS form: currtxt gets the playback position, alltxt the
	/// length of the current clip.
	/// </summary>
	public Text currtxt;
	public Text alltxt;
	/// <summary>
	/// How many track entries Start shows: entries 1 to allmicnum become active and the rest
	/// inactive, capped at all twenty; at zero or below no entry is touched and each keeps its
	/// scene state.
	/// </summary>
	public int allmicnum;


	/// <summary>
	/// Track entries; objN lines up with clip micN and with the handler playFooN, which plays that
	/// clip.
	/// </summary>
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;
	public GameObject obj5;
	public GameObject obj6;
	public GameObject obj7;
	public GameObject obj8;
	public GameObject obj9;
	public GameObject obj10;
	public GameObject obj11;
	public GameObject obj12;
	public GameObject obj13;
	public GameObject obj14;
	public GameObject obj15;
	public GameObject obj16;
	public GameObject obj17;
	public GameObject obj18;
	public GameObject obj19;
	public GameObject obj20;
	/// <summary>
	/// Every play, resume, pause and end-of-clip path sets one of these two active and the other
	/// inactive.
	/// </summary>
	public GameObject play_btn;
	public GameObject pause_btn;
	/// <summary>
	/// Clips for the twenty tracks; mic1 is the clip Start plays straight away, whatever allmicnum
	/// is.
	/// </summary>
	public AudioClip mic1;
	public AudioClip mic2;
	public AudioClip mic3;
	public AudioClip mic4;
	public AudioClip mic5;
	public AudioClip mic6;
	public AudioClip mic7;
	public AudioClip mic8;
	public AudioClip mic9;
	public AudioClip mic10;
	public AudioClip mic11;
	public AudioClip mic12;
	public AudioClip mic13;
	public AudioClip mic14;
	public AudioClip mic15;
	public AudioClip mic16;
	public AudioClip mic17;
	public AudioClip mic18;
	public AudioClip mic19;
	public AudioClip mic20;

	/// <summary>
	/// Scratch state for timetostrFoo: minutes, seconds and their padded text, overwritten on each
	/// call; nothing else in the class reads them.
	/// </summary>
	private int fen;
	private int miao;
	private string fenstr=string.Empty;
	private string miaostr=string.Empty;

	/// <summary>
	/// Switches to a clip and starts it from the beginning: Stop, then assign, then Play. Calling
	/// it with the clip that is already playing therefore restarts that clip at time zero.
	/// </summary>
	public void MicplayFoo (AudioClip music)
	{
		 
		GetComponent<AudioSource> ().Stop ();
		GetComponent<AudioSource> ().clip=music;
		GetComponent<AudioSource> ().Play ();
	}
		
	/// <summary>
	/// Starts the AudioSource's current clip without changing which clip is assigned; cplayFoo uses
	/// it to resume after panseFoo.
	/// </summary>
	public void CplayFoo(){
		GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Stops playback but, unlike the button handlers, leaves play_btn and pause_btn as they are.
	/// </summary>
	public void StopFoo(){
		GetComponent<AudioSource> ().Stop ();
	}

	/// <summary>
	/// After a pause isPlaying reads false, so Update stops refreshing the time labels until
	/// playback starts again.
	/// </summary>
	public void PauseFoo(){
		GetComponent<AudioSource> ().Pause ();
	}

	/// <summary>
	/// Calls Mo.Instance.fmusicFoo and then TuokaFoo.Instance.ReplayFoo, in that order; neither the
	/// AudioSource nor the two buttons are touched here.
	/// </summary>
	public void closeFoo(){
		Mo.Instance.fmusicFoo ();
		TuokaFoo.Instance.ReplayFoo ();
	}

	/// <summary>
	/// playFoo1 to playFoo20 are identical apart from the clip: each restarts playback with its own
	/// micN through MicplayFoo, then hides play and shows pause.
	/// </summary>
	public void playFoo1(){
		MicplayFoo (mic1);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	/// <summary>
	/// An unassigned micN still reaches MicplayFoo as a null clip, and the buttons below switch to
	/// the playing state all the same.
	/// </summary>
	public void playFoo2(){

		MicplayFoo (mic2);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo3(){

		MicplayFoo (mic3);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo4(){

		MicplayFoo (mic4);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo5(){

		MicplayFoo (mic5);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo6(){

		MicplayFoo (mic6);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo7(){

		MicplayFoo (mic7);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo8(){

		MicplayFoo (mic8);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo9(){

		MicplayFoo (mic9);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo10(){

		MicplayFoo (mic10);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo11(){
		MicplayFoo (mic11);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo12(){

		MicplayFoo (mic12);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo13(){

		MicplayFoo (mic13);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo14(){

		MicplayFoo (mic14);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo15(){

		MicplayFoo (mic15);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo16(){

		MicplayFoo (mic16);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo17(){

		MicplayFoo (mic17);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo18(){

		MicplayFoo (mic18);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo19(){

		MicplayFoo (mic19);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}
	public void playFoo20(){
		MicplayFoo (mic20);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}

	/// <summary>
	/// Resume handler paired with panseFoo: starts the current clip through CplayFoo and switches
	/// to the pause button.
	/// </summary>
	public void cplayFoo(){

		CplayFoo ();
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
	}

	/// <summary>
	/// Pause handler: once paused, Update skips its body, so the labels keep showing the time at
	/// which playback paused.
	/// </summary>
	public void panseFoo(){

		PauseFoo ();
		play_btn.SetActive (true);
		pause_btn.SetActive (false);
	}

	/// <summary>
	/// Runs once before the first frame. The clip starts first, so the first Update already sees it
	/// playing; the scale factors come next because every layout block below reads dc and xc; track
	/// visibility and the TuokaFoo call follow.
	/// </summary>
	void Start () {
		MicplayFoo (mic1);
		play_btn.SetActive (false);
		pause_btn.SetActive (true);
		// Picks the longer screen side for dc and the shorter for xc. Example: a 1080 by 2340
		// portrait screen gives dc = 2340 / 1920 = 1.21875 and xc = 1080 / 1080 = 1.0. A square
		// screen fails this test and takes the else branch.
		if(Screen.height>Screen.width)
		{
			// Multiplying by 1.0f first forces float division; Screen.height / 1920 on its own is
			// integer division and would give 1 for a 2340 pixel height.
			dc = 1.0f * Screen.height / 1920;
			xc = 1.0f * Screen.width / 1080;
			// chang and duan hold the long and short sides in pixels, the same sides that feed dc
			// and xc.
			chang = 1.0f * Screen.height;
			duan = 1.0f * Screen.width;
		}
		else
		{
			// Width is the long side here, so dc follows width and xc follows height. Example:
			// 1920 by 1080 gives dc = xc = 1, so the design values are used unchanged; 2560 by
			// 1440 gives 1.3333 for both.
			dc = 1.0f * Screen.width / 1920;
			xc = 1.0f * Screen.height / 1080;
			chang = 1.0f * Screen.width;
			duan = 1.0f * Screen.height;
		}

		// Every layout block has this shape: width and height both scale by dc, x by dc, y by xc.
		// Tracing currtxtt_w = 200, currtxtt_x = 540, currtxtt_y = 300 on a 1080 by 2340 screen
		// gives width 243.75 and position (658.125, 300, 0).
		if(currtxtt!=null){
			currtxtt.sizeDelta = new Vector2(currtxtt_w*dc, currtxtt_h*dc);
			// This writes the world-space position, not anchoredPosition, so the rect's anchors
			// play no part in where it lands, and z is always set to 0.
			currtxtt.position = new Vector3(currtxtt_x*dc, currtxtt_y*xc,0);
		}
		if(alltxtt!=null){
			alltxtt.sizeDelta = new Vector2(alltxtt_w*dc, alltxtt_h*dc);
			alltxtt.position = new Vector3(alltxtt_x*dc, alltxtt_y*xc,0);
		}

		if(play_btnt!=null){
			play_btnt.sizeDelta = new Vector2(play_btnt_w*dc, play_btnt_h*dc);
			play_btnt.position = new Vector3(play_btnt_x*dc, play_btnt_y*xc,0);
		}
		if(pause_btnt!=null){
			pause_btnt.sizeDelta = new Vector2(pause_btnt_w*dc, pause_btnt_h*dc);
			pause_btnt.position = new Vector3(pause_btnt_x*dc, pause_btnt_y*xc,0);
		}
		if(closet!=null){
			closet.sizeDelta = new Vector2(closet_w*dc, closet_h*dc);
			closet.position = new Vector3(closet_x*dc, closet_y*xc,0);
		}

		// From here each track rect is laid out only when its GameObject objN is assigned; the
		// test reads objN while the writes go to objtN.
		if(obj1!=null){
			objt1.sizeDelta = new Vector2(objt1_w*dc, objt1_h*dc);
			objt1.position = new Vector3(objt1_x*dc, objt1_y*xc,0);
		}
		if(obj2!=null){
			objt2.sizeDelta = new Vector2(objt2_w*dc, objt2_h*dc);
			objt2.position = new Vector3(objt2_x*dc, objt2_y*xc,0);
		}
		if(obj3!=null){
			objt3.sizeDelta = new Vector2(objt3_w*dc, objt3_h*dc);
			objt3.position = new Vector3(objt3_x*dc, objt3_y*xc,0);
		}
		if(obj4!=null){
			objt4.sizeDelta = new Vector2(objt4_w*dc, objt4_h*dc);
			objt4.position = new Vector3(objt4_x*dc, objt4_y*xc,0);
		}
		if(obj5!=null){
			objt5.sizeDelta = new Vector2(objt5_w*dc, objt5_h*dc);
			objt5.position = new Vector3(objt5_x*dc, objt5_y*xc,0);
		}
		if(obj6!=null){
			objt6.sizeDelta = new Vector2(objt6_w*dc, objt6_h*dc);
			objt6.position = new Vector3(objt6_x*dc, objt6_y*xc,0);
		}
		if(obj7!=null){
			objt7.sizeDelta = new Vector2(objt7_w*dc, objt7_h*dc);
			objt7.position = new Vector3(objt7_x*dc, objt7_y*xc,0);
		}
		if(obj8!=null){
			objt8.sizeDelta = new Vector2(objt8_w*dc, objt8_h*dc);
			objt8.position = new Vector3(objt8_x*dc, objt8_y*xc,0);
		}
		if(obj9!=null){
			objt9.sizeDelta = new Vector2(objt9_w*dc, objt9_h*dc);
			objt9.position = new Vector3(objt9_x*dc, objt9_y*xc,0);
		}
		if(obj10!=null){
			objt10.sizeDelta = new Vector2(objt10_w*dc, objt10_h*dc);
			objt10.position = new Vector3(objt10_x*dc, objt10_y*xc,0);
		}
		if(obj11!=null){
			objt11.sizeDelta = new Vector2(objt11_w*dc, objt11_h*dc);
			objt11.position = new Vector3(objt11_x*dc, objt11_y*xc,0);
		}
		if(obj12!=null){
			objt12.sizeDelta = new Vector2(objt12_w*dc, objt12_h*dc);
			objt12.position = new Vector3(objt12_x*dc, objt12_y*xc,0);
		}
		if(obj13!=null){
			objt13.sizeDelta = new Vector2(objt13_w*dc, objt13_h*dc);
			objt13.position = new Vector3(objt13_x*dc, objt13_y*xc,0);
		}
		if(obj14!=null){
			objt14.sizeDelta = new Vector2(objt14_w*dc, objt14_h*dc);
			objt14.position = new Vector3(objt14_x*dc, objt14_y*xc,0);
		}
		if(obj15!=null){
			objt15.sizeDelta = new Vector2(objt15_w*dc, objt15_h*dc);
			objt15.position = new Vector3(objt15_x*dc, objt15_y*xc,0);
		}
		if(obj16!=null){
			objt16.sizeDelta = new Vector2(objt16_w*dc, objt16_h*dc);
			objt16.position = new Vector3(objt16_x*dc, objt16_y*xc,0);
		}
		if(obj17!=null){
			objt17.sizeDelta = new Vector2(objt17_w*dc, objt17_h*dc);
			objt17.position = new Vector3(objt17_x*dc, objt17_y*xc,0);
		}
		if(obj18!=null){
			objt18.sizeDelta = new Vector2(objt18_w*dc, objt18_h*dc);
			objt18.position = new Vector3(objt18_x*dc, objt18_y*xc,0);
		}
		if(obj19!=null){
			objt19.sizeDelta = new Vector2(objt19_w*dc, objt19_h*dc);
			objt19.position = new Vector3(objt19_x*dc, objt19_y*xc,0);
		}
		if(obj20!=null){
			objt20.sizeDelta = new Vector2(objt20_w*dc, objt20_h*dc);
			objt20.position = new Vector3(objt20_x*dc, objt20_y*xc,0);
		}

		// Thresholds run from high to low and the first one that holds wins: for allmicnum > k,
		// entries 1 to k+1 are activated and the rest deactivated. Example: allmicnum = 5 fails
		// every test down to > 4, so obj1 to obj5 become active and obj6 to obj20 inactive. Any
		// value of 20 or more activates all twenty, and 0 or less matches no branch.
		if (allmicnum>19) {
			// In this top branch every entry is shown, so nothing is deactivated.
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				obj13.SetActive(true);
			}
			if(obj14!=null){
				obj14.SetActive(true);
			}
			if(obj15!=null){
				obj15.SetActive(true);
			}
			if(obj16!=null){
				obj16.SetActive(true);
			}
			if(obj17!=null){
				obj17.SetActive(true);
			}
			if(obj18!=null){
				obj18.SetActive(true);
			}
			if(obj19!=null){
				obj19.SetActive(true);
			}
			if(obj20!=null){
				obj20.SetActive(true);
			}
		}else if (allmicnum>18) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				obj13.SetActive(true);
			}
			if(obj14!=null){
				obj14.SetActive(true);
			}
			if(obj15!=null){
				obj15.SetActive(true);
			}
			if(obj16!=null){
				obj16.SetActive(true);
			}
			if(obj17!=null){
				obj17.SetActive(true);
			}
			if(obj18!=null){
				obj18.SetActive(true);
			}
			if(obj19!=null){
				obj19.SetActive(true);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>17) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				obj13.SetActive(true);
			}
			if(obj14!=null){
				obj14.SetActive(true);
			}
			if(obj15!=null){
				obj15.SetActive(true);
			}
			if(obj16!=null){
				obj16.SetActive(true);
			}
			if(obj17!=null){
				obj17.SetActive(true);
			}
			if(obj18!=null){
				 obj18.SetActive(true);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>16) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				obj13.SetActive(true);
			}
			if(obj14!=null){
				obj14.SetActive(true);
			}
			if(obj15!=null){
				obj15.SetActive(true);
			}
			if(obj16!=null){
				obj16.SetActive(true);
			}
			if(obj17!=null){
				obj17.SetActive(true);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>15) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				obj13.SetActive(true);
			}
			if(obj14!=null){
				obj14.SetActive(true);
			}
			if(obj15!=null){
				obj15.SetActive(true);
			}
			if(obj16!=null){
				obj16.SetActive(true);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>14) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				obj13.SetActive(true);
			}
			if(obj14!=null){
				obj14.SetActive(true);
			}
			if(obj15!=null){
				obj15.SetActive(true);
			}
			if(obj16!=null){
				obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>13) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				obj13.SetActive(true);
			}
			if(obj14!=null){
				obj14.SetActive(true);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>12) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				obj13.SetActive(true);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>11) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				obj12.SetActive(true);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>10) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				obj11.SetActive(true);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>9) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				obj10.SetActive(true);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>8) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(true);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>7) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				obj8.SetActive(true);
			}
			if(obj9!=null){
				obj9.SetActive(false);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>6) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				obj7.SetActive(true);
			}
			if(obj8!=null){
				 obj8.SetActive(false);
			}
			if(obj9!=null){
				 obj9.SetActive(false);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>5) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				obj6.SetActive(true);
			}
			if(obj7!=null){
				 obj7.SetActive(false);
			}
			if(obj8!=null){
				 obj8.SetActive(false);
			}
			if(obj9!=null){
				 obj9.SetActive(false);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>4) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				obj5.SetActive(true);
			}
			if(obj6!=null){
				 obj6.SetActive(false);
			}
			if(obj7!=null){
				 obj7.SetActive(false);
			}
			if(obj8!=null){
				 obj8.SetActive(false);
			}
			if(obj9!=null){
				 obj9.SetActive(false);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>3) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				obj4.SetActive(true);
			}
			if(obj5!=null){
				 obj5.SetActive(false);
			}
			if(obj6!=null){
				 obj6.SetActive(false);
			}
			if(obj7!=null){
				 obj7.SetActive(false);
			}
			if(obj8!=null){
				 obj8.SetActive(false);
			}
			if(obj9!=null){
				 obj9.SetActive(false);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>2) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				obj3.SetActive(true);
			}
			if(obj4!=null){
				 obj4.SetActive(false);
			}
			if(obj5!=null){
				 obj5.SetActive(false);
			}
			if(obj6!=null){
				 obj6.SetActive(false);
			}
			if(obj7!=null){
				 obj7.SetActive(false);
			}
			if(obj8!=null){
				 obj8.SetActive(false);
			}
			if(obj9!=null){
				 obj9.SetActive(false);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>1) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				obj2.SetActive(true);
			}
			if(obj3!=null){
				 obj3.SetActive(false);
			}
			if(obj4!=null){
				 obj4.SetActive(false);
			}
			if(obj5!=null){
				 obj5.SetActive(false);
			}
			if(obj6!=null){
				 obj6.SetActive(false);
			}
			if(obj7!=null){
				 obj7.SetActive(false);
			}
			if(obj8!=null){
				 obj8.SetActive(false);
			}
			if(obj9!=null){
				 obj9.SetActive(false);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}else if (allmicnum>0) {
			if(obj1!=null){
				obj1.SetActive(true);
			}
			if(obj2!=null){
				 obj2.SetActive(false);
			}
			if(obj3!=null){
				 obj3.SetActive(false);
			}
			if(obj4!=null){
				 obj4.SetActive(false);
			}
			if(obj5!=null){
				 obj5.SetActive(false);
			}
			if(obj6!=null){
				 obj6.SetActive(false);
			}
			if(obj7!=null){
				 obj7.SetActive(false);
			}
			if(obj8!=null){
				 obj8.SetActive(false);
			}
			if(obj9!=null){
				 obj9.SetActive(false);
			}
			if(obj10!=null){
				 obj10.SetActive(false);
			}
			if(obj11!=null){
				 obj11.SetActive(false);
			}
			if(obj12!=null){
				 obj12.SetActive(false);
			}
			if(obj13!=null){
				 obj13.SetActive(false);
			}
			if(obj14!=null){
				 obj14.SetActive(false);
			}
			if(obj15!=null){
				 obj15.SetActive(false);
			}
			if(obj16!=null){
				 obj16.SetActive(false);
			}
			if(obj17!=null){
				 obj17.SetActive(false);
			}
			if(obj18!=null){
				 obj18.SetActive(false);
			}
			if(obj19!=null){
				obj19.SetActive(false);
			}
			if(obj20!=null){
				 obj20.SetActive(false);
			}
		}
		// Reached on every run of Start, after the first clip has started and after layout and
		// track visibility are in place.
		TuokaFoo.Instance.StopFoo ();
	}
	/// <summary>
	/// Formats a time in seconds as zero-padded minutes and seconds. Minutes are floored from num /
	/// 60 and never roll over into hours; seconds are the floored remainder. Examples: 125.7 gives
	/// fen 2 and miao 5, so "02:05"; 59.99 gives "00:59"; 3725 gives "62:05".
	/// </summary>
	private string timetostrFoo(float num)
	{
		
		fen = Mathf.FloorToInt (num/60.0f);
		miao = Mathf.FloorToInt (num % 60);
		// For fen 0 this branch gives the same "00:" that the under-ten branch would; only values
		// of 10 or more drop the leading zero.
		if (fen==0) {
			fenstr="00:";
		} else if (fen<10 ) {
			fenstr="0"+fen+":";
		} else  {
			fenstr=fen+":";
		}

		// Same padding rule for seconds; for non-negative input the % 60 keeps miao within 0 to
		// 59, so two digits always suffice.
		if (miao==0) {
			miaostr="00";
		} else if (miao<10) {
			miaostr="0"+miao;
		} else {
			// Appending string.Empty turns the int into its decimal text.
			miaostr=miao+string.Empty;
		}
		return fenstr+miaostr;
	}
	/// <summary>
	/// Each frame while the AudioSource plays, both labels refresh and, within the last tenth of a
	/// second of the clip, the buttons switch back to play. When paused or stopped nothing here
	/// runs, so the labels keep their last values and the buttons keep what the handlers set.
	/// </summary>
	void Update () {
		if (GetComponent<AudioSource> ().isPlaying) {
			// time is the playback position in seconds within the clip now assigned.
			currtxt.text = timetostrFoo (GetComponent<AudioSource> ().time);
			// The length is read from the current clip each frame, so it follows whichever clip
			// MicplayFoo assigned last.
			alltxt.text = timetostrFoo (GetComponent<AudioSource> ().clip.length);
			// Near-end test with 0.1 second slack: for a 180 second clip it holds once time passes
			// 179.9, and it may hold on several frames before playback stops; each time it sets
			// the same button state again.
			if (GetComponent<AudioSource> ().time > GetComponent<AudioSource> ().clip.length-0.1) {
				// Same button state panseFoo sets, but playback is not paused here; the clip
				// finishes on its own.
				play_btn.SetActive (true);
				pause_btn.SetActive (false);
			}
		}

	}
}
