using UnityEngine;

public class hudongti : MonoBehaviour {
    public void tiaozhuanFoo(string name) { }
}
