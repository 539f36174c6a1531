using UnityEngine;

public class Gamemodel : MonoBehaviour {
    public void visibleFoo(string name) { }
}
