using UnityEngine;

public class TuokaFoo : MonoBehaviour {
    public static TuokaFoo Instance;

    public void StopFoo() { }
    public void ReplayFoo() { }
    public void hudongtuojiFoo() { }
}
