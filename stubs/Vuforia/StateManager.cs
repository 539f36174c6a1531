// Stands in for Vuforia's StateManager: lists the TrackableBehaviours of the active data sets.
using System.Collections.Generic;

namespace Vuforia
{
    public class StateManager
    {
        private readonly ObjectTracker mTracker;

        internal StateManager(ObjectTracker tracker)
        {
            mTracker = tracker;
        }

        // Destroyed target objects are left out.
        public IEnumerable<TrackableBehaviour> GetTrackableBehaviours()
        {
            List<TrackableBehaviour> list = new List<TrackableBehaviour>();
            foreach (DataSet dataSet in mTracker.GetActiveDataSets())
            {
                foreach (TrackableBehaviour tb in dataSet.Trackables)
                {
                    if (tb != null)
                    {
                        list.Add(tb);
                    }
                }
            }
            return list;
        }
    }
}
