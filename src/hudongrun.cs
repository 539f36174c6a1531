using UnityEngine;

/// <summary>
/// A running "dong" model of the interactive games. Mo sets its speed; only a model marked isdong
/// moves, sideways under its parent (the camera), speed units a second but never more than maxbu
/// a frame: half of Mo's 20-unit meeting window, so that no frame carries it past the other model.
/// </summary>
public class hudongrun : MonoBehaviour {
    public bool isdong;
    public bool isda;
    public string strtwo;
    public string strthree;

    private int sudu = 0;
    private const float maxbu = 10f;

    void Update()
    {
        if (isdong)
        {
            transform.localPosition += new Vector3(Mathf.Clamp(sudu * Time.deltaTime, -maxbu, maxbu), 0, 0);
        }
    }

    public void setFoo(int speed)
    {
        sudu = speed;
    }
}
