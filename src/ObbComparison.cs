/*
 * Sorts word results by position. If the midpoint of the two box centres lies strictly inside the
 * second box's vertical span, the two are ordered left to right by centre x; otherwise they are
 * ordered by centre y. Equal centres give -1, never 0.
 */
using System.Collections.Generic;
using UnityEngine;
using Vuforia;

public class ObbComparison : Comparer<WordResult>
{
    public override int Compare(WordResult x, WordResult y)
    {
        OrientedBoundingBox obb1Loc = x.Obb;
        OrientedBoundingBox obb2Loc = y.Obb;

        var midObb1 = 0.5f * (obb1Loc.Center + obb2Loc.Center);
        var minObb2 = obb2Loc.Center - obb2Loc.HalfExtents;
        var maxObb2 = obb2Loc.Center + obb2Loc.HalfExtents;

        // Example: centres at y 10 and 12 with half-extent y 3 give a midpoint of 11, inside
        // 9..15, so x decides.
        if (midObb1.y < maxObb2.y && midObb1.y > minObb2.y)
        {
            return CompareX(obb1Loc, obb2Loc);
        }
        else
        {
            return CompareY(obb1Loc, obb2Loc);
        }
    }

    private static int CompareX(OrientedBoundingBox box1, OrientedBoundingBox box2)
    {
        return box1.Center.x > box2.Center.x ? 1 : -1;
    }

    private static int CompareY(OrientedBoundingBox box1, OrientedBoundingBox box2)
    {
        return box1.Center.y > box2.Center.y ? 1 : -1;
    }
}
