using UnityEngine;

public class hudongq : MonoBehaviour {
    public void xianshiFoo(string name) { }
}
