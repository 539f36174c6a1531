// Not part of Vuforia: the host's side of this stand-in, for the start (example/) and the tests.
// It plays the camera: a page (target) of an active data set is seen or lost.

namespace Vuforia
{
    public static class VuforiaHost
    {
        // The target of that name among the active data sets, or null.
        public static TrackableBehaviour FindTrackable(string trackableName)
        {
            foreach (TrackableBehaviour tb in TrackerManager.Instance.GetStateManager().GetTrackableBehaviours())
            {
                if (tb.TrackableName == trackableName)
                {
                    return tb;
                }
            }
            return null;
        }

        // The camera sees the page: its status becomes TRACKED. False when no active data set has
        // it or the tracker is stopped.
        public static bool See(string trackableName)
        {
            return SetStatus(trackableName, TrackableBehaviour.Status.TRACKED);
        }

        // The camera loses the page: its status becomes NOT_FOUND. False as for See.
        public static bool Lose(string trackableName)
        {
            return SetStatus(trackableName, TrackableBehaviour.Status.NOT_FOUND);
        }

        // Forgets the tracker, its data sets and the camera settings (the target GameObjects
        // belong to the engine's scene and are left to it).
        public static void Reset()
        {
            TrackerManager.Reset();
            CameraDevice.Reset();
        }

        private static bool SetStatus(string trackableName, TrackableBehaviour.Status status)
        {
            TrackableBehaviour tb = FindTrackable(trackableName);
            if (tb == null || !TrackerManager.Instance.GetTracker<ObjectTracker>().IsActive)
            {
                return false;
            }
            tb.SetStatus(status);
            return true;
        }
    }
}
