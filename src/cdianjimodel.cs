/*
 * Plays music on start, then asks the ckmodelbak component on allmodel to show nextmodel, either
 * mytime seconds later when istime is set or on a left click whose ray from the main camera hits
 * an object named like mymodel.
 */
using UnityEngine;
using System.Collections;

public class cdianjimodel : MonoBehaviour
{
    public GameObject allmodel;
    public GameObject mymodel;
    public AudioClip music;
    public bool istime;
    public float mytime;
    public string nextmodel;
    // Use this for initialization
    void Start()
    {
        Modelsound.Instance.PlayFoo(music);
        if (istime)
        {
            // Untimed models skip the countdown and wait for a click in Update instead.
            StartCoroutine(mytimeFoo());
        }
        
    }
    /// <summary>
    /// Every call starts the timer again: an advance still pending from before is dropped.
    /// </summary>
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
        allmodel.GetComponent<ckmodelbak>().visibleFoo(nextmodel);
    }
    // Update is called once per frame
    void Update()
    {
        // Timed models ignore clicks, and only the coroutine advances them.
        if (istime)
        {
            
        }
        else
        {
            RaycastHit hit = new RaycastHit();
            if (Input.GetMouseButtonDown(0))
            {
                Ray rayfoo = Camera.main.ScreenPointToRay(Input.mousePosition);
                //射出射线，如果射线碰到对象hit
                if (Physics.Raycast(rayfoo, out hit))
                {
                    // Matching is by name, so any hit object sharing mymodel's name also advances.
                    if (mymodel.name.Equals(hit.transform.name))
                    {
                        allmodel.GetComponent<ckmodelbak>().visibleFoo(nextmodel);
                    }
                }
            }
        }
       
    }
}
