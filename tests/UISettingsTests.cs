/*
 * Checks how UISettings finds capture and sensor modes by form index or by name, and how lens
 * settings are clamped and reset. Each test reads the static lookups or a fresh UISettings, so the
 * tests share no state.
 */
using tgui.data;
using Xunit;

namespace tgui.Tests
{
    public class UISettingsTests
    {
        [Fact]
        public void CaptureModesAreFoundByFormIndexAndName()
        {
            // The no-video form index gives stream mode 2, but the name "none" gives 0, so lookup
            // by index and lookup by name are checked separately.
            var noVideo = UISettings.CaptureMode.getCaptureMode(UISettings.CaptureMode.FORM_INDEX_NONE);
            Assert.Equal(2, noVideo.streamMode);
            Assert.Equal(0, UISettings.CaptureMode.getCaptureMode("none").streamMode);
            Assert.Equal(UISettings.CaptureMode.COMPATIBLE, UISettings.CaptureMode.getCaptureMode("c_bitmap").captureMode);
            Assert.Equal(UISettings.CaptureMode.STEAMVR, UISettings.CaptureMode.getCaptureMode(4).captureMode);
            Assert.Equal(UISettings.CaptureMode.STEAMVR, UISettings.CaptureMode.getCaptureMode(UISettings.CaptureMode.getCaptureMode(4).name).captureMode);
            // An unknown index such as 99 and a null name both fall back to FAST.
            Assert.Equal(UISettings.CaptureMode.FAST, UISettings.CaptureMode.getCaptureMode(99).captureMode);
            Assert.Equal(UISettings.CaptureMode.FAST, UISettings.CaptureMode.getCaptureMode((string)null).captureMode);
        }

        [Fact]
        public void SensorModesAreFoundByFormIndexAndName()
        {
            Assert.Equal(UISettings.SensorMode.VIREIO, UISettings.SensorMode.getSensorMode(11).mode);
            Assert.Equal(UISettings.SensorMode.FORM_INDEX_VIREIO, UISettings.SensorMode.getSensorMode("vireio").formIndex);
            Assert.Equal(UISettings.SensorMode.MOUSE, UISettings.SensorMode.getSensorMode("mouse_lock").mode);
            // An unrecognised sensor name falls back to the entry named "mouse".
            Assert.Equal("mouse", UISettings.SensorMode.getSensorMode("unknown").name);
        }

        [Fact]
        public void LensValuesAreClampedToTheirRanges()
        {
            var settings = new UISettings();
            // With scaleX at 3999900, the expected results are the bounds 4000000, 0 and 5000000
            // rather than the raw sums.
            settings.currentParams.scaleX = 3999900;
            Assert.Equal(4000000, settings.changeLensSetting(5, 500));
            Assert.Equal(0, settings.changeLensSetting(1, -1000));
            Assert.Equal(5000000, settings.changeLensSetting(9, 6000000));
            Assert.Equal(0, settings.changeLensSetting(13, 5));

            settings.defaultParams.scaleX = 1234;
            // The reset copies the defaults into currentParams, so the changed default of 1234
            // shows up there.
            settings.resetLensCalibrationParameters();
            Assert.Equal(1234, settings.currentParams.scaleX);
        }
    }
}
