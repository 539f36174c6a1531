// Stands in for Vuforia's TrackerManager: the one entry point to the tracker (only the
// ObjectTracker, for image targets) and to the state manager that lists the trackables.
// Vuforia creates its trackers when the camera starts; here they exist from the first call.

namespace Vuforia
{
    public class TrackerManager
    {
        private static TrackerManager sInstance;

        private readonly ObjectTracker mObjectTracker;
        private readonly StateManager mStateManager;

        public static TrackerManager Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new TrackerManager();
                }
                return sInstance;
            }
        }

        private TrackerManager()
        {
            mObjectTracker = new ObjectTracker();
            mStateManager = new StateManager(mObjectTracker);
        }

        // Null for any tracker kind other than ObjectTracker (the app asks for no other).
        public T GetTracker<T>() where T : class
        {
            return mObjectTracker as T;
        }

        public StateManager GetStateManager()
        {
            return mStateManager;
        }

        // Host: forget the tracker, its data sets and the state (VuforiaHost.Reset).
        internal static void Reset()
        {
            sInstance = null;
        }
    }
}
