/*
 * Drives a session from the point where the status callback reports a phone with compatible
 * capture chosen. It checks that capture starts, and that the big switch stops it again.
 */
using System.Threading;
using tgui.data;
using tgui.utils;
using Xunit;

namespace tgui.Tests
{
    /// <summary>
    /// A session from where the engine reports the phone connected: UIManager.start itself is
    /// refused, as the release has expired.
    /// </summary>
    [Collection("program")]
    public class SessionTests
    {
        private readonly ProgramFixture program;

        public SessionTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void ConnectedPhoneStartsCaptureUntilTheSessionStops()
        {
            UISettings settings = program.mainForm.getSettings();
            settings.captureMode = UISettings.CaptureMode.getCaptureMode(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE);
            program.uiManager.settings = settings;

            // Status 2 with a phone device starts the session; a second later the target width is
            // set and frames are there to copy.
            program.uiManager.statusCallback(2, "{\"deviceType\":\"phone\",\"full\":false}");
            Thread.Sleep(1000);
            Assert.Equal(1920, settings.targetWidth);
            Assert.NotNull(program.uiManager.getBitmapCopy());

            // The big switch ends the session and the bitmap copy is gone, and the user then
            // counts as a power user.
            program.uiManager.bigSwitchClick();
            Assert.Null(program.uiManager.getBitmapCopy());
            Assert.True(Analytics.getInstance().powerUser());
        }
    }
}
