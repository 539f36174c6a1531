using UnityEngine;
using Vuforia;

/// <summary>
/// "Off-card" control: scanning pauses under full-screen content and resumes after it.
/// </summary>
public class TuokaFoo : MonoBehaviour {
    public static TuokaFoo Instance;

    void Awake () {
        Instance = this;
    }

    public void StopFoo () {
        TrackerManager.Instance.GetTracker<ObjectTracker> ().Stop ();
    }

    public void ReplayFoo () {
        TrackerManager.Instance.GetTracker<ObjectTracker> ().Start ();
    }

    // The two "dong" models run off the card; LoadhudongFoo starts them once this is set.
    public void hudongtuojiFoo () {
        ModelsManager.tuokaboo = true;
    }
}
