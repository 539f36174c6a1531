using UnityEngine;

public class Inputwei : MonoBehaviour {
    public GameObject error2;
}
