/*
 * Advances to nextmodel through the ckmodelx component on allmodel, either mytime seconds after
 * replayFoo starts the countdown when istime is set, or on a left click whose ray from the main
 * camera hits an object named like mymodel. Start does nothing, so no sound plays and no timer
 * runs until replayFoo is called.
 */
using UnityEngine;
using System.Collections;

public class cdianjimodelx : MonoBehaviour {
    public GameObject allmodel;
    public GameObject mymodel;
    public AudioClip music;
    public AudioClip musicy;
    public bool istime;
    public float mytime;
    public string nextmodel;
    // Use this for initialization
    void Start ()
    {
       
    }
    public void replayFoo()
    {
        if (istime)
        {
            // Each call starts the timer again; an advance still pending from before is dropped.
            StopAllCoroutines();
            StartCoroutine(mytimeFoo());
        }
        // Config.zhong picks the clip: true plays music, and false plays musicy.
        if (Config.zhong)
        {
            Modelsound.Instance.PlayFoo(music);
        }
        else
        {
            Modelsound.Instance.PlayFoo(musicy);
        }
    }
    public IEnumerator mytimeFoo()
    {
        yield return new WaitForSeconds(mytime);
        allmodel.GetComponent<ckmodelx>().visibleFoo(nextmodel);
    }
    // Update is called once per frame
    void Update ()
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
                    if (mymodel.name.Equals(hit.transform.name))
                    {
                        allmodel.GetComponent<ckmodelx>().visibleFoo(nextmodel);
                    }
                }
            }
        }
       
	}
}
