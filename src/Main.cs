using UnityEngine;
using System.Collections;

/// <summary>
/// The 3D character of a character slot. Its strokes are the children carrying changes, in
/// hierarchy order. "Look" greys them and blackens one after another; "write" greys them and
/// blackens each stroke the child taps in order.
/// </summary>
public class Main : MonoBehaviour {
    public static Main Instance;
    public Material huihui;
    public Material heihei;

    private changes[] bis;
    private int currbi = 0;
    private bool isxie = false;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (!isxie)
        {
            return;
        }
        RaycastHit hit = new RaycastHit();
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.gameObject == bis[currbi].gameObject)
                {
                    bis[currbi].changeFoo(0);
                    currbi++;
                    if (currbi >= bis.Length)
                    {
                        isxie = false;
                    }
                }
            }
        }
    }

    public void playFoo()
    {
        StopAllCoroutines();
        isxie = false;
        bis = gameObject.GetComponentsInChildren<changes>(true);
        foreach (changes bi in bis)
        {
            bi.changeFoo(1);
        }
        StartCoroutine(bishunFoo());
    }

    IEnumerator bishunFoo()
    {
        for (int i = 0; i < bis.Length; i++)
        {
            yield return new WaitForSeconds(1f);
            bis[i].changeFoo(0);
        }
    }

    public void hitplayFoo()
    {
        StopAllCoroutines();
        bis = gameObject.GetComponentsInChildren<changes>(true);
        foreach (changes bi in bis)
        {
            bi.changeFoo(1);
        }
        currbi = 0;
        isxie = true;
    }
}
