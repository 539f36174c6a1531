using UnityEngine;

/// <summary>
/// Switches a game model to the state named: its Animator's state of that name, and the child of
/// that name is shown with its siblings hidden.
/// </summary>
public class hudongti : MonoBehaviour {

    public void tiaozhuanFoo(string name)
    {
        Animator anim = gameObject.GetComponent<Animator>();
        if (anim != null)
        {
            anim.Play(name);
        }
        Transform zhuang = transform.Find(name);
        if (zhuang != null)
        {
            foreach (Transform child in transform)
            {
                child.gameObject.SetActive(false);
            }
            zhuang.gameObject.SetActive(true);
        }
    }
}
