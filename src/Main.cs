using UnityEngine;

public class Main : MonoBehaviour {
    public static Main Instance;
    public Material huihui;
    public Material heihei;

    public void playFoo() { }
    public void hitplayFoo() { }
}
