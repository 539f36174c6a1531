using UnityEngine;

public class Modelsound : MonoBehaviour {
    public static Modelsound Instance;
    public static string sname = "no";
    public static string yi = "no";
    public static string er = "no";

    public void PlayFoo(AudioClip clip) { }
    public void StopFoo() { }
}
