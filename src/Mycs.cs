/*
 * Listens to the TrackableBehaviour on the same GameObject: DETECTED, TRACKED and EXTENDED_TRACKED
 * call ModelsManager.Instance.GameStart with the target's name and position, and any other status
 * calls GameEnd. It also keeps the last two found names in Modelsound.er (newest) and
 * Modelsound.yi (previous); the lost handler writes "no" into a cleared slot.
 */
using UnityEngine;
using Vuforia;

public class Mycs : MonoBehaviour, ITrackableEventHandler
{
    private TrackableBehaviour mTrackableBehaviour;

    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Without this component no handler is registered, so the methods below are never called.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnTrackableStateChanged(
        TrackableBehaviour.Status previousStatus,
        TrackableBehaviour.Status newStatus)
    {
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
            newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            OnTrackingFound();
        }
        else
        {
            OnTrackingLost();
        }
    }

    private void OnTrackingFound()
    {
		ModelsManager.Instance.GameStart(mTrackableBehaviour.TrackableName, mTrackableBehaviour.transform.position);
        Modelsound.yi = Modelsound.er;
        Modelsound.er = mTrackableBehaviour.TrackableName;
    }


    private void OnTrackingLost()
    {
		ModelsManager.Instance.GameEnd(mTrackableBehaviour.TrackableName);

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");

        // With yi "A" and er "B", losing "B" gives er "A" and yi "no", while losing "A" gives yi
        // "no"; any other name leaves both slots unchanged.
        if(Modelsound.yi.Equals(mTrackableBehaviour.TrackableName))
        {
            Modelsound.yi = "no";
        }
        else
            if (Modelsound.er.Equals(mTrackableBehaviour.TrackableName))
        {
            Modelsound.er = Modelsound.yi;
            Modelsound.yi = "no";
        }
    }

}
