using UnityEngine;

public class Gametitle : MonoBehaviour {
    public string str1, str2, str3, str4;
    public bool istrue1, istrue2, istrue3, istrue4;
    public AudioClip musicok1, musicok2, musicok3, musicok4;
    public AudioClip musicerror1, musicerror2, musicerror3, musicerror4;

    public void delobjFoo() { }
}
