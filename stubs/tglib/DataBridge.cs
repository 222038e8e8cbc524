// Stand-in for the streaming engine library's data bridge (the engine itself can't be had here).
using System.Drawing;

namespace tglib.data
{
    public class DataBridge
    {
        /// <summary>
        /// Names of the engine's stream modes 0, 1 and 2; mode 2 is the low-latency external stream.
        /// </summary>
        public static readonly string[] VIDEO_MODES = { "none", "bitmap", "external" };

        /// <summary>The engine hands on a head pose: x, y, z, yaw, pitch, roll (degrees).</summary>
        public delegate void SensorCallback(float[] values);

        /// <summary>The engine asks for the next frame to send.</summary>
        public delegate Bitmap RequestBitmapCallback();

        /// <summary>
        /// Whether the phone must show the image to both eyes. fake3dMode: 0 Auto, 1 Enabled,
        /// 2 Disabled. Auto takes a frame less than twice as wide as high as a single view; a wider
        /// one is already side by side.
        /// </summary>
        public static bool determineFake3d(int fake3dMode, int width, int height)
        {
            switch (fake3dMode)
            {
                case 1: return true;
                case 2: return false;
                default: return height > 0 && width < 2 * height;
            }
        }
    }

    /// <summary>The connected phone, as the engine reports it.</summary>
    public class DeviceSettings
    {
        public int width;
        public int height;
        public string brand;
        public string version;
    }
}
