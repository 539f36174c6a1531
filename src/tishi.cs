using System.Collections;
using UnityEngine;

/// <summary>
/// A prompt that hides itself again two seconds after it is shown.
/// </summary>
public class tishi : MonoBehaviour {

    public void vFoo()
    {
        StartCoroutine(closeFoo());
    }

    IEnumerator closeFoo()
    {
        yield return new WaitForSeconds(2f);
        gameObject.SetActive(false);
    }
}
