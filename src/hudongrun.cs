using UnityEngine;

public class hudongrun : MonoBehaviour {
    public bool isdong;
    public bool isda;
    public string strtwo;
    public string strthree;

    public void setFoo(int speed) { }
}
