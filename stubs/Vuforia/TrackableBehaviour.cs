// Stands in for Vuforia's TrackableBehaviour: the component on a target's GameObject that holds
// the target's name and tracking status and tells its registered handlers of each change of
// status. On a device the camera changes the status; here the host does, with SetStatus (or
// VuforiaHost.See / Lose).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public class TrackableBehaviour : MonoBehaviour
    {
        public enum Status
        {
            UNKNOWN,
            UNDEFINED,
            NOT_FOUND,
            DETECTED,
            TRACKED,
            EXTENDED_TRACKED
        }

        private string mTrackableName = "";
        private Status mStatus = Status.NOT_FOUND;
        private List<ITrackableEventHandler> mHandlers = new List<ITrackableEventHandler>();

        public string TrackableName
        {
            get { return mTrackableName; }
        }

        public Status CurrentStatus
        {
            get { return mStatus; }
        }

        public void RegisterTrackableEventHandler(ITrackableEventHandler trackableEventHandler)
        {
            if (trackableEventHandler != null && !mHandlers.Contains(trackableEventHandler))
            {
                mHandlers.Add(trackableEventHandler);
            }
        }

        public bool UnregisterTrackableEventHandler(ITrackableEventHandler trackableEventHandler)
        {
            return mHandlers.Remove(trackableEventHandler);
        }

        // Host: the camera's view of this target changed. Each registered handler is told
        // (previous, new) when the status differs from the current one; a handler that throws is
        // logged and the others are still told.
        public void SetStatus(Status status)
        {
            Status previous = mStatus;
            if (previous == status)
            {
                return;
            }
            mStatus = status;
            foreach (ITrackableEventHandler handler in new List<ITrackableEventHandler>(mHandlers))
            {
                try
                {
                    handler.OnTrackableStateChanged(previous, status);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        internal void InitTrackable(string trackableName)
        {
            mTrackableName = trackableName;
        }
    }
}
