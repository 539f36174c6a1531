// Stands in for Vuforia's WordResult: a word found by text recognition, with its box on the
// screen. Nothing recognises text here; the host (a test) makes results with the constructor.

namespace Vuforia
{
    public class WordResult
    {
        private readonly OrientedBoundingBox mObb;

        public WordResult(OrientedBoundingBox obb)
        {
            mObb = obb;
        }

        public OrientedBoundingBox Obb
        {
            get { return mObb; }
        }
    }
}
