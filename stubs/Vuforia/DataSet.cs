// Stands in for Vuforia's DataSet: a target database loaded from a data-set XML file
// (<QCARConfig><Tracking><ImageTarget name="..." size="..."/>...</Tracking></QCARConfig>).
// Only the target names are read; the .dat file with the image features is not needed here.
// Activating the data set on the ObjectTracker gives each target a GameObject named after it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using UnityEngine;

namespace Vuforia
{
    public class DataSet
    {
        private readonly List<string> mTargetNames = new List<string>();
        private readonly List<TrackableBehaviour> mTrackables = new List<TrackableBehaviour>();
        private bool mLoaded;

        internal DataSet()
        {
        }

        internal bool IsLoaded
        {
            get { return mLoaded; }
        }

        internal List<TrackableBehaviour> Trackables
        {
            get { return mTrackables; }
        }

        // path: the data set's XML file. False when it is missing or unreadable, or when this data
        // set is already loaded.
        public bool Load(string path)
        {
            if (mLoaded)
            {
                Debug.LogError("DataSet: already loaded, not loading " + path);
                return false;
            }
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("DataSet: failed to load data set " + path + " (no such file)");
                return false;
            }
            List<string> names = new List<string>();
            try
            {
                XElement root = XDocument.Load(path).Root;
                XElement tracking = root.Name.LocalName == "QCARConfig" ? root.Element("Tracking") : null;
                if (tracking == null)
                {
                    Debug.LogError("DataSet: failed to load data set " + path + " (no QCARConfig/Tracking)");
                    return false;
                }
                foreach (XElement target in tracking.Elements("ImageTarget"))
                {
                    string name = (string)target.Attribute("name");
                    if (string.IsNullOrEmpty(name))
                    {
                        Debug.LogError("DataSet: failed to load data set " + path + " (an ImageTarget has no name)");
                        return false;
                    }
                    names.Add(name);
                }
            }
            catch (Exception e) when (e is XmlException || e is IOException || e is UnauthorizedAccessException)
            {
                Debug.LogError("DataSet: failed to load data set " + path + " (" + e.Message + ")");
                return false;
            }
            mTargetNames.AddRange(names);
            mLoaded = true;
            return true;
        }

        // Called by ObjectTracker.ActivateDataSet; the GameObjects are made once and kept.
        internal void CreateTrackables()
        {
            if (mTrackables.Count > 0)
            {
                return;
            }
            foreach (string name in mTargetNames)
            {
                TrackableBehaviour tb = new GameObject(name).AddComponent<TrackableBehaviour>();
                tb.InitTrackable(name);
                mTrackables.Add(tb);
            }
        }
    }
}
