using UnityEngine;

public class TimerManager : MonoBehaviour {
    public static TimerManager Instance;

    public void settimeFoo(float seconds) { }
}
