// Stands in for Vuforia's CameraDevice: the phone camera. There is no camera here; the focus mode
// asked for is only recorded.

namespace Vuforia
{
    public class CameraDevice
    {
        public enum FocusMode
        {
            FOCUS_MODE_NORMAL,
            FOCUS_MODE_CONTINUOUSAUTO
        }

        private static CameraDevice sInstance;

        private FocusMode mFocusMode = FocusMode.FOCUS_MODE_NORMAL;

        public static CameraDevice Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new CameraDevice();
                }
                return sInstance;
            }
        }

        private CameraDevice()
        {
        }

        // Host: the focus mode last set.
        public FocusMode CurrentFocusMode
        {
            get { return mFocusMode; }
        }

        public bool SetFocusMode(FocusMode mode)
        {
            mFocusMode = mode;
            return true;
        }

        internal static void Reset()
        {
            sInstance = null;
        }
    }
}
