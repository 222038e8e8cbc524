/*
 * Passes each scaled pose to the SteamVR driver as the headset. The static height and zoom offsets
 * are added to y and z, and the yaw and pitch offsets are added before conversion to radians. When
 * the external input setting is FreePIE IO, startInternal opens the FreePIEIO map. Each pose then
 * also reads both controller slots from it and forwards them relative to an origin captured after
 * resetNolo. A lock shared by stopInternal and processSensorData keeps the map from being disposed
 * mid-read.
 */
using System.Runtime.InteropServices;
using FreePIE.Core.Plugins.MemoryMapping;
using PhoneVR_host;
using tgui.data;
using tgui.video;

namespace tgui.sensor
{
    /// <summary>
    /// Hands the head pose to the SteamVR driver, with the head offsets of the SteamVR tab. With
    /// FreePIE IO as external input it also hands on the two controllers FreePIE writes.
    /// </summary>
    class SteamVRSensorReceive : SensorReceive
    {
        private const string FREEPIE_IO = "FreePIEIO";
        private const int EXT_FREEPIE = 1;

        /// <summary>
        /// These are static, so setZoom and setHeight can set them without an instance. Every
        /// instance shares them, and they apply from the next pose.
        /// </summary>
        private static float zoom;
        private static float height;

        private MappedMemory<FreePieControllers> freePie;
        /// <summary>
        /// Set by resetNolo and cleared by the next pass that reads the controllers. Until the
        /// first recentre, both origins are default, so positions pass through as FreePIE wrote
        /// them.
        /// </summary>
        private bool recentre;
        private FreePieSlot leftOrigin, rightOrigin;

        /// <summary>Forward offset of the head (0 to -0.5).</summary>
        public static void setZoom(float value)
        {
            zoom = value;
        }

        /// <summary>Height offset of the head (-0.5 to 0.5).</summary>
        public static void setHeight(float value)
        {
            height = value;
        }

        protected override void startInternal()
        {
            UIManager.message("Starting SteamVR tracking");
            // 1 selects FreePIE IO. Values above it only print a message, so no controller poses
            // are sent, and with lower values only the head is sent.
            if (settings.extSteamVR == EXT_FREEPIE)
            {
                freePie = new MappedMemory<FreePieControllers>(FREEPIE_IO);
            }
            else if (settings.extSteamVR > EXT_FREEPIE)
            {
                UIManager.message("Nolo input needs a Nolo device, which is not here");
            }
        }

        protected override void stopInternal()
        {
            UIManager.message("Stopping SteamVR tracking");
            lock (this)
            {
                freePie?.Dispose();
                freePie = null;
            }
        }

        internal override void processSensorData(float[] sensorData)
        {
            // Example: y 0.1 with height 0.2 gives 0.3, z 0 with zoom -0.3 gives -0.3, and pitch
            // 10 + pitchOffset 5 = 15 degrees, about 0.262 rad. The head pose is sent before the
            // lock is taken.
            TSixDof head = new TSixDof
            {
                x = sensorData[0],
                y = sensorData[1] + height,
                z = sensorData[2] + zoom,
                yaw = degreeToRadian(sensorData[3] + yawOffset),
                pitch = degreeToRadian(sensorData[4] + settings.pitchOffset),
                roll = degreeToRadian(sensorData[5])
            };
            FrameCaptureSteamVR.phoneVR.SetDevicePose(EPVR_Device.eDevice_HMD, head);
            lock (this)
            {
                if (freePie != null)
                {
                    FreePieControllers controllers = freePie.Read();
                    // The check follows the read inside the lock, so the origin is the pose read
                    // in this same pass. While no map is open, recentre stays set.
                    if (recentre)
                    {
                        leftOrigin = controllers.left;
                        rightOrigin = controllers.right;
                        recentre = false;
                    }
                    FrameCaptureSteamVR.phoneVR.SetDevicePose(EPVR_Device.eDevice_CTRL_L, controllers.left.pose(leftOrigin));
                    FrameCaptureSteamVR.phoneVR.SetDevicePose(EPVR_Device.eDevice_CTRL_R, controllers.right.pose(rightOrigin));
                }
            }
        }

        /// <summary>
        /// The controllers' current places become their origin.
        /// </summary>
        public override void resetNolo()
        {
            recentre = true;
        }

        /// <summary>
        /// One controller as FreePIE IO writes it: angles in radians, position in metres.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FreePieSlot
        {
            public int dataId;
            public float yaw, pitch, roll, x, y, z;

            internal TSixDof pose(FreePieSlot origin)
            {
                // Only position is made relative, and angles and dataId are not. E.g. x 0.6 with
                // origin x 0.5 gives 0.1 m.
                return new TSixDof { yaw = yaw, pitch = pitch, roll = roll, x = x - origin.x, y = y - origin.y, z = z - origin.z };
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FreePieControllers
        {
            public FreePieSlot left;
            public FreePieSlot right;
        }
    }
}
