using UnityEngine;

/// <summary>
/// The second narration channel, with an AudioSource on its object.
/// </summary>
public class Modelsoundt : MonoBehaviour {
    public static Modelsoundt Instance;

    void Awake () {
        Instance = this;
    }

    public void StopFoo () {
        GetComponent<AudioSource> ().Stop ();
    }
}
