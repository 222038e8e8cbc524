// Stand-in for the streaming engine library (encoder, phone link, position-tracking plug-ins).
// The engine and the phone it serves can't be had here: start() connects a simulated phone that
// takes frames and sends back a slowly turning head pose.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using tglib.data;

namespace tglib
{
    public class TGManager
    {
        public delegate void StatusCallback(int status, object extraData);
        public delegate void InfoCallback(int level, int code, string msg);
        public delegate void SpeedCallback(int fps, int sps);

        private const int PHONE_FPS = 60;
        private const string TRACKER = "Simulated camera";
        private const string BALL_TRACKER = "Simulated colour ball";
        private const string INSTRUCTIONS = "https://www.vrstream.example/vr-help/#position-tracking";

        private readonly string appId;
        private StatusCallback statusCallback;
        private InfoCallback infoCallback;
        private SpeedCallback speedCallback;
        private DataBridge.SensorCallback sensorCallback;
        private DataBridge.RequestBitmapCallback requestBitmap;
        private volatile bool running;
        private Thread phoneThread;
        private Bitmap lastFrame;
        private readonly DeviceSettings phone = new DeviceSettings { width = 1920, height = 1080, brand = null, version = "2.1.5" };

        public object[] staticParams;
        public object[] sensorParams;
        public object[] positionTracker;
        public int videoQuality;
        public bool motionBoost;
        public int compressionHints;
        public readonly Dictionary<int, int> commands = new Dictionary<int, int>();
        public readonly Dictionary<string, object> trackerParameters = new Dictionary<string, object>();

        public TGManager(string appId)
        {
            this.appId = appId;
        }

        public void setStaticParams(int streamMode, int videoPort, int sensorMode, int sensorPort, int qualityCompression, bool motionBoost, int lensMode, bool fakeRoll, bool queueFrames, bool fastCompression, bool full, string forcedIP, bool usbAdb)
        {
            staticParams = new object[] { streamMode, videoPort, sensorMode, sensorPort, qualityCompression, motionBoost, lensMode, fakeRoll, queueFrames, fastCompression, full, forcedIP, usbAdb };
        }

        public void setSensorParams(int[] sensorOrder, int predictiveRotation, int predictivePosition, int deadZone)
        {
            sensorParams = new object[] { sensorOrder, predictiveRotation, predictivePosition, deadZone };
        }

        public void setPositionTracker(string pluginName, string device, bool positionalKeys, bool doPreview)
        {
            positionTracker = new object[] { pluginName, device, positionalKeys, doPreview };
        }

        public void setInfoCallbacks(bool active, StatusCallback status, InfoCallback info, SpeedCallback speed)
        {
            statusCallback = active ? status : null;
            infoCallback = active ? info : null;
            speedCallback = active ? speed : null;
        }

        public void setDataBitmapCallbacks(DataBridge.SensorCallback sensor, DataBridge.RequestBitmapCallback bitmap)
        {
            sensorCallback = sensor;
            requestBitmap = bitmap;
        }

        /// <summary>
        /// Reports that it waits for the phone, then the simulated phone connects on its own thread.
        /// </summary>
        public void start(Dictionary<string, string> extraParams)
        {
            running = true;
            statusCallback?.Invoke(1, null);
            phoneThread = new Thread(phone_run) { IsBackground = true };
            phoneThread.Start();
        }

        private void phone_run()
        {
            Thread.Sleep(200);
            if (!running)
            {
                return;
            }
            statusCallback?.Invoke(2, "{\"deviceType\":\"simulated phone\",\"full\":false}");
            int frames = 0, samples = 0;
            float yaw = 0;
            DateTime second = DateTime.Now;
            while (running)
            {
                Bitmap frame = requestBitmap?.Invoke();
                if (frame != null)
                {
                    lastFrame = frame;
                    frames++;
                }
                DataBridge.SensorCallback sensor = sensorCallback;
                if (sensor != null)
                {
                    yaw = (yaw + 0.5f) % 360;
                    sensor(new float[] { 0, 0, 0, yaw, 0, 0 });
                    samples++;
                }
                if ((DateTime.Now - second).TotalMilliseconds >= 1000)
                {
                    speedCallback?.Invoke(frames, samples);
                    frames = samples = 0;
                    second = DateTime.Now;
                }
                Thread.Sleep(1000 / PHONE_FPS);
            }
        }

        public void stop(bool closing)
        {
            running = false;
            if (phoneThread != null && phoneThread != Thread.CurrentThread)
            {
                phoneThread.Join(1000);
            }
            phoneThread = null;
        }

        public void sendCmd(int key, int value)
        {
            lock (commands)
            {
                commands[key] = value;
            }
        }

        public void sendBmp(Bitmap bmp)
        {
            lastFrame = bmp;
        }

        public void setVideoQuality(int qualityCompression, bool motionBoost)
        {
            videoQuality = qualityCompression;
            this.motionBoost = motionBoost;
        }

        public void updateCompressionHint(bool increase)
        {
            compressionHints += increase ? 1 : -1;
        }

        /// <summary>
        /// Saves the last frame of a running session as a PNG in the program's folder under Documents.
        /// </summary>
        public void takeScreenshot()
        {
            Bitmap frame = lastFrame;
            if (!running || frame == null)
            {
                return;
            }
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR");
            Directory.CreateDirectory(folder);
            lock (frame)
            {
                frame.Save(Path.Combine(folder, "screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png"), ImageFormat.Png);
            }
            infoCallback?.Invoke(1, 0, "Screenshot saved in " + folder);
        }

        public DeviceSettings getDeviceSettings()
        {
            return phone;
        }

        public string initPositionTrackers()
        {
            return "2 trackers";
        }

        /// <summary>
        /// The camera tracker, then the colour-ball tracker, which takes the ball's colour range.
        /// </summary>
        public Dictionary<string, string[]> listPositionTrackersWithDevices()
        {
            return new Dictionary<string, string[]>
            {
                { TRACKER, new string[] { "Simulated device" } },
                { BALL_TRACKER, new string[] { "Simulated device" } }
            };
        }

        public string getPositionTrackerDescription()
        {
            string name = positionTracker?[0] as string;
            return TRACKER.Equals(name) || BALL_TRACKER.Equals(name) ? name + ": a tracker with no camera behind it" : null;
        }

        public Bitmap getPositionTrackerPreview()
        {
            return new Bitmap(160, 120);
        }

        public string getPositionTrackerInstructions(string trackerName)
        {
            return TRACKER.Equals(trackerName) || BALL_TRACKER.Equals(trackerName) ? INSTRUCTIONS : null;
        }

        public void setTrackerParameter(string name, object value)
        {
            trackerParameters[name] = value;
        }
    }
}
