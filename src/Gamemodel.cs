using UnityEngine;

/// <summary>
/// One answer of the quiz: shows its child "model2" (right) or "model3" (wrong) and hides the
/// others.
/// </summary>
public class Gamemodel : MonoBehaviour {

    public void visibleFoo(string name)
    {
        foreach (Transform child in transform)
        {
            if (child.name.Equals(name))
            {
                child.gameObject.SetActive(true);
            }
            else {
                child.gameObject.SetActive(false);
            }
        }
    }
}
