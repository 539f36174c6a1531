using UnityEngine;

public class Uicode : MonoBehaviour {
    public static Uicode Instance;
    public GameObject formo;
    public GameObject bgo;
    public GameObject btno;
    public GameObject closeo;
    public string cform;

    public void formFoo(float bgw, float bgh, float bgx, float bgy, float btnw, float btnh, float btnx, float btny, float closew, float closeh, float closex, float closey) { }
}
