using System.Collections.Generic;
using tgui.data;

namespace tgui.utils
{
    /// <summary>
    /// What the program reports about its use. Nothing is sent anywhere: the reports are kept for
    /// this run and written to the log.
    /// </summary>
    public class Analytics
    {
        private static Analytics instance;

        private readonly List<string> reports = new List<string>();
        private bool sessionRunning = false;
        private int sessionsCompleted = 0;

        public static Analytics getInstance()
        {
            if (instance == null)
            {
                instance = new Analytics();
            }
            return instance;
        }

        private void report(string what)
        {
            lock (reports)
            {
                reports.Add(what);
            }
            Utils.miniLog("Analytics: " + what);
        }

        public void startSession()
        {
            sessionRunning = true;
            report("session started");
        }

        /// <summary>
        /// Called for every stop; only a session that had started counts as completed.
        /// </summary>
        public void stopSession(UISettings settings, bool hotspot, long avgFps, long avgSps)
        {
            if (sessionRunning)
            {
                sessionsCompleted++;
            }
            sessionRunning = false;
            report("session stopped, capture " + settings.captureMode.name + ", sensor " + settings.sensorType.name + ", hotspot " + hotspot + ", fps " + avgFps + ", sps " + avgSps);
        }

        public void lastDevice(string device)
        {
            report("device " + device);
        }

        public void fullVersion(bool full)
        {
            report("full version " + full);
        }

        public void headmount(string name)
        {
            report("headmount " + name);
        }

        public void guideCompleted(string guide)
        {
            report("guide completed " + guide);
        }

        /// <summary>
        /// Someone who has streamed in this run.
        /// </summary>
        public bool powerUser()
        {
            return sessionsCompleted > 0;
        }
    }
}
