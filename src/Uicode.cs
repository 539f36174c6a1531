using UnityEngine;

/// <summary>
/// Survey form panel: the background, the send button and the close button are laid out in screen
/// pixels from the sizes and offsets that the form server sends, scaled against a 1920x1080
/// reference like the sign-up panel's pickers.
/// </summary>
public class Uicode : MonoBehaviour {
    public static Uicode Instance;
    public GameObject formo;
    public GameObject bgo;
    public GameObject btno;
    public GameObject closeo;
    public string cform;

    private float dc = 0.0f;
    private float xc = 0.0f;
    float chang = 0.0f;
    float duan = 0.0f;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        if (Screen.height > Screen.width)
        {
            dc = Screen.height / 1920f;
            xc = Screen.width / 1080f;
            chang = Screen.height;
            duan = Screen.width;
        }
        else {
            dc = Screen.width / 1920f;
            xc = Screen.height / 1080f;
            chang = Screen.width;
            duan = Screen.height;
        }
    }

    /// <summary>
    /// Width, height, x and y of the background, the send button and the close button. x and y are
    /// offsets from the middle of the screen.
    /// </summary>
    public void formFoo(float bgw, float bgh, float bgx, float bgy, float btnw, float btnh, float btnx, float btny, float closew, float closeh, float closex, float closey)
    {
        bgo.GetComponent<RectTransform>().sizeDelta = new Vector2(bgw * dc, bgh * dc);
        bgo.transform.position = new Vector3(chang / 2 + bgx * dc, duan / 2 + bgy * xc, 0);

        btno.GetComponent<RectTransform>().sizeDelta = new Vector2(btnw * dc, btnh * dc);
        btno.transform.position = new Vector3(chang / 2 + btnx * dc, duan / 2 + btny * xc, 0);

        closeo.GetComponent<RectTransform>().sizeDelta = new Vector2(closew * dc, closeh * dc);
        closeo.transform.position = new Vector3(chang / 2 + closex * dc, duan / 2 + closey * xc, 0);
    }
}
