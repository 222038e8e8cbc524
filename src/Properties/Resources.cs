/*
 * Gives typed access to the program's embedded images and launcher icon. Each property looks its
 * own name up in one shared ResourceManager, which is created on first use, and casts the result
 * to Bitmap or Icon. Apart from the manager, nothing is held here, so every read of a property
 * goes back to the manager.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace tgui.Properties
{
    /// <summary>
    /// The program's images and icon, from Resources.resx. Every entry is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Filled lazily by the ResourceManager property. Every image getter reads through that
        /// property, never through this field, so the manager always exists before a lookup.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Never assigned in this class, so it stays null, and GetObject then looks entries up for
        /// the current thread's UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the manifest name of the embedded resources. If it
                    // doesn't, this constructor still succeeds, and the first GetObject call
                    // throws MissingManifestResourceException.
                    resourceMan = new ResourceManager("tgui.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The string key must equal the resource name exactly, as in every getter below. A name
        /// with no entry makes GetObject return null, and the cast passes that on as null. An entry
        /// of another type makes the cast throw InvalidCastException.
        /// </summary>
        internal static Bitmap calibrationGrid { get { return (Bitmap)ResourceManager.GetObject("calibrationGrid", resourceCulture); } }
        /// <summary>
        /// Renaming a property without changing its string key, or the other way round, breaks only
        /// that one lookup. The compiler can't catch the mismatch, because the key is a plain
        /// string.
        /// </summary>
        internal static Bitmap closeButton { get { return (Bitmap)ResourceManager.GetObject("closeButton", resourceCulture); } }
        internal static Bitmap defaultButtonBackground { get { return (Bitmap)ResourceManager.GetObject("defaultButtonBackground", resourceCulture); } }
        internal static Bitmap defaultSliderBackground { get { return (Bitmap)ResourceManager.GetObject("defaultSliderBackground", resourceCulture); } }
        internal static Bitmap defaultSwitchBackground { get { return (Bitmap)ResourceManager.GetObject("defaultSwitchBackground", resourceCulture); } }
        internal static Bitmap defaultToggleBackground { get { return (Bitmap)ResourceManager.GetObject("defaultToggleBackground", resourceCulture); } }
        internal static Bitmap defaultToggleForeground { get { return (Bitmap)ResourceManager.GetObject("defaultToggleForeground", resourceCulture); } }
        internal static Bitmap helpButton { get { return (Bitmap)ResourceManager.GetObject("helpButton", resourceCulture); } }
        internal static Bitmap helpLens { get { return (Bitmap)ResourceManager.GetObject("helpLens", resourceCulture); } }
        internal static Bitmap helpSwitch { get { return (Bitmap)ResourceManager.GetObject("helpSwitch", resourceCulture); } }
        internal static Bitmap helpUsb { get { return (Bitmap)ResourceManager.GetObject("helpUsb", resourceCulture); } }
        internal static Bitmap helpUsbDriver { get { return (Bitmap)ResourceManager.GetObject("helpUsbDriver", resourceCulture); } }
        internal static Bitmap helpVideoMode { get { return (Bitmap)ResourceManager.GetObject("helpVideoMode", resourceCulture); } }
        /// <summary>
        /// The one entry read as an Icon rather than a Bitmap. The About, Console and Feedback
        /// windows assign it to their Icon property, so its resource must stay an icon for those
        /// casts to work.
        /// </summary>
        internal static Icon ic_launcher { get { return (Icon)ResourceManager.GetObject("ic_launcher", resourceCulture); } }
        internal static Bitmap intro { get { return (Bitmap)ResourceManager.GetObject("intro", resourceCulture); } }
        internal static Bitmap lensCalibration { get { return (Bitmap)ResourceManager.GetObject("lensCalibration", resourceCulture); } }
        internal static Bitmap performance { get { return (Bitmap)ResourceManager.GetObject("performance", resourceCulture); } }
        internal static Bitmap phoneOptions { get { return (Bitmap)ResourceManager.GetObject("phoneOptions", resourceCulture); } }
        internal static Bitmap quickHelpPanel { get { return (Bitmap)ResourceManager.GetObject("quickHelpPanel", resourceCulture); } }
        internal static Bitmap quickToolTipPanel { get { return (Bitmap)ResourceManager.GetObject("quickToolTipPanel", resourceCulture); } }
        internal static Bitmap settings { get { return (Bitmap)ResourceManager.GetObject("settings", resourceCulture); } }
        internal static Bitmap simpleBackground { get { return (Bitmap)ResourceManager.GetObject("simpleBackground", resourceCulture); } }
        internal static Bitmap slider { get { return (Bitmap)ResourceManager.GetObject("slider", resourceCulture); } }
        internal static Bitmap smallButtonBackground { get { return (Bitmap)ResourceManager.GetObject("smallButtonBackground", resourceCulture); } }
        internal static Bitmap splash { get { return (Bitmap)ResourceManager.GetObject("splash", resourceCulture); } }
        internal static Bitmap startButton { get { return (Bitmap)ResourceManager.GetObject("startButton", resourceCulture); } }
        internal static Bitmap steamVR { get { return (Bitmap)ResourceManager.GetObject("steamVR", resourceCulture); } }
        internal static Bitmap stepConnectionUsb { get { return (Bitmap)ResourceManager.GetObject("stepConnectionUsb", resourceCulture); } }
        internal static Bitmap stepConnectionWifiDirect { get { return (Bitmap)ResourceManager.GetObject("stepConnectionWifiDirect", resourceCulture); } }
        internal static Bitmap stepConnectionWifiRouter { get { return (Bitmap)ResourceManager.GetObject("stepConnectionWifiRouter", resourceCulture); } }
        internal static Bitmap stepLensCalibration { get { return (Bitmap)ResourceManager.GetObject("stepLensCalibration", resourceCulture); } }
        internal static Bitmap stepSelectConnection { get { return (Bitmap)ResourceManager.GetObject("stepSelectConnection", resourceCulture); } }
        internal static Bitmap stepSelectHeadmount { get { return (Bitmap)ResourceManager.GetObject("stepSelectHeadmount", resourceCulture); } }
        internal static Bitmap stepStartStreaming { get { return (Bitmap)ResourceManager.GetObject("stepStartStreaming", resourceCulture); } }
        internal static Bitmap stepStreamingStarted { get { return (Bitmap)ResourceManager.GetObject("stepStreamingStarted", resourceCulture); } }
        internal static Bitmap stopButton { get { return (Bitmap)ResourceManager.GetObject("stopButton", resourceCulture); } }
        internal static Bitmap switchDisabled { get { return (Bitmap)ResourceManager.GetObject("switchDisabled", resourceCulture); } }
        internal static Bitmap title { get { return (Bitmap)ResourceManager.GetObject("title", resourceCulture); } }
        internal static Bitmap transitionButton { get { return (Bitmap)ResourceManager.GetObject("transitionButton", resourceCulture); } }
        internal static Bitmap troubleshoot { get { return (Bitmap)ResourceManager.GetObject("troubleshoot", resourceCulture); } }
        internal static Bitmap usbActive { get { return (Bitmap)ResourceManager.GetObject("usbActive", resourceCulture); } }
        internal static Bitmap usbInactive { get { return (Bitmap)ResourceManager.GetObject("usbInactive", resourceCulture); } }
        internal static Bitmap visualHelpConnection { get { return (Bitmap)ResourceManager.GetObject("visualHelpConnection", resourceCulture); } }
        internal static Bitmap visualHelpGame { get { return (Bitmap)ResourceManager.GetObject("visualHelpGame", resourceCulture); } }
        internal static Bitmap warning { get { return (Bitmap)ResourceManager.GetObject("warning", resourceCulture); } }
        internal static Bitmap wifiList { get { return (Bitmap)ResourceManager.GetObject("wifiList", resourceCulture); } }
    }
}
