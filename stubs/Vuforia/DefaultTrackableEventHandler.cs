// Stands in for Vuforia's sample DefaultTrackableEventHandler: on a target's GameObject it
// registers with the TrackableBehaviour there (in Start), shows the target's children when the
// target is found (DETECTED, TRACKED, EXTENDED_TRACKED) and hides them when it is lost.
using UnityEngine;

namespace Vuforia
{
    public class DefaultTrackableEventHandler : MonoBehaviour, ITrackableEventHandler
    {
        private TrackableBehaviour mTrackableBehaviour;

        void Start()
        {
            mTrackableBehaviour = GetComponent<TrackableBehaviour>();
            if (mTrackableBehaviour)
            {
                mTrackableBehaviour.RegisterTrackableEventHandler(this);
            }
        }

        void OnDestroy()
        {
            if (mTrackableBehaviour)
            {
                mTrackableBehaviour.UnregisterTrackableEventHandler(this);
            }
        }

        public void OnTrackableStateChanged(
            TrackableBehaviour.Status previousStatus,
            TrackableBehaviour.Status newStatus)
        {
            if (newStatus == TrackableBehaviour.Status.DETECTED ||
                newStatus == TrackableBehaviour.Status.TRACKED ||
                newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
            {
                Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
                SetChildrenActive(true);
            }
            else
            {
                Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
                SetChildrenActive(false);
            }
        }

        private void SetChildrenActive(bool active)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(active);
            }
        }
    }
}
