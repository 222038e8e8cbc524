/*
 * Ties the main window to a TGManager session and to the frame capture, sensor receiver and action
 * processor that run beside it. One instance, stored by the constructor in a static field, is
 * reached through getInstance, getActionProcessor and the static message methods. start pushes
 * settings to the manager and sets the state to TRANSITION_TO_START. The manager then reports back
 * through statusCallback: status 2 launches capture, sensors and actions and marks the session
 * STARTED, while status 0 or a call to stop tears them down. Lens calibration values held in
 * thousandths are divided by 1000 and sent as integer millionths, and speedCallback sums frame and
 * sensor rates for the averages reported when a session stops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using tgui.actions;
using tgui.data;
using tgui.forms;
using tgui.lang;
using tgui.sensor;
using tgui.utils;
using tgui.video;
using tglib;
using tglib.data;

namespace tgui
{
    class UIManager
    {
        /// <summary>
        /// Lifecycle values held in state: start moves STOPPED to TRANSITION_TO_START,
        /// statusCallback status 2 moves it to STARTED, and stop passes from either of those
        /// through TRANSITION_TO_STOP back to STOPPED.
        /// </summary>
        private const int STOPPED = 0;
        private const int TRANSITION_TO_START = 1;
        private const int TRANSITION_TO_STOP = 2;
        private const int STARTED = 3;

        /// <summary>
        /// Running totals and sample counts of the fps and sps values given to speedCallback; stop
        /// divides them into session averages and then zeroes all four.
        /// </summary>
        private long fpsSum = 0;
        private int fpsCount = 0;
        private long spsSum = 0;
        private int spsCount = 0;

        /// <summary>
        /// Assigned only on the constructor's background thread, so members that use the form
        /// depend on that thread having run.
        /// </summary>
        private tgui.forms.MainForm mainForm;
        internal UISettings settings;
        private TGManager tgManager;
        private FrameCapture frameCapture;
        private SensorReceive sensorReceive;
        internal ActionProcessor actionProcessor;

        /// <summary>
        /// Starts at 0, which is STOPPED.
        /// </summary>
        private int state;

        /// <summary>
        /// Last fps value passed to speedCallback, kept static so it can be read without the
        /// instance.
        /// </summary>
        public static int currentFps = 0;

        /// <summary>
        /// Parsed by start as dd/MM/yyyy; once the current time is past it, start refuses to begin
        /// a session.
        /// </summary>
        static readonly string DATE = "16/08/2018";

        /// <summary>
        /// Returns null until the constructor has stored the instance.
        /// </summary>
        static internal UIManager getInstance()
        {
            return UIManager.instance;
        }

        //Main UI constructor
        //This constructor calls back to MainForm
        public UIManager(MainForm mainForm, string configFile)
        {
            // The splash is shown on the calling thread before the rest of the setup moves to a
            // background thread.
            SplashScreen splash = new SplashScreen();
            splash.Show();

            Analytics.getInstance();
            // The instance is stored before the worker thread starts, so getInstance works at once
            // even though mainForm and tgManager are still unset.
            UIManager.instance = this;

            // The worker sleeps 2000 ms before building the manager and wiring the form, then
            // hides the splash through the splash's own UI thread whether or not setup succeeded.
            new Thread(() =>
            {
                //Wait for splash...
                Thread.Sleep(2000);
                try
                {
                    Utils.miniLog("App init");
                    tgManager = new TGManager("tguiva");
                    actionProcessor = new ActionProcessor();

                    this.mainForm = mainForm;
                    // The form's main switch is routed to bigSwitchClick, which picks start or
                    // stop from the current state.
                    mainForm.setBigSwitch_Click((sender, e) =>
                    {
                        bigSwitchClick();
                    });
                    // Sensor order, predictive values and dead zone go straight to the manager;
                    // scale is applied only when sensorReceive exists, which is after the first
                    // start.
                    mainForm.setDynamicParams_Change((sensorScale, sensorOrder, predictiveRotation, predictivePosition, deadZone) =>
                    {
                        tgManager.setSensorParams(sensorOrder, predictiveRotation, predictivePosition, deadZone);
                        if (sensorReceive != null)
                        {
                            sensorReceive.setScale(sensorScale);
                        }
                    });
                    mainForm.setGrabAction_Click(actionProcessor.grabAction);
                    mainForm.initForm(configFile, this);
                    // The form begins in its stopped layout.
                    mainForm.setFormStopped(null, null, false);
                }
                catch (Exception e)
                {
                    // A setup failure is shown both in the form and in a message box, and control
                    // still falls through to hide the splash.
                    mainForm.message(UIConsts.MSG_LEVEL.INFO_ERROR, "Manager init: " + e, true);
                    MessageBox.Show(e.ToString(), "Unexpected init error, app might not work properly", MessageBoxButtons.OK);
                }
                splash.UIThread(() =>
                {
                    splash.Hide();
                    mainForm.showForm(false);
                    //If newer version show warning
                    if (Properties.Settings.Default.latestVersion != null && !Properties.Settings.Default.latestVersion.Trim().Equals("") && Utils.isNewerVersion(Properties.Settings.Default.latestVersion))
                    {
                        // The warning appears only when the stored latest version is non-blank and
                        // Utils.isNewerVersion accepts it.
                        message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("msgNewServer"), Properties.Settings.Default.latestVersion));
                    }
                });
            }).Start();
        }

        /// <summary>
        /// Same signature as infoCallback: level, code and message text.
        /// </summary>
        public delegate void DeliverMsg(int level, int code, string msg);

        //Initializes and calls back to MainForm
        public void initPositionTrackers()
        {
            // Tracker discovery runs on a background thread. A result starting with "Err" is shown
            // as console text; otherwise an empty or null device list gets a console message
            // instead of a tracker setup.
            new Thread(() =>
            {
                try
                {
                    Dictionary<string, string[]> positionTrackers = null;
                    string trackerInit = tgManager.initPositionTrackers();
                    if (trackerInit.StartsWith("Err"))
                    {
                        mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, trackerInit, true);
                    }
                    else
                    {
                        positionTrackers = tgManager.listPositionTrackersWithDevices();
                        if (positionTrackers != null && positionTrackers.Count > 0)
                        {
                            //Plugins OK - set UI
                            mainForm.initFormPositionTracker(positionTrackers);
                        }
                        else
                        {
                            //Tell ugser to copy library
                            mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, "No plugins or compatible devices found " + trackerInit, true);
                        }
                    }
                }
                catch (Exception e)
                {
                    mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, "Tracking init: " + e, true);
                    Utils.miniLog("Plugin init exception " + e);
                }
            }).Start();
        }
       
        /// <summary>
        /// Static access to the action processor; requires the constructor's worker thread to have
        /// created it.
        /// </summary>
        public static ActionProcessor getActionProcessor()
        {
            return UIManager.instance.actionProcessor;
        }

        /// <summary>
        /// Pressing during TRANSITION_TO_START stops the session in progress, and a press during
        /// TRANSITION_TO_STOP is ignored.
        /// </summary>
        internal void bigSwitchClick()
        {
            switch (state)
            {
                case STOPPED: start(); break;
                case TRANSITION_TO_START:
                case STARTED: stop(true); break;
                case TRANSITION_TO_STOP: break;
            }
        }

        public void start()
        {
            if (DATE != null)
            {
                // The parse uses the invariant culture so the fixed string reads the same under
                // any locale. The early return comes before the state is changed, so the state
                // stays STOPPED.
                DateTime expiryDate = DateTime.ParseExact(DATE, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                if (expiryDate.CompareTo(DateTime.Now) < 0)
                {
                    MessageBox.Show(Localisation.getInstance().getMsg("msgOutdated"));
                    return;
                }
            }

            //Get settings from UI
            state = TRANSITION_TO_START;
            // The form is put into its transition layout before settings are read from it.
            mainForm.setFormTransition();
            settings = mainForm.getSettings();

            // The receiver is obtained here but is only started in statusCallback once a device
            // connects.
            sensorReceive = SensorReceive.getInstance(settings, this);

            // Sensor type mode 7 selects manager mode 0; every other sensor type selects mode 1.
            int mode = 1;
            if (settings.sensorType.mode == 7)
            {
                //O Euler
                mode = 0;
            }

            // Capture mode 4 replaces the user's fake-3D mode with 2.
            int lensMode = settings.fake3dMode;
            if (settings.captureMode.captureMode == 4)
            {
                //Inform low latency for SteamVR
                lensMode = 2;
            }

            // The flag overrides the capture mode's own stream mode with 2.
            int streamMode = settings.captureMode.streamMode;
            if (settings.useMoonlight)
            {
                //Inform low latency for moonlight
                streamMode = 2;
            }
            Utils.miniLog("Capture " + streamMode);
            // The licence flag is true only when the stored validated string equals the one
            // recomputed from the stored licence and this machine's unique id.
            tgManager.setStaticParams(
                streamMode, 
                settings.videoPort, 
                mode, 
                settings.sensorPort, 
                settings.qualityCompression, 
                settings.motionBoost, 
                lensMode, 
                settings.fakeRoll, 
                settings.queueFrames,
                settings.fastCompression,
                Properties.Settings.Default.validated == Licensing.getValidatedLicenseString(Properties.Settings.Default.license, Utils.getUniqueId()),
                settings.forcedIP,
                settings.usbAdb
            );
            // Predictive position is fixed at 0 here, while the form's dynamic-params handler
            // passes the form's value on later changes.
            tgManager.setSensorParams(settings.sensorOrder, settings.predictiveRotation, 0, settings.deadZone);

            if (settings.positionPluginName != null)
            {
                // The preview thread polls the tracker until the state returns to STOPPED. The
                // colour ranges are sent as RGB float triples after the tracker is chosen.
                tgManager.setPositionTracker(settings.positionPluginName, settings.positionDevice, settings.positionalKeys, settings.doPreview);
                if (settings.doPreview)
                {
                    new Thread(pictureBoxRefresh).Start();
                }
                String description = tgManager.getPositionTrackerDescription();
                message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_LOW, description);
                message(description);
                setTrackerParameter("lowRange", new float[3] { settings.lowColor.R, settings.lowColor.G, settings.lowColor.B });
                setTrackerParameter("highRange", new float[3] { settings.highColor.R, settings.highColor.G, settings.highColor.B });
            }
            else
            {
                // With no plugin named, the manager is told to use no tracker and no preview.
                tgManager.setPositionTracker(null, null, false, false);
            }

            // Callbacks are registered before the manager starts, so its status, info and rate
            // reports reach this instance from the start.
            tgManager.setInfoCallbacks(true, statusCallback, infoCallback, speedCallback);
            Dictionary<string, string> extraParams = null;
            // Only sensor type mode 9 passes extra parameters; otherwise the manager receives
            // null.
            if (settings.sensorType.mode == 9)
            {
                extraParams = new Dictionary<string, string>();
                extraParams.Add("cameraOnAtPitchDegrees", "45");
            }
            // The session is still in TRANSITION_TO_START after this call; it becomes STARTED only
            // when statusCallback receives status 2.
            tgManager.start(extraParams);

            //Warn of the USB driver easy install here:
            if (settings.forcedIP == "192.168.42.129")
            {
                // Shown only when the forced IP equals one fixed address.
                message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_HIGH, Localisation.getInstance().getMsg("msgUSBDriver"));
            }
        }

        /// <summary>
        /// Does nothing unless a session is starting or started. The averages use integer division
        /// and give 0 with no samples; for example, fps samples 59 and 60 average to 119 / 2 = 59.
        /// stopServer is false when the manager itself reported the stop through status 0.
        /// </summary>
        public void stop(bool stopServer, bool closingApp = false)
        {
            if (state == TRANSITION_TO_START || state == STARTED)
            {
                Analytics.getInstance().stopSession(settings, mainForm.isHotspotOn(), fpsCount == 0 ? 0 : fpsSum / fpsCount, spsCount == 0 ? 0 : spsSum / spsCount);
                // Counters are zeroed right after the averages are taken, so the next session
                // starts its own averages.
                fpsSum = spsSum = fpsCount = spsCount = 0;
                state = TRANSITION_TO_STOP;
                mainForm.setFormTransition();
                if (stopServer)
                {
                    tgManager.stop(false);
                }
                if (frameCapture != null)
                {
                    frameCapture.stop();
                }
                if (sensorReceive != null)
                {
                    sensorReceive.stop();
                }
                // The action processor is stopped unconditionally, so the constructor's worker
                // thread must have created it.
                actionProcessor.stop();
                mainForm.setFormStopped(null, null, false);
                // Set last, which also ends the preview polling loop.
                state = STOPPED;
            }
        }

        /// <summary>
        /// Fetches a tracker preview every 500 ms and passes non-null bitmaps to the form; it exits
        /// only when the state reads STOPPED.
        /// </summary>
        private void pictureBoxRefresh()
        {
            while (state != STOPPED)
            {
                Bitmap bmp = tgManager.getPositionTrackerPreview();
                if (bmp != null)
                {
                    mainForm.setPreview(bmp);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Scales by 1,000,000 and truncates to int, so 0.52 is sent as about 520000. Nothing is
        /// sent before the manager exists.
        /// </summary>
        public void sendAbsLensCmd(int key, float value)
        {
            if (tgManager != null)
            {
                tgManager.sendCmd(key, (int)(value * 1000000));
            }
        }

        /// <summary>
        /// Sends screen centre X (key 17) for an IPD in thousandths: a stored absolute centre moves
        /// by half the IPD's offset from 500, and with none stored (0) the IPD alone places it.
        /// </summary>
        internal void sendIpd(UISettings.LensCalibrationParams lensParams, int ipd)
        {
            // With absScreenCenterX 500 and ipd 540 this gives 0.5 + (0.54 - 0.5) / 2 = 0.52. With
            // absScreenCenterX 0 and ipd 540 it gives 0.54.
            sendAbsLensCmd(17, lensParams.absScreenCenterX == 0 ? ipd / 1000.0f : lensParams.absScreenCenterX / 1000.0f + ((ipd / 1000.0f - 0.5f) / 2));
        }

        /// <summary>
        /// Sends the integer unchanged; it is skipped when there is no manager.
        /// </summary>
        public void sendCmd(int key, int value)
        {
            if (tgManager != null)
            {
                tgManager.sendCmd(key, value);
            }
        }

        public void sendBmp(Bitmap bmp)
        {
            if (tgManager != null)
            {
                tgManager.sendBmp(bmp);
            }
        }

        /// <summary>
        /// Sends either the absolute or the categorical lens set, then brightness and contrast.
        /// Nothing is sent without a manager or when lensParams is null.
        /// </summary>
        internal void setCalibration(UISettings.LensCalibrationParams lensParams)
        {
            if (tgManager != null && lensParams != null)
            {
                // Screen centre X folds absIpd in the same way as sendIpd, without sendIpd's zero
                // case; for example, absScreenCenterX 480 and absIpd 520 give 0.48 + 0.01 = 0.49.
                if (lensParams.absoluteValues)
                {
                    //Send as float and user will adjust EAC accordingly
                    //screenCenterX
                    sendAbsLensCmd(17, ((float)lensParams.absScreenCenterX / 1000.0f) + ((((float)lensParams.absIpd) / 1000.0f) - 0.5f) / 2.0f);
                    //screenCenterY
                    sendAbsLensCmd(18, ((float)lensParams.absScreenCenterY / 1000.0f));
                    //scaleX
                    sendAbsLensCmd(21, ((float)lensParams.absScaleX / 1000.0f));
                    //scaleY
                    sendAbsLensCmd(22, ((float)lensParams.absScaleY / 1000.0f));
                    //scaleInX
                    sendAbsLensCmd(23, ((float)lensParams.absScaleInX / 1000.0f));
                    //scaleInY
                    sendAbsLensCmd(24, ((float)lensParams.absScaleInY / 1000.0f));
                    //lensCenterX
                    sendAbsLensCmd(19, ((float)lensParams.absLensCenterX / 1000.0f));
                    //lensCenterY
                    sendAbsLensCmd(20, ((float)lensParams.absLensCenterY / 1000.0f));
                    //warpX
                    sendAbsLensCmd(25, ((float)lensParams.absWarpX / 1000.0f));
                    //warpY
                    sendAbsLensCmd(26, ((float)lensParams.absWarpY / 1000.0f));
                    //warpZ
                    sendAbsLensCmd(27, ((float)lensParams.absWarpZ / 1000.0f));
                    //warpW
                    sendAbsLensCmd(28, ((float)lensParams.absWarpW / 1000.0f));
                    //chroma
                    sendAbsLensCmd(29, ((float)lensParams.absChroma / 1000.0f));
                }
                else
                {
                    //Categorical - update
                    sendCmd(1, lensParams.screenCenterX);
                    // Categorical values go out as plain integers under keys 1 to 12, with no
                    // scaling.
                    sendCmd(2, lensParams.screenCenterY);
                    sendCmd(3, lensParams.lensCenterX);
                    sendCmd(4, lensParams.lensCenterY);
                    sendCmd(5, lensParams.scaleX);
                    sendCmd(6, lensParams.scaleY);
                    sendCmd(7, lensParams.scaleInX);
                    sendCmd(8, lensParams.scaleInY);
                    sendCmd(9, lensParams.warpX);
                    sendCmd(10, lensParams.warpY);
                    sendCmd(11, lensParams.warpZ);
                    sendCmd(12, lensParams.warpW);

                    //Chroma also sent as float
                    if (settings.currentParams.absScreenCenterX != 0)
                    {
                        //We also should re-send ipd based screen_center_x as float (in case it was changed by last cal params) - less sensitive than using the categorical
                        sendAbsLensCmd(17, ((float)settings.currentParams.absScreenCenterX / 1000.0f) + ((((float)settings.currentParams.absIpd) / 1000.0f) - 0.5f) / 2.0f);
                    }
                    // Chroma, like the IPD-based centre above it, is read from
                    // settings.currentParams rather than from lensParams.
                    sendAbsLensCmd(29, ((float)settings.currentParams.absChroma / 1000.0f));
                }

                //Brightness and contrast sent as floats
                if (settings != null)
                {
                    //brightness
                    sendAbsLensCmd(30, ((float)settings.brightness / 1000.0f));
                    //contrast
                    sendAbsLensCmd(31, ((float)settings.contrast / 1000.0f));
                }
            }
        }

        /// <summary>
        /// Resets the stored lens parameters, re-sends the reset set using the same key layout as
        /// setCalibration, then sends the IPD unless ipdValue is -1. Returns false, with nothing
        /// sent, when no settings have been loaded by a start.
        /// </summary>
        internal bool resetCalibration(int ipdValue)
        {
            if (settings != null)
            {
                settings.resetLensCalibrationParameters();
            }
            //Update server
            if (tgManager != null && settings != null)
            {
                // These are the values that resetLensCalibrationParameters just wrote.
                if (settings.currentParams.absoluteValues)
                {
                    sendAbsLensCmd(17, ((float)settings.currentParams.absScreenCenterX / 1000.0f) + ((((float)settings.currentParams.absIpd) / 1000.0f) - 0.5f) / 2.0f);
                    //screenCenterY
                    sendAbsLensCmd(18, ((float)settings.currentParams.absScreenCenterY / 1000.0f));
                    //scaleX
                    sendAbsLensCmd(21, ((float)settings.currentParams.absScaleX / 1000.0f));
                    //scaleY
                    sendAbsLensCmd(22, ((float)settings.currentParams.absScaleY / 1000.0f));
                    //scaleInX
                    sendAbsLensCmd(23, ((float)settings.currentParams.absScaleInX / 1000.0f));
                    //scaleInY
                    sendAbsLensCmd(24, ((float)settings.currentParams.absScaleInY / 1000.0f));
                    //lensCenterX
                    sendAbsLensCmd(19, ((float)settings.currentParams.absLensCenterX / 1000.0f));
                    //lensCenterY
                    sendAbsLensCmd(20, ((float)settings.currentParams.absLensCenterY / 1000.0f));
                    //warpX
                    sendAbsLensCmd(25, ((float)settings.currentParams.absWarpX / 1000.0f));
                    //warpY
                    sendAbsLensCmd(26, ((float)settings.currentParams.absWarpY / 1000.0f));
                    //warpZ
                    sendAbsLensCmd(27, ((float)settings.currentParams.absWarpZ / 1000.0f));
                    //warpW
                    sendAbsLensCmd(28, ((float)settings.currentParams.absWarpW / 1000.0f));
                    //chroma
                    sendAbsLensCmd(29, ((float)settings.currentParams.absChroma / 1000.0f));
                }
                else
                {
                    //Categorical - update
                    sendCmd(1, settings.currentParams.screenCenterX);
                    sendCmd(2, settings.currentParams.screenCenterY);
                    sendCmd(3, settings.currentParams.lensCenterX);
                    sendCmd(4, settings.currentParams.lensCenterY);
                    sendCmd(5, settings.currentParams.scaleX);
                    sendCmd(6, settings.currentParams.scaleY);
                    sendCmd(7, settings.currentParams.scaleInX);
                    sendCmd(8, settings.currentParams.scaleInY);
                    sendCmd(9, settings.currentParams.warpX);
                    sendCmd(10, settings.currentParams.warpY);
                    sendCmd(11, settings.currentParams.warpZ);
                    sendCmd(12, settings.currentParams.warpW);
                    //chroma
                    sendAbsLensCmd(29, ((float)settings.currentParams.absChroma / 1000.0f));
                }
                // -1 means the caller has no IPD to apply.
                if (ipdValue != -1)
                {
                    sendIpd(settings.currentParams, ipdValue);
                }
            }
            // True means the reset was applied, even if no manager existed to receive it.
            return settings != null;
        }

        /// <summary>
        /// Shorthand for a DEBUG message, which always goes to the console.
        /// </summary>
        public static void message(string msg)
        {
            message(UIConsts.MSG_TYPE.DEBUG, UIConsts.MSG_LEVEL.CONSOLE, msg);
        }

        /// <summary>
        /// Static routing that needs the instance and its form to exist. A CRITICAL message first
        /// stops any starting or started session and is always shown as INFO_ERROR; level is used
        /// only for USR_INFO.
        /// </summary>
        public static void message(UIConsts.MSG_TYPE type, UIConsts.MSG_LEVEL level, string msg)
        {
            switch (type)
            {
                case UIConsts.MSG_TYPE.CRITICAL:
                    if (instance.state == STARTED || instance.state == TRANSITION_TO_START)
                    {
                        instance.stop(true);
                    }
                    instance.mainForm.message(UIConsts.MSG_LEVEL.INFO_ERROR, msg, true);
                    break;
                case UIConsts.MSG_TYPE.USR_INFO:
                    instance.mainForm.message(level, msg, true);
                    break;
                case UIConsts.MSG_TYPE.DEBUG:
                    instance.mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, msg, true);
                    break;
            }
        }

        /// <summary>
        /// Returns null whenever no frame capture is running, which includes capture mode 2, the
        /// useMoonlight setting, and the time before the first connection.
        /// </summary>
        internal Bitmap getBitmapCopy()
        {
            if (frameCapture != null)
            {
                return frameCapture.getBitmapCopy();
            }
            return null;
        }

        /// <summary>
        /// Ignored when no frame capture exists.
        /// </summary>
        internal void updatedHudFix(List<float[]> hudFixes)
        {
            if (frameCapture != null)
            {
                frameCapture.setHudFixes(hudFixes);
            }
        }

        /// <summary>
        /// Applies only while STARTED and reads quality and motion boost from settings, so settings
        /// must be updated before this call.
        /// </summary>
        internal void updatedQuality()
        {
            if (state == STARTED)
            {
                if (tgManager != null)
                {
                    tgManager.setVideoQuality(settings.qualityCompression, settings.motionBoost);
                }
                if (frameCapture != null)
                {
                    frameCapture.reviewSetup();
                }
            }
        }

        /// <summary>
        /// The argument replaces settings.motionBoost for this call only; the stored setting is not
        /// changed.
        /// </summary>
        internal void updatedMotionBoost(bool active)
        {
            if (state == STARTED)
            {
                if (tgManager != null)
                {
                    tgManager.setVideoQuality(settings.qualityCompression, active);
                }
            }
        }

        /// <summary>
        /// increase true is reported to the user as image quality going lower.
        /// </summary>
        internal void updateCompressionHint(bool increase)
        {
            if (state == STARTED)
            {
                if (tgManager != null)
                {
                    message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.CONSOLE, "Image quality automatically adjusted " + (increase ? "lower" : "higher"));
                    tgManager.updateCompressionHint(increase);
                }     
            }
        }

        /// <summary>
        /// Status 1 means waiting for a connection, 2 means a device connected and the session can
        /// launch, and 0 means the manager stopped.
        /// </summary>
        public void statusCallback(int status, object extraData = null)
        {
            switch (status)
            {
                case 1:
                    // A forced IP picks the message that includes the address; otherwise only the
                    // two ports are shown.
                    if (settings.forcedIP != null)
                    {
                        mainForm.message(UIConsts.MSG_LEVEL.INFO_HIGH, string.Format(Localisation.getInstance().getMsg("msgWaitConnectIP"), settings.forcedIP, settings.videoPort,settings.sensorPort), true);
                    }
                    else
                    {
                        mainForm.message(UIConsts.MSG_LEVEL.INFO_HIGH, string.Format(Localisation.getInstance().getMsg("msgWaitConnect"), settings.videoPort, settings.sensorPort), true);
                    }
                    break;
                case 2:
                    if (settings.captureMode.captureMode == 4)
                    {
                        //Remind user to start SteamVR
                        message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_LOW, Localisation.getInstance().getMsg("msgStartSteamVR"));
                    }
                    // extraData is expected to be a JSON string. deviceType and full are recorded
                    // only when present, and a non-string value would fail the cast.
                    if (extraData != null)
                    {
                        Newtonsoft.Json.Linq.JObject info1 = Newtonsoft.Json.Linq.JObject.Parse((string)extraData);
                        Newtonsoft.Json.Linq.JToken token = info1["deviceType"];
                        if (token != null)
                        {
                            Analytics.getInstance().lastDevice(token.Value<string>());
                        }
                        token = info1["full"];
                        if (token != null)
                        {
                            Analytics.getInstance().fullVersion(token.Value<bool>());
                        }
                    }                    
                    Analytics.getInstance().startSession();
                    mainForm.setFormStarted();
                    // The device's reported width and height are copied into settings before
                    // capture is set up.
                    DeviceSettings ds = tgManager.getDeviceSettings();
                    settings.targetWidth = ds.width;
                    settings.targetHeight = ds.height;
                    mainForm.lockBrand(ds.brand);
                    // An unsupported client version stops the session and breaks out early, so
                    // capture is never launched and the state never reaches STARTED.
                    if (!Utils.isClientVersionValid(ds.version))
                    {
                        message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_ERROR, Localisation.getInstance().getMsg("msgWrongPhoneAppVersion"));
                        stop(true);
                        break;
                    }
                    // Calibration is sent only after the connection exists. The IPD is re-sent
                    // only when it differs from 500, since at 500 sendIpd's offset term is zero.
                    setCalibration(settings.currentParams);
                    if (settings.currentParams.absIpd != 500)
                    {
                        sendIpd(settings.currentParams, settings.currentParams.absIpd);
                    }                    
                    
                    //Now on to UI level - launch capture and action processor
                    FrameCapture.DeliverClientCmd del = null;
                    SensorReceive.DeliverSensorCmd delSensorCmd = null;
                    DataBridge.SensorCallback delSensorData = null;
                    DataBridge.RequestBitmapCallback delRequestBitmap = null;
                    // Frame capture runs only when capture mode is not 2 and useMoonlight is off;
                    // otherwise a capture left from an earlier session is stopped and dropped.
                    if (settings.captureMode.captureMode != 2 && !settings.useMoonlight)                    
                    {
                        frameCapture = FrameCapture.getInstance(settings, tgManager.sendCmd, this);
                    }
                    else {

                        if (frameCapture != null)
                        {
                            frameCapture.stop();
                            frameCapture = null;
                        }
                    }

                    if (frameCapture != null)
                    {
                        // displayScaleStart is passed as both the left and top zoom, and
                        // displayScaleEnd as both the right and bottom zoom.
                        frameCapture.setDisplaySize(settings.borderFixLeft, settings.borderFixRight, settings.borderFixTop, settings.borderFixBottom, settings.displayScaleStart, settings.displayScaleEnd, settings.displayScaleStart, settings.displayScaleEnd);
                        frameCapture.start();
                        del = frameCapture.deliverCmdCallback;
                        delRequestBitmap = frameCapture.deliverBitmap;
                    }

                    if (sensorReceive != null)
                    {
                        // Sensor type mode 9 gives the receiver the frame capture, which may be
                        // null.
                        if (settings.sensorType.mode == 9)
                        {
                            sensorReceive.setFrameCapture(frameCapture);
                        }
                        sensorReceive.setScale(settings.sensorScale);
                        sensorReceive.start();
                        delSensorCmd = sensorReceive.sensorCmdCallback;
                        delSensorData = sensorReceive.sensorValuesCallback;
                    }
                    // The manager gets the sensor and bitmap callbacks only after capture and
                    // sensors have started.
                    tgManager.setDataBitmapCallbacks(delSensorData, delRequestBitmap);
                    actionProcessor.start(settings, del, delSensorCmd);
                    // Set last, so any earlier break leaves the session short of STARTED.
                    state = STARTED;
                    break;

                // The manager has already stopped, so stop is told not to stop it again.
                case 0: stop(false); break;
            }
        }

        /// <summary>
        /// Every report is first written to the console with its code.
        /// </summary>
        public void infoCallback(int level, int code, string msg)
        {
            instance.mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, "TGLIB:" + code + ":" + msg, true);
            // Levels 2 and 3 are also shown as errors, with msg used as a localisation key, and
            // return before the code switch.
            if (level == 2 ||
                level == 3)
            {
                //If critical it will already be in console
                instance.mainForm.message(UIConsts.MSG_LEVEL.INFO_ERROR, "TGLIB:" + Localisation.getInstance().getMsg(msg), true);
                return;
            }

            switch (code)
            {
                // Code 10 first sends an empty INFO_ERROR message, then shows the output text.
                case 10: instance.mainForm.message(UIConsts.MSG_LEVEL.INFO_ERROR, "", true); instance.mainForm.message(UIConsts.MSG_LEVEL.INFO_LOW, string.Format(Localisation.getInstance().getMsg("msgOutput"), msg), true); break;
                case 12: instance.mainForm.message(UIConsts.MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("msgOutputBadRatio"), msg), true); break;
                case 11: instance.mainForm.message(UIConsts.MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("msgOutputBadResolution"), msg), true); break;
                case 13: instance.mainForm.message(UIConsts.MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("msgConnectionAttempt"), msg), true); break;
                case 14: instance.mainForm.message(UIConsts.MSG_LEVEL.INFO_ERROR, Localisation.getInstance().getMsg("msgConnectionAttemptEnd"), true); break;
            }
        }

        /// <summary>
        /// Capture rate is shown as 0 when no frame capture exists. Every call adds one sample to
        /// the averages that stop reports.
        /// </summary>
        public void speedCallback(int fps, int sps)
        {
            if (frameCapture == null)
            {
                mainForm.updateFrameRate(0, 0, sps);
            }
            else
            {
                mainForm.updateFrameRate(frameCapture.captureFrameRate, fps, sps);
            }
            fpsSum += fps;
            fpsCount++;
            spsSum += sps;
            spsCount++;
            currentFps = fps;
        }

        /// <summary>
        /// Ignored when no frame capture exists.
        /// </summary>
        internal void setDisplaySize(int leftPixels, int rightPixels, int topPixels, int bottomPixels, float zoomLeft, float zoomRight, float zoomTop, float zoomBottom)
        {
            if (frameCapture != null)
            {
                frameCapture.setDisplaySize(leftPixels, rightPixels, topPixels, bottomPixels, zoomLeft, zoomRight, zoomTop, zoomBottom);
            }
        }

        /// <summary>
        /// Returns null before the manager exists.
        /// </summary>
        internal string getPositionTrackerInstructions(string trackerName)
        {
            if (tgManager != null)
            {
                return tgManager.getPositionTrackerInstructions(trackerName);
            }
            return null;
        }

        /// <summary>
        /// Values are passed to the manager unchanged; nothing happens before it exists.
        /// </summary>
        internal void setTrackerParameter(string name, object value)
        {
            if (tgManager != null)
            {
                tgManager.setTrackerParameter(name, value);
            }
        }

        /// <summary>
        /// Ignored until a start has created the receiver.
        /// </summary>
        internal void resetNolo()
        {
            if (sensorReceive != null)
            {
                sensorReceive.resetNolo();
            }
        }

        internal void takeScreenshot()
        {
            if (tgManager != null)
            {
                tgManager.takeScreenshot();
            }
        }

        /// <summary>
        /// Applies only when the active capture is a FrameCaptureSteamVR; other captures ignore it.
        /// </summary>
        internal void setSteamVRIPD(float val)
        {
            if (frameCapture != null && frameCapture is FrameCaptureSteamVR)
            {
                ((FrameCaptureSteamVR)frameCapture).setSteamVRIPD(val);
            }
        }

        /// <summary>
        /// Set once by the constructor and read by the static accessors and message methods.
        /// </summary>
        static private UIManager instance = null;
    }
}
