using UnityEngine;

public class gifsound : MonoBehaviour {
    public void replayFoo() { }
}
