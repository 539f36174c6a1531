using UnityEngine;

/// <summary>
/// A running "dong" model of the interactive games. Mo sets its speed; only a model marked isdong
/// moves, sideways under its parent (the camera), speed units a second.
/// </summary>
public class hudongrun : MonoBehaviour {
    public bool isdong;
    public bool isda;
    public string strtwo;
    public string strthree;

    private int sudu = 0;

    void Update()
    {
        if (isdong)
        {
            transform.localPosition += new Vector3(sudu * Time.deltaTime, 0, 0);
        }
    }

    public void setFoo(int speed)
    {
        sudu = speed;
    }
}
