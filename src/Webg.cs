using UnityEngine;

public class Webg : MonoBehaviour {
    public void OpenwebFoo(string url) { }
}
