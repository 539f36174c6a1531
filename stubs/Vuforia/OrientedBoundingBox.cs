// Stands in for Vuforia's OrientedBoundingBox: a 2D box on the screen (a recognised word's
// outline): centre and half extents.
using UnityEngine;

namespace Vuforia
{
    public struct OrientedBoundingBox
    {
        private readonly Vector2 mCenter;
        private readonly Vector2 mHalfExtents;

        public OrientedBoundingBox(Vector2 center, Vector2 halfExtents)
        {
            mCenter = center;
            mHalfExtents = halfExtents;
        }

        public Vector2 Center
        {
            get { return mCenter; }
        }

        public Vector2 HalfExtents
        {
            get { return mHalfExtents; }
        }
    }
}
