/*
 * Gathers branding in one place. The customize overloads set form images, the get methods hand out
 * bitmaps from the resource file, and getHeadmounts reads headmount calibrations from a JSON
 * settings string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using tgui.forms;
using tgui.Properties;

namespace tgui.utils
{
    class Customize
    {
        internal static void customize(SimpleForm simpleForm)
        {
            simpleForm.trinusPictureBox.BackgroundImage = Properties.Resources.title;
            simpleForm.BackgroundImage = Properties.Resources.simpleBackground;
        }
        internal static void customize(MainForm mainForm)
        {
            mainForm.bigSwitchButton.BackgroundImage = getStopBigButton();
        }
        
        internal static System.Drawing.Bitmap getTransitionBigButton() { return Properties.Resources.transitionButton; }
        internal static System.Drawing.Bitmap getStopBigButton() { return Properties.Resources.stopButton; }
        internal static System.Drawing.Bitmap getStartBigButton() { return Properties.Resources.startButton; }

        internal static System.Drawing.Bitmap getSlider() { return Properties.Resources.slider; }
        internal static System.Drawing.Bitmap getSplash() { return Properties.Resources.splash; }

        internal static JToken getHeadmounts()
        {
            // dynamicData must parse as a JSON object or this throws; a missing calibrations key
            // yields null rather than an exception.
            return JObject.Parse(Properties.Settings.Default.dynamicData)["calibrations"];
        }

        internal static System.Drawing.Bitmap[] introHelp()
        {
            // Callers get an array, which here holds only the intro image.
            return new System.Drawing.Bitmap[] { Properties.Resources.intro};
        }
    }


}
