using UnityEngine;

/// <summary>
/// The narration channel: one in the main scene, with an AudioSource on its object. Each clip
/// played replaces the one playing; a null clip leaves it silent.
/// </summary>
public class Modelsound : MonoBehaviour {
    public static Modelsound Instance;
    public static string sname = "no";
    public static string yi = "no";
    public static string er = "no";

    void Awake () {
        Instance = this;
    }

    public void PlayFoo (AudioClip music) {
        GetComponent<AudioSource> ().Stop ();
        GetComponent<AudioSource> ().clip = music;
        GetComponent<AudioSource> ().Play ();
    }

    public void StopFoo () {
        GetComponent<AudioSource> ().Stop ();
    }
}
