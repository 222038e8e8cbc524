/*
 * Checks the English texts that Localisation hands out and the controls that show them: the
 * trigger-action combo box, a formatted message, fallbacks for unknown keys and the labels of a
 * mode button.
 */
using System.Linq;
using System.Windows.Forms;
using tgui.forms;
using tgui.lang;
using tgui.utils;
using Xunit;

namespace tgui.Tests
{
    public class LocalisationTests
    {
        [Fact]
        public void TriggerComboBoxShowsTheSixTranslatedActions()
        {
            var combo = new ComboBox { BindingContext = new BindingContext() };
            ComboBoxData.TriggerAction.populateComboBox(combo);
            // Selection is by the key ZOOM, while the box shows the translated label.
            ComboBoxData.TriggerAction.setSelection(combo, "ZOOM");

            var names = combo.Items.Cast<ComboBoxData.TriggerAction>().Select(a => a.label).ToArray();
            Assert.Equal(new[] { "None", "Reset", "Forward", "Zoom", "Left Click", "Right Click" }, names);
            Assert.Equal("Zoom", combo.Text);
        }

        [Fact]
        public void MessagesFormatAndUnknownKeysGiveNull()
        {
            var texts = Localisation.getInstance();
            // msgWaitConnectIP takes the address and the two ports as its three format arguments.
            Assert.Equal("Connecting to 127.0.0.1 (ports 7777/5555)", string.Format(texts.getMsg("msgWaitConnectIP"), "127.0.0.1", 7777, 5555));
            Assert.Null(texts.getMsg("updateDetails"));
            Assert.Null(texts.getHelp("noSuchControl"));
            // Unlike getMsg and getHelp, getLabel returns the given fallback rather than null.
            Assert.Equal("fallback", texts.getLabel("noSuchLabel", "fallback"));
        }

        [Fact]
        public void MultiLabelsFollowTheModeButtonValuesAndCaptionsComeFromLabels()
        {
            var texts = Localisation.getInstance();
            var button = new SimpleImageButton();
            // Labels pair in order with the values 3, 0, 1 and 4, so selecting 4 shows the fourth
            // label.
            button.setValuesInit(texts.getMultiLabel("captureModeButton"), new[] { 3, 0, 1, 4 }, 4);
            Assert.Equal("SteamVR", button.getValue());

            Assert.Equal(new[] { "OK" }, texts.getMultiLabel("buttonOk", null, true));
            Assert.Null(texts.getMultiLabel("noSuchButton", null, true));
        }
    }
}
