using UnityEngine;

public class ckmodelx : MonoBehaviour {
    public void visibleFoo(string nextmodel) { }
}
