using UnityEngine;

public class Playmp4 : MonoBehaviour {
    public void loadFoo(string mp4name, int alls, int curr) { }
}
