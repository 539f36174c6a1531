using UnityEngine;
using System.Collections;

/// <summary>
/// In-app web view (a plain stand-in): it fetches the page at the address it is given and keeps
/// the address (logged, as Application.OpenURL logs it) and the page's text.
/// </summary>
public class Webg : MonoBehaviour {
    public string weburl;
    public string webtxt;

    public void OpenwebFoo(string url)
    {
        weburl = url;
        Debug.Log("Webg.OpenwebFoo: " + url);
        webtxt = string.Empty;
        StartCoroutine(webFoo(url));
    }

    IEnumerator webFoo(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        if (www.isDone && www.error == null)
        {
            webtxt = www.text;
        }
    }
}
