using UnityEngine;
using System.Collections;

/// <summary>
/// The narration of a gif slot (slot 1 of zimodel or ckmodelbak), as zihit is for the other slots:
/// it plays music and, with istime set, asks allmodel to show nextmodel after mytime seconds.
/// </summary>
public class gifsound : MonoBehaviour
{
    public GameObject allmodel;
    public AudioClip music;
    public bool istime;
    public float mytime;
    public string nextmodel;
    void Start()
    {
        Modelsound.Instance.PlayFoo(music);
        if (istime)
        {
            StartCoroutine(mytimeFoo());
        }
    }
    public void replayFoo()
    {
        if (istime)
        {
            StopAllCoroutines();
            StartCoroutine(mytimeFoo());
        }
        Modelsound.Instance.PlayFoo(music);
    }
    public IEnumerator mytimeFoo()
    {
        yield return new WaitForSeconds(mytime);
        // allmodel carries zimodel or ckmodelbak; both take visibleFoo(string).
        allmodel.SendMessage("visibleFoo", nextmodel);
    }
}
