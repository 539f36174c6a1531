/*
 * Places a close button in the top-right corner, scaled from a 1280x720 reference in either
 * orientation. closeFoo hides the panel pl and, when Config.daojishi is not 0, passes that value
 * to TimerManager.Instance.settimeFoo.
 */
using UnityEngine;

public class Closebtn : MonoBehaviour {

   public GameObject pl;
   public RectTransform closebtn;

    private float dc = 0.0f;
    private float xc = 0.0f;
    private float bwww = 0.0f;
    private float bhhh = 0.0f;
    float chang = 0.0f;
    float duan = 0.0f;


    // Use this for initialization
    void Start () {

        if (Screen.height > Screen.width)
        {
            dc = Screen.height / 1280f;
            xc = Screen.width / 720f;
            bwww = dc * Screen.height / 2;
            bhhh = xc * Screen.width / 2;


            chang = Screen.height;
            duan = Screen.width;
        }
        else {
            dc = Screen.width / 1280f;
            xc = Screen.height / 720f;
            bwww = dc * Screen.width / 2;
            bhhh = xc * Screen.height / 2;


            chang = Screen.width;
            duan = Screen.height;
        }




        // Width scales with the long side and height with the short side, so the button is square
        // only at 16:9. At 1280x720 it is 70x70, centred at (1235, 675), 10 units in from both
        // edges.
        closebtn.sizeDelta = new Vector2(70*dc, 70 * xc);
        closebtn.position = new Vector3(chang - 70 * dc / 2 - 10 * dc, duan-70 * xc / 2 -10 * xc,  0);


    }
	
	// Update is called once per frame
	void Update () {
	
	}

	public  void closeFoo(){
		pl.SetActive (false);
        if (Config.daojishi == 0)
        {

        }
        else {
            TimerManager.Instance.settimeFoo(Config.daojishi);
        }
	}
}
