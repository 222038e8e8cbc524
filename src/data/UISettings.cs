/*
 * Holds one mutable set of user-interface settings covering capture, streaming, sensors, lens
 * calibration and trigger actions. Most settings are plain fields or auto-properties;
 * qualityScaling is instead derived from qualitySize through a fixed table. Lens calibration keeps
 * two LensCalibrationParams objects, a current one and a default one: changeLensSetting steps one
 * current value within fixed bounds, and resetLensCalibrationParameters copies the defaults back
 * over it. The nested CaptureMode and SensorMode classes each build a fixed static list in their
 * static constructor. They turn a form index or a stored name into an entry, and fall back to the
 * first entry when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using tgui.utils;
using tglib.data;
using tgui;

namespace tgui.data
{
    /// <summary>
    /// Auto-properties without initialisers start at the type default: 0, false, null for strings,
    /// arrays and the list, and null for the CaptureMode and SensorMode references. Callers must
    /// assign those before reading through them.
    /// </summary>
    public class UISettings
    {
        #region SETTINGS version
        /// <summary>
        /// Settings format version constant; no code shown here compares against it.
        /// </summary>
        public const int SETTINGS_VERSION = 0;

        #endregion

        /// <summary>
        /// Values a position setting can take; neither constant is read within this class.
        /// </summary>
        public const int POSITION_NONE = 0;
        public const int POSITION_GRATF = 1;

        #region variables

        /// <summary>
        /// Holds one of the shared CaptureMode entries built in that class's static constructor,
        /// not a private copy, so it should not be mutated through this reference.
        /// </summary>
        internal CaptureMode captureMode { get; set; }
        public bool useMoonlight = false;
        public bool steamVRSource = true;
        public bool steamVRHookCapture = true;
        public int borderFixLeft { get; set; }
        public int borderFixRight { get; set; }
        public int borderFixTop { get; set; }
        public int borderFixBottom { get; set; }
        public float displayScaleStart { get; set; }
        public float displayScaleEnd { get; set; }
        public bool dpiFix { get; set; }
        public int qualitySize { get; set; }
        /// <summary>
        /// Indexed in step with Q_SCALING by quality level 0 to 6.
        /// </summary>
        private static int[] Q_COMPRESSION = new int[] { 90, 91, 92, 93, 94, 95, 96 };
        /// <summary>
        /// Scale factor per quality level, from 1.0 at level 0 down to 0.37 at level 6. Each step
        /// lowers the factor by 0.09, except the first step, which lowers it by 0.18.
        /// </summary>
        private static float[] Q_SCALING = new float[] { 1.0f, 0.82f, 0.73f, 0.64f, 0.55f, 0.46f, 0.37f };
        /// <summary>
        /// Read-only value derived from qualitySize on each read; nothing is cached. For example,
        /// qualitySize 2 gives 0.73f.
        /// </summary>
        public float qualityScaling
        {
            get
            {
                // Guards the array index so an unset or corrupt qualitySize cannot throw
                // IndexOutOfRangeException.
                if (qualitySize >= 0 && qualitySize < Q_SCALING.Length)
                {
                    return Q_SCALING[qualitySize];
                }
                else
                {
                    // Out-of-range sizes, such as -1 or 7, fall back to the middle entry. With
                    // seven entries, 7 / 2 is 3 in integer division, which gives 0.64f.
                    return Q_SCALING[Q_SCALING.Length / 2];
                }
            }
        }
        public int qualityCompression { get; set; }
        public bool bilinearScaling { get; set; }
        public int maxFps { get; set; }
        /// <summary>
        /// Starts at 500 rather than 0, unlike the auto-properties around it.
        /// </summary>
        public int brightness = 500;
        public int contrast = 500;
        public int targetWidth { get; set; }
        public int targetHeight { get; set; }
        public bool captureCursor { get; set; }
        public bool motionBoost { get; set; }
        public int videoPort { get; set; }
        public int sensorPort { get; set; }
        /// <summary>
        /// Like captureMode, this refers to a shared entry from SensorMode's static list.
        /// </summary>
        internal SensorMode sensorType { get; set; }
        public int fake3dMode { get; set; }
        public bool fakeRoll { get; set; }
        internal bool precisionMouse { get; set; }
        public int positionScale { get; set; }
        public bool TIRFix { get; set; }
        public bool positionalKeys { get; set; }
        public bool doPreview { get; set; }
        public string positionPluginName { get; set; }
        public string positionDevice { get; set; }
        public int deadZone { get; set; }
        public string forcedIP { get; set; }
        public bool usbAdb { get; set; }
        public bool hotspotActive { get; set; }
        public string hotspotSsid { get; set; }
        public string hotspotPwd { get; set; }
        public bool queueFrames { get; set; }
        public int[] sensorOrder { get; set; }
        public int[] sensorScale { get; set; }
        public int yawOffset { get; set; }
        public int pitchOffset { get; set; }
        public int predictiveRotation { get; set; }
        public bool driftCompensation { get; set; }
        public bool dynamicQuality { get; set; }
        public bool fastCompression { get; set; }
        public int extSteamVR { get; set; }
        public List<float[]> hudFixes { get; set; }
        public bool steamVRSync { get; set; }
        public float steamVRIPD { get; set; }
        public Color lowColor { get; set; }
        public Color highColor { get; set; }
        public bool bruteCheck { get; set; }
        public bool nsdCheck { get; set; }
        public ComboBoxData.TriggerAction.Action leftTriggerAction { get; set; }
        public ComboBoxData.TriggerAction.Action centerTriggerAction { get; set; }
        public ComboBoxData.TriggerAction.Action rightTriggerAction { get; set; }

        #region lens calibration

        /// <summary>
        /// Calibration values grouped so that a current set and a default set can be held and
        /// copied separately. The relative fields are the ones changeLensSetting steps; the
        /// abs-prefixed fields and absoluteValues are only copied or reset here.
        /// </summary>
        public class LensCalibrationParams
        {
            public int scaleX { get; set; }
            public int scaleY { get; set; }
            public int scaleInX { get; set; }
            public int scaleInY { get; set; }
            public int screenCenterX { get; set; }
            public int screenCenterY { get; set; }
            public int lensCenterX { get; set; }
            public int lensCenterY { get; set; }
            public int warpX { get; set; }
            public int warpY { get; set; }
            public int warpZ { get; set; }
            public int warpW { get; set; }
            public bool absoluteValues;
            public int absScaleX { get; set; }
            public int absScaleY { get; set; }
            public int absScaleInX { get; set; }
            public int absScaleInY { get; set; }
            public int absScreenCenterX { get; set; }
            public int absScreenCenterY { get; set; }
            public int absLensCenterX { get; set; }
            public int absLensCenterY { get; set; }
            public int absWarpX { get; set; }
            public int absWarpY { get; set; }
            public int absWarpZ { get; set; }
            public int absWarpW { get; set; }
            public int absChroma { get; set; }
            public int absIpd { get; set; }
            /// <summary>
            /// Copies this object's values into an existing target instead of returning a new
            /// object, so references already held to the target see the change. A null target
            /// throws NullReferenceException before any field is written.
            /// </summary>
            public void copy(LensCalibrationParams result)
            {
                result.absoluteValues = this.absoluteValues;
                result.scaleX = this.scaleX;
                result.scaleY = this.scaleY;
                result.scaleInX = this.scaleInX;
                result.scaleInY = this.scaleInY;
                result.screenCenterX = this.screenCenterX;
                result.screenCenterY = this.screenCenterY;
                result.lensCenterX = this.lensCenterX;
                result.lensCenterY = this.lensCenterY;
                result.warpX = this.warpX;
                result.warpY = this.warpY;
                result.warpZ = this.warpZ;
                result.warpW = this.warpW;
                result.absScaleX = this.absScaleX;
                result.absScaleY = this.absScaleY;
                result.absScaleInX = this.absScaleInX;
                result.absScaleInY = this.absScaleInY;
                result.absScreenCenterX = this.absScreenCenterX;
                result.absScreenCenterY = this.absScreenCenterY;
                result.absLensCenterX = this.absLensCenterX;
                result.absLensCenterY = this.absLensCenterY;
                result.absWarpX = this.absWarpX;
                result.absWarpY = this.absWarpY;
                result.absWarpZ = this.absWarpZ;
                result.absWarpW = this.absWarpW;
                result.absChroma = this.absChroma;
                result.absIpd = this.absIpd;
            }
        }
        #endregion

        /// <summary>
        /// Created together with defaultParams when a UISettings is constructed, so neither is
        /// null. Both start with every number 0 and absoluteValues false until something assigns
        /// them.
        /// </summary>
        internal LensCalibrationParams currentParams = new LensCalibrationParams();
        /// <summary>
        /// Source for resetLensCalibrationParameters; nothing in this class changes it after
        /// construction.
        /// </summary>
        internal LensCalibrationParams defaultParams = new LensCalibrationParams();

        /// <summary>
        /// Overwrites the current values field by field from the defaults. It never swaps in a new
        /// object, so anything holding a reference to currentParams sees the reset in place.
        /// </summary>
        public void resetLensCalibrationParameters()
        {
            this.currentParams.absoluteValues = this.defaultParams.absoluteValues;
            this.currentParams.scaleX = this.defaultParams.scaleX;
            this.currentParams.scaleY = this.defaultParams.scaleY;
            this.currentParams.scaleInX = this.defaultParams.scaleInX;
            this.currentParams.scaleInY = this.defaultParams.scaleInY;
            this.currentParams.screenCenterX = this.defaultParams.screenCenterX;
            this.currentParams.screenCenterY = this.defaultParams.screenCenterY;
            this.currentParams.lensCenterX = this.defaultParams.lensCenterX;
            this.currentParams.lensCenterY = this.defaultParams.lensCenterY;
            this.currentParams.warpX = this.defaultParams.warpX;
            this.currentParams.warpY = this.defaultParams.warpY;
            this.currentParams.warpZ = this.defaultParams.warpZ;
            this.currentParams.warpW = this.defaultParams.warpW;
            this.currentParams.absScaleX = this.defaultParams.absScaleX;
            this.currentParams.absScaleY = this.defaultParams.absScaleY;
            this.currentParams.absScaleInX = this.defaultParams.absScaleInX;
            this.currentParams.absScaleInY = this.defaultParams.absScaleInY;
            this.currentParams.absScreenCenterX = this.defaultParams.absScreenCenterX;
            this.currentParams.absScreenCenterY = this.defaultParams.absScreenCenterY;
            this.currentParams.absLensCenterX = this.defaultParams.absLensCenterX;
            this.currentParams.absLensCenterY = this.defaultParams.absLensCenterY;
            this.currentParams.absWarpX = this.defaultParams.absWarpX;
            this.currentParams.absWarpY = this.defaultParams.absWarpY;
            this.currentParams.absWarpZ = this.defaultParams.absWarpZ;
            this.currentParams.absWarpW = this.defaultParams.absWarpW;
            this.currentParams.absChroma = this.defaultParams.absChroma;
        }

        /// <summary>
        /// Adds val, which may be negative, to the current parameter chosen by cycle, clamps the
        /// result to that parameter's range and returns the stored value. The result can be shown
        /// back to the user directly. Only currentParams is changed; the defaults and every
        /// abs-prefixed field stay as they are.
        /// </summary>
        public int changeLensSetting(int cycle, int val)
        {
            // Stays 0 when cycle is not one of 1 to 12, so an unknown cycle changes nothing and
            // returns 0.
            int dialogValue = 0;
            // Cycles 1 to 4 select the centre values, 5 to 8 the scale values and 9 to 12 the warp
            // values. Case labels appear in source order 5 to 12, then 1 to 4, but switch matching
            // does not depend on that order.
            switch (cycle)
            {
                // Scale values are bounded to 0 through 4,000,000. For example, scaleX 3,999,500
                // with val 1,000 becomes 4,000,500, is clamped to 4,000,000, and 4,000,000 is
                // returned.
                case 5:
                    // The sum is added before any clamping. In C#'s default unchecked context, a
                    // total past int.MaxValue wraps negative and the lower bound then sets it to
                    // 0.
                    this.currentParams.scaleX += val;
                    // The lower bound is checked first. Because the two bounds cannot both apply,
                    // the order of the checks does not change the result.
                    if (this.currentParams.scaleX < 0)
                        this.currentParams.scaleX = 0;
                    if (this.currentParams.scaleX > 4000000)
                        this.currentParams.scaleX = 4000000;
                    dialogValue = this.currentParams.scaleX;
                    break;
                case 6:
                    this.currentParams.scaleY += val;
                    if (this.currentParams.scaleY < 0)
                        this.currentParams.scaleY = 0;
                    if (this.currentParams.scaleY > 4000000)
                        this.currentParams.scaleY = 4000000;
                    dialogValue = this.currentParams.scaleY;
                    break;
                case 7:
                    this.currentParams.scaleInX += val;
                    if (this.currentParams.scaleInX < 0)
                        this.currentParams.scaleInX = 0;
                    if (this.currentParams.scaleInX > 4000000)
                        this.currentParams.scaleInX = 4000000;
                    dialogValue = this.currentParams.scaleInX;
                    break;
                case 8:
                    this.currentParams.scaleInY += val;
                    if (this.currentParams.scaleInY < 0)
                        this.currentParams.scaleInY = 0;
                    if (this.currentParams.scaleInY > 4000000)
                        this.currentParams.scaleInY = 4000000;
                    dialogValue = this.currentParams.scaleInY;
                    break;
                // Centre values use a smaller range, 0 through 1,000,000. For example,
                // screenCenterX 200 with val -500 gives -300, which is raised to 0.
                case 1:
                    this.currentParams.screenCenterX += val;
                    if (this.currentParams.screenCenterX < 0)
                        this.currentParams.screenCenterX = 0;
                    if (this.currentParams.screenCenterX > 1000000)
                        this.currentParams.screenCenterX = 1000000;
                    dialogValue = this.currentParams.screenCenterX;
                    break;
                case 2:
                    this.currentParams.screenCenterY += val;
                    if (this.currentParams.screenCenterY < 0)
                        this.currentParams.screenCenterY = 0;
                    if (this.currentParams.screenCenterY > 1000000)
                        this.currentParams.screenCenterY = 1000000;
                    dialogValue = this.currentParams.screenCenterY;
                    break;
                case 3:
                    this.currentParams.lensCenterX += val;
                    if (this.currentParams.lensCenterX < 0)
                        this.currentParams.lensCenterX = 0;
                    if (this.currentParams.lensCenterX > 1000000)
                        this.currentParams.lensCenterX = 1000000;
                    dialogValue = this.currentParams.lensCenterX;
                    break;
                case 4:
                    this.currentParams.lensCenterY += val;
                    if (this.currentParams.lensCenterY < 0)
                        this.currentParams.lensCenterY = 0;
                    if (this.currentParams.lensCenterY > 1000000)
                        this.currentParams.lensCenterY = 1000000;
                    dialogValue = this.currentParams.lensCenterY;
                    break;
                // Warp values use the widest range, 0 through 5,000,000.
                case 9:
                    this.currentParams.warpX += val;
                    if (this.currentParams.warpX < 0)
                        this.currentParams.warpX = 0;
                    if (this.currentParams.warpX > 5000000)
                        this.currentParams.warpX = 5000000;
                    dialogValue = this.currentParams.warpX;
                    break;
                case 10:
                    this.currentParams.warpY += val;
                    if (this.currentParams.warpY < 0)
                        this.currentParams.warpY = 0;
                    if (this.currentParams.warpY > 5000000)
                        this.currentParams.warpY = 5000000;
                    dialogValue = this.currentParams.warpY;
                    break;
                case 11:
                    this.currentParams.warpZ += val;
                    if (this.currentParams.warpZ < 0)
                        this.currentParams.warpZ = 0;
                    if (this.currentParams.warpZ > 5000000)
                        this.currentParams.warpZ = 5000000;
                    dialogValue = this.currentParams.warpZ;
                    break;
                case 12:
                    this.currentParams.warpW += val;
                    if (this.currentParams.warpW < 0)
                        this.currentParams.warpW = 0;
                    if (this.currentParams.warpW > 5000000)
                        this.currentParams.warpW = 5000000;
                    dialogValue = this.currentParams.warpW;
                    break;
            }
            // The returned number is always the stored, already clamped field value, or 0 for an
            // unknown cycle. It is never the raw sum.
            return dialogValue;
        }
        #endregion

        #region capture mode helper class
        /// <summary>
        /// Maps between a form index, an internal capture mode number, a stream mode number and a
        /// stored name. Each entry is created only by the static constructor and stays in a private
        /// list.
        /// </summary>
        internal class CaptureMode
        {
            public const int FORM_INDEX_FAST = 0;
            public const int FORM_INDEX_COMPATIBLE = 1;
            public const int FORM_INDEX_LIMELIGHT = 2;
            /// <summary>
            /// FORM_INDEX_LIMELIGHT and FORM_INDEX_NONE are both 2, so code comparing against
            /// either constant matches the same entries.
            /// </summary>
            public const int FORM_INDEX_NONE = 2;
            public const int FORM_INDEX_DIRECTX = 3;
            public const int FORM_INDEX_STEAMVR = 4;
            internal const int FAST = 0;
            internal const int COMPATIBLE = 1;
            internal const int NONE = 2;
            internal const int DIRECTX = 3;
            internal const int STEAMVR = 4;
            internal int formIndex;
            internal int captureMode;
            internal int streamMode;
            internal string name;
            /// <summary>
            /// Filled once by the static constructor before any static member is used. Nothing
            /// shown adds to or removes from it afterwards, so index 0 is always the fast entry.
            /// </summary>
            private static List<CaptureMode> captureModes = new List<CaptureMode>();
            static CaptureMode()
            {
                // Names are built by prefixing entries of DataBridge.VIDEO_MODES. Three prefixed
                // variants share the same stream mode 1 entry text and are told apart only by
                // their prefix.
                captureModes.Add(new CaptureMode(FORM_INDEX_FAST, FAST, 1, "f_" + DataBridge.VIDEO_MODES[1]));
                captureModes.Add(new CaptureMode(FORM_INDEX_COMPATIBLE, COMPATIBLE, 1, "c_" + DataBridge.VIDEO_MODES[1]));
                // Two entries share form index 2 and differ in stream mode. Lookup by form index
                // stops at the first match, so index 2 always yields this stream mode 2 entry. The
                // stream mode 0 entry below can be reached only by name.
                captureModes.Add(new CaptureMode(FORM_INDEX_LIMELIGHT, NONE, 2, DataBridge.VIDEO_MODES[2]));
                captureModes.Add(new CaptureMode(FORM_INDEX_LIMELIGHT, NONE, 0, DataBridge.VIDEO_MODES[0]));
                captureModes.Add(new CaptureMode(FORM_INDEX_DIRECTX, DIRECTX, 1, "d_" + DataBridge.VIDEO_MODES[1]));
                captureModes.Add(new CaptureMode(FORM_INDEX_STEAMVR, STEAMVR, 1, "s_" + DataBridge.VIDEO_MODES[1]));
            }

            private CaptureMode(int formIndex, int captureMode, int streamMode, string name)
            {
                this.formIndex = formIndex;
                this.captureMode = captureMode;
                this.streamMode = streamMode;
                this.name = name;
            }

            /// <summary>
            /// Linear scan returning the first entry whose form index matches. Any index with no
            /// match, such as -1 or 5, returns the fast entry at position 0 instead of null or an
            /// exception.
            /// </summary>
            internal static CaptureMode getCaptureMode(int formIndex)
            {
                CaptureMode result = UISettings.CaptureMode.captureModes[0];
                foreach (CaptureMode captureMode in UISettings.CaptureMode.captureModes)
                {
                    if (captureMode.formIndex == formIndex)
                    {
                        result = captureMode;
                        break;
                    }
                }
                return result;
            }

            /// <summary>
            /// Matches names with string.Equals, which is ordinal and case-sensitive, so a stored
            /// name differing only in case falls back to the first entry. A null argument matches
            /// nothing and also returns the first entry, as long as no entry's own name is null.
            /// </summary>
            internal static CaptureMode getCaptureMode(string name)
            {
                CaptureMode result = UISettings.CaptureMode.captureModes[0];
                foreach (CaptureMode captureMode in UISettings.CaptureMode.captureModes)
                {
                    if (captureMode.name.Equals(name))
                    {
                        result = captureMode;
                        break;
                    }
                }
                return result;
            }
        }
        #endregion

        #region sensor mode helper class
        /// <summary>
        /// Maps between a form index, an internal sensor mode number and a stored name. Each entry
        /// is created only by the static constructor and shared by every caller.
        /// </summary>
        internal class SensorMode
        {
            public const int FORM_INDEX_MOUSE = 0;
            public const int FORM_INDEX_FREETRACK = 1;
            public const int FORM_INDEX_FREETRACK_ALT = 2;
            public const int FORM_INDEX_TRACKIR = 3;
            public const int FORM_INDEX_FREEPIEIO = 4;
            public const int FORM_INDEX_OPENTRACK_REDIRECT = 5;
            public const int FORM_INDEX_FREEPIE_REDIRECT = 6;
            public const int FORM_INDEX_NONE = 7;
            public const int FORM_INDEX_AUTO = 8;
            public const int FORM_INDEX_DESKTOP = 9;
            public const int FORM_INDEX_MOUSE_LOCK = 10;
            public const int FORM_INDEX_VIREIO = 11;
            /// <summary>
            /// Mode numbers are kept separately from form indexes, so callers should read an
            /// entry's mode field rather than reuse the form index as the mode.
            /// </summary>
            internal const int MOUSE = 0;
            internal const int FREETRACK = 1;
            internal const int FREETRACK_ALT = 2;
            internal const int TRACKIR = 3;
            internal const int FREEPIEIO = 4;
            internal const int OPENTRACK_REDIRECT = 5;
            internal const int FREEPIE_REDIRECT = 6;
            internal const int NONE = 7;
            internal const int AUTO = 8;
            internal const int DESKTOP = 9;
            internal const int MOUSE_LOCK = 0;
            internal const int VIREIO = 10;
            internal int formIndex;
            internal int mode;
            internal string name;
            /// <summary>
            /// Populated once in the static constructor, in form-index order from 0 to 11. Position
            /// 0, the mouse entry, acts as the fallback for both lookups.
            /// </summary>
            private static List<SensorMode> sensorModes = new List<SensorMode>();
            /// <summary>
            /// Each stored name is a fixed literal, unlike CaptureMode's names, so saved names stay
            /// stable regardless of any other table.
            /// </summary>
            static SensorMode()
            {
                sensorModes.Add(new SensorMode(FORM_INDEX_MOUSE, MOUSE, "mouse"));
                sensorModes.Add(new SensorMode(FORM_INDEX_FREETRACK, FREETRACK, "freetrack_a"));
                sensorModes.Add(new SensorMode(FORM_INDEX_FREETRACK_ALT, FREETRACK_ALT, "freetrack_b"));
                sensorModes.Add(new SensorMode(FORM_INDEX_TRACKIR, TRACKIR, "trackir"));
                sensorModes.Add(new SensorMode(FORM_INDEX_FREEPIEIO, FREEPIEIO, "freepieio"));
                sensorModes.Add(new SensorMode(FORM_INDEX_OPENTRACK_REDIRECT, OPENTRACK_REDIRECT, "ot_redirect"));
                sensorModes.Add(new SensorMode(FORM_INDEX_FREEPIE_REDIRECT, FREEPIE_REDIRECT, "fp_redirect"));
                sensorModes.Add(new SensorMode(FORM_INDEX_NONE, NONE, "none"));
                sensorModes.Add(new SensorMode(FORM_INDEX_AUTO, AUTO, "auto"));
                sensorModes.Add(new SensorMode(FORM_INDEX_DESKTOP, DESKTOP, "desktop"));
                sensorModes.Add(new SensorMode(FORM_INDEX_MOUSE_LOCK, MOUSE_LOCK, "mouse_lock"));
                sensorModes.Add(new SensorMode(FORM_INDEX_VIREIO, VIREIO, "vireio"));
            }

            /// <summary>
            /// Private so that entries exist only in the static list and lookups always return one
            /// of those shared objects.
            /// </summary>
            private SensorMode(int formIndex, int mode, string name)
            {
                this.formIndex = formIndex;
                this.mode = mode;
                this.name = name;
            }

            /// <summary>
            /// Returns the first entry whose form index matches, or the mouse entry when none does.
            /// For example, 12 or -1 yields mouse rather than null.
            /// </summary>
            internal static SensorMode getSensorMode(int formIndex)
            {
                SensorMode result = UISettings.SensorMode.sensorModes[0];
                foreach (SensorMode sensorMode in UISettings.SensorMode.sensorModes)
                {
                    if (sensorMode.formIndex == formIndex)
                    {
                        result = sensorMode;
                        break;
                    }
                }
                return result;
            }

            /// <summary>
            /// Case-sensitive ordinal match on the stored name. An unknown or null name yields the
            /// mouse entry, so settings read with a misspelt sensor name silently become mouse.
            /// </summary>
            internal static SensorMode getSensorMode(string name)
            {
                SensorMode result = UISettings.SensorMode.sensorModes[0];
                foreach (SensorMode sensorMode in UISettings.SensorMode.sensorModes)
                {
                    if (sensorMode.name.Equals(name))
                    {
                        result = sensorMode;
                        break;
                    }
                }
                return result;
            }
        }
        #endregion
    }
}
