/*
 * Checks small pieces shared across the program: the phone announcement parser, the cycling and
 * toggling SimpleImageButton, and the QuickTip's not-again box.
 */
using System.Windows.Forms;
using tgui.forms;
using tgui.utils;
using Xunit;

namespace tgui.Tests
{
    public class SharedPiecesTests
    {
        [Fact]
        public void PhoneAnnouncementGivesVersionAddressAndBigEndianPort()
        {
            // After two leading bytes come the version, four address bytes and the port with its
            // high byte first: 0x1F90 is 31 × 256 + 144 = 8080.
            var found = MulticastReceiver.parseBytes(new byte[] { 43, 78, 3, 192, 168, 1, 20, 0x1F, 0x90 });

            Assert.Equal(3, found.version);
            Assert.Equal("192.168.1.20", found.ip);
            Assert.Equal(8080, found.port);
        }

        [Fact]
        public void ModeButtonCyclesValuesAndWrapsAround()
        {
            var button = new SimpleImageButton();
            // With values 3, 0, 1, 4 and 1 selected, the third label shows; clicking steps to 4,
            // then wraps to 3 and the first label.
            button.setValuesInit(new[] { "Game", "General", "Compatible", "SteamVR" }, new[] { 3, 0, 1, 4 }, 1);
            Assert.Equal("Compatible", button.getValue());

            Assert.Equal(4, button.clicked());
            Assert.Equal(3, button.clicked());
            Assert.Equal("Game", button.Text);
        }

        [Fact]
        public void OnOffButtonTogglesAndUnknownValueShowsAdvancedOption()
        {
            var toggle = new SimpleImageButton();
            // A single label makes an on/off toggle whose clicks alternate between 1 and 0.
            toggle.setValuesInit(new[] { "Motion boost" });
            Assert.Equal(1, toggle.clicked());
            Assert.Equal(0, toggle.clicked());

            var modes = new SimpleImageButton();
            // 9 is not among the values, so the button shows the given advanced option and has no
            // value.
            modes.setValuesInit(new[] { "A", "B" }, new[] { 5, 6 }, 9, "Vireio");
            Assert.Equal("Adv.: Vireio", modes.Text);
            Assert.Null(modes.getValue());
        }

        [Fact]
        public void ButtonWithoutValuesLosesItsLastText()
        {
            var button = new SimpleImageButton();
            button.setValuesInit(new[] { "Only" });
            // Removing the only item leaves the text empty.
            button.removeItem("Only");
            Assert.Empty(button.Text);
        }

        [Fact]
        public void TipShowsItsBoxUnticked()
        {
            var tip = new QuickTip();
            var box = (CheckBox)tip.Controls.Find("notAgainCheckBox", true)[0];
            tip.show("speedUpHelp", null, true);
            box.Checked = true;

            // Showing another tip clears the box that was ticked for the last one.
            tip.show("connHelp", null, true);
            Assert.False(box.Checked);
        }
    }
}
