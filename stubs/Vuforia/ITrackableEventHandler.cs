// Stands in for Vuforia's ITrackableEventHandler: told by a TrackableBehaviour it registered with
// when the target's tracking status changes.

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }
}
