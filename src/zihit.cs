using UnityEngine;
using System.Collections;

/// <summary>
/// One step in a tapped or timed model sequence. It plays a clip and then asks zimodel on allmodel
/// to show the model named by nextmodel.
/// </summary>
public class zihit : MonoBehaviour
{
    public GameObject allmodel;
    public GameObject mymodel;
    public AudioClip music;
    public bool istime;
    public float mytime;
    public string nextmodel;
    void Start()
    {
        // Narration starts as soon as the object first becomes active, before any tap or timer.
        Modelsound.Instance.PlayFoo(music);
        if (istime)
        {
            StartCoroutine(mytimeFoo());
        }
    }
    /// <summary>
    /// Called by zimodel.visibleFoo each time this model is shown again. Each call starts the timer
    /// again, and an earlier timer still pending is dropped.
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
    /// <summary>
    /// Waits mytime seconds and then advances. If the object is deactivated first, Unity stops the
    /// coroutine and nothing advances.
    /// </summary>
    public IEnumerator mytimeFoo()
    {
        yield return new WaitForSeconds(mytime);
        allmodel.GetComponent<zimodel>().visibleFoo(nextmodel);
    }
    // Update is called once per frame
    void Update()
    {
        // Timed steps ignore taps entirely, so a step advances either by timer or by tap, never
        // both.
        if (istime)
        {
            return ;
        }
        RaycastHit hit = new RaycastHit();
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // The match is by name, so any collider whose object has the same name as mymodel
                // also advances. A model without a collider can never be tapped.
                if (mymodel.name.Equals(hit.transform.name))
                {
                    allmodel.GetComponent<zimodel>().visibleFoo(nextmodel);


                }

            }
        }
    }
}
