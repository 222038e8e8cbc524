using System;
using tgui.data;
using tgui.video;

namespace tgui.sensor
{
    /// <summary>
    /// Base of the head-tracking outputs that this program serves itself. The engine hands each
    /// pose (x, y, z, yaw, pitch, roll in degrees) to sensorValuesCallback; the scale is applied
    /// and the subclass passes it on.
    /// </summary>
    abstract class SensorReceive
    {
        public delegate void DeliverSensorCmd(int cmd, int value);

        /// <summary>Turns the view by value degrees.</summary>
        public const int CMD_TURN = 1;
        /// <summary>value 1 holds the head tracking back, 0 lets it go on.</summary>
        public const int CMD_IGNORE = 2;

        /// <summary>Inverted at trackbar 0.</summary>
        private const int INVERTED_ZERO = -100000;
        /// <summary>The rotation trackbars' default (30, stored as 31) is 1:1; the position ones' is 1.</summary>
        private static readonly float[] UNIT_SCALE = { 1, 1, 1, 31, 31, 31 };

        protected UISettings settings;
        protected UIManager uiManager;
        protected FrameCapture frameCapture;
        protected int yawOffset;
        private float[] scale = { 1, 1, 1, 1, 1, 1 };
        private volatile bool ignore;

        /// <summary>
        /// The receiver the session needs: SteamVR capture hands the pose to the SteamVR driver,
        /// the other captures to the chosen sensor output. None (the engine's own Euler angles)
        /// and FreePIE redirect have none: null.
        /// </summary>
        public static SensorReceive getInstance(UISettings settings, UIManager uiManager)
        {
            SensorReceive receiver = null;
            if (settings.captureMode.captureMode == UISettings.CaptureMode.STEAMVR)
            {
                receiver = new SteamVRSensorReceive();
            }
            else
            {
                switch (settings.sensorType.mode)
                {
                    case UISettings.SensorMode.MOUSE: receiver = new MouseSensorReceive(); break;
                    case UISettings.SensorMode.FREETRACK:
                    case UISettings.SensorMode.FREETRACK_ALT:
                    case UISettings.SensorMode.TRACKIR:
                    case UISettings.SensorMode.AUTO: receiver = new FreeTrackSensorReceive(); break;
                    case UISettings.SensorMode.FREEPIEIO: receiver = new FreePieSensorReceive(); break;
                    case UISettings.SensorMode.OPENTRACK_REDIRECT: receiver = new OpenTrackSensorReceive(); break;
                    case UISettings.SensorMode.DESKTOP: receiver = new DesktopSensorReceive(); break;
                    case UISettings.SensorMode.VIREIO: receiver = new VireioSensorReceive(); break;
                }
            }
            if (receiver != null)
            {
                receiver.settings = settings;
                receiver.uiManager = uiManager;
                receiver.yawOffset = settings.yawOffset;
            }
            return receiver;
        }

        public void start()
        {
            startInternal();
        }

        public void stop()
        {
            stopInternal();
        }

        protected abstract void startInternal();

        protected abstract void stopInternal();

        internal abstract void processSensorData(float[] sensorData);

        /// <summary>
        /// x, y, z, yaw, pitch, roll: each the trackbar value + 1, negative when inverted.
        /// </summary>
        public void setScale(int[] sensorScale)
        {
            float[] factors = new float[6];
            for (int i = 0; i < 6; i++)
            {
                factors[i] = sensorScale[i] == INVERTED_ZERO ? -1 / UNIT_SCALE[i] : sensorScale[i] / UNIT_SCALE[i];
            }
            scale = factors;
        }

        public void setFrameCapture(FrameCapture frameCapture)
        {
            this.frameCapture = frameCapture;
        }

        public void sensorValuesCallback(float[] values)
        {
            float[] scaled = new float[6];
            for (int i = 0; i < 6; i++)
            {
                scaled[i] = values[i] * scale[i];
            }
            if (ignore)
            {
                holdSensorData(scaled);
                return;
            }
            processSensorData(scaled);
        }

        /// <summary>
        /// A pose that comes while the Ignore key is held: not passed on.
        /// </summary>
        protected virtual void holdSensorData(float[] sensorData)
        {
        }

        public void sensorCmdCallback(int cmd, int value)
        {
            switch (cmd)
            {
                case CMD_TURN: yawOffset += value; break;
                case CMD_IGNORE: ignore = value != 0; break;
            }
        }

        /// <summary>
        /// Re-centres the external controllers; only the SteamVR output has any.
        /// </summary>
        public virtual void resetNolo()
        {
        }

        /// <summary>
        /// The same angle between -180 and 180 degrees.
        /// </summary>
        protected static float wrapDegrees(float degrees)
        {
            return degrees - 360 * (float)Math.Round(degrees / 360);
        }

        protected static float degreeToRadian(float degrees)
        {
            return (float)(degrees * Math.PI / 180);
        }
    }
}
