using UnityEngine;

/// <summary>
/// The "qian" parent model: each part is a child named after the card that fills it, and is shown
/// when that card is seen.
/// </summary>
public class hudongq : MonoBehaviour {

    public void xianshiFoo(string name)
    {
        foreach (Transform child in transform)
        {
            if (child.name.Equals(name))
            {
                child.gameObject.SetActive(true);
            }
        }
    }
}
