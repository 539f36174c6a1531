// Stands in for Vuforia's OrientedBoundingBox: a 2D box on the screen (a recognised word's
// outline): centre, half extents along its own axes, rotation in degrees.
using UnityEngine;

namespace Vuforia
{
    public struct OrientedBoundingBox
    {
        private readonly Vector2 mCenter;
        private readonly Vector2 mHalfExtents;
        private readonly float mRotation;

        public OrientedBoundingBox(Vector2 center, Vector2 halfExtents, float rotation)
        {
            mCenter = center;
            mHalfExtents = halfExtents;
            mRotation = rotation;
        }

        public Vector2 Center
        {
            get { return mCenter; }
        }

        public Vector2 HalfExtents
        {
            get { return mHalfExtents; }
        }

        public float Rotation
        {
            get { return mRotation; }
        }
    }
}
