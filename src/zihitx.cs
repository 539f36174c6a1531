/*
 * Steps through a sequence of models managed by zimodelx. replayFoo sends music or musicy to
 * Modelsound.Instance.PlayFoo, chosen by Config.zhong. With istime set, it also restarts a timer
 * that calls visibleFoo(nextmodel) on allmodel's zimodelx after mytime seconds. Without istime,
 * Update advances on a left click that hits an object named like mymodel. Start does nothing, so
 * no sound or timer runs before replayFoo.
 */
using UnityEngine;
using System.Collections;

public class zihitx : MonoBehaviour
{
    public GameObject allmodel;
    public GameObject mymodel;
    public AudioClip music;
	public AudioClip musicy;
    public bool istime;
    public float mytime;
    public string nextmodel;
    // Use this for initialization
    void Start()
    {
        
    }
    public void replayFoo()
    {
        if (istime)
        {
            StopAllCoroutines();
            StartCoroutine(mytimeFoo());
        }
		if(Config.zhong){
		        Modelsound.Instance.PlayFoo(music);
		}else{
			    Modelsound.Instance.PlayFoo(musicy);
		}

    }
    /// <summary>
    /// Each replayFoo call with istime set starts this again; a pending one is dropped.
    /// </summary>
    public IEnumerator mytimeFoo()
    {
        yield return new WaitForSeconds(mytime);
        allmodel.GetComponent<zimodelx>().visibleFoo(nextmodel);
    }
    // Update is called once per frame
    void Update()
    {
        if (istime)
        {
            return;
        }
        RaycastHit hit = new RaycastHit();
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Names are compared, not objects, so any hit object sharing mymodel's name
                // advances the sequence.
                if (mymodel.name.Equals(hit.transform.name))
                {
                    allmodel.GetComponent<zimodelx>().visibleFoo(nextmodel);


                }

            }
        }
    }
}
