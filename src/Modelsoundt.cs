using UnityEngine;

public class Modelsoundt : MonoBehaviour {
    public static Modelsoundt Instance;

    public void StopFoo() { }
}
