using UnityEngine;

public class tishi : MonoBehaviour {
    public void vFoo() { }
}
