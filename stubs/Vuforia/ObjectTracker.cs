// Stands in for Vuforia's ObjectTracker: creates data sets, activates and deactivates them, and is
// started and stopped. On a device it looks for the active data sets' targets in the camera image;
// here the host reports what the camera sees (VuforiaHost.See / Lose), and a stopped tracker sees
// nothing. Stopping keeps each target's last status (no events); it starts out running, as Vuforia
// starts it with the camera.
using System.Collections.Generic;

namespace Vuforia
{
    public class ObjectTracker
    {
        private readonly List<DataSet> mDataSets = new List<DataSet>();
        private readonly List<DataSet> mActiveDataSets = new List<DataSet>();
        private bool mIsActive = true;

        internal ObjectTracker()
        {
        }

        public bool IsActive
        {
            get { return mIsActive; }
        }

        public DataSet CreateDataSet()
        {
            DataSet dataSet = new DataSet();
            mDataSets.Add(dataSet);
            return dataSet;
        }

        // False for a data set that is null, not loaded, or already active. The first activation
        // gives each target its GameObject with a TrackableBehaviour.
        public bool ActivateDataSet(DataSet dataSet)
        {
            if (dataSet == null || !dataSet.IsLoaded || mActiveDataSets.Contains(dataSet))
            {
                return false;
            }
            dataSet.CreateTrackables();
            mActiveDataSets.Add(dataSet);
            return true;
        }

        // The data set's targets can no longer be seen: one that is found is lost (NOT_FOUND).
        public bool DeactivateDataSet(DataSet dataSet)
        {
            if (dataSet == null || !mActiveDataSets.Remove(dataSet))
            {
                return false;
            }
            foreach (TrackableBehaviour tb in dataSet.Trackables)
            {
                if (tb != null && tb.CurrentStatus != TrackableBehaviour.Status.NOT_FOUND)
                {
                    tb.SetStatus(TrackableBehaviour.Status.NOT_FOUND);
                }
            }
            return true;
        }

        // False for a data set that is active or not made here; otherwise it is let go of.
        public bool DestroyDataSet(DataSet dataSet, bool destroyTrackables)
        {
            return !mActiveDataSets.Contains(dataSet) && mDataSets.Remove(dataSet);
        }

        public IEnumerable<DataSet> GetActiveDataSets()
        {
            return new List<DataSet>(mActiveDataSets);
        }

        public bool Start()
        {
            mIsActive = true;
            return true;
        }

        public void Stop()
        {
            mIsActive = false;
        }
    }
}
