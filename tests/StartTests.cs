/*
 * Checks the program as the shared ProgramFixture brings it up. The tests cover the initialised
 * main window and its default keys, and a key grabbed onto an action button and saved in the
 * profile JSON. They also cover keys restored onto a button whose tab was never shown, the IPD
 * slider's engine command and the hotspot checkbox. Controls belong to the fixture's UI thread, so
 * reads and writes go through onUI and find.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using tgui.actions;
using tgui.sensor;
using Xunit;

namespace tgui.Tests
{
    [Collection("program")]
    public class StartTests
    {
        private readonly ProgramFixture program;

        public StartTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void MainWindowComesUpInitialised()
        {
            // The title, purchase text, headmount list and default action keys come from the
            // startup initialisation.
            Assert.True(program.onUI(() => program.mainForm.Visible));
            Assert.EndsWith(" 2.1.5", program.onUI(() => program.mainForm.Text));
            Assert.Equal("Buy the full version to remove the limits of the free one.", program.find<Label>("purchaseDescriptionLabel").Text);
            var headmounts = program.find<ComboBox>("headmountComboBox");
            Assert.Equal(new[] { "Custom_Any", "Cardboard_5in", "Cardboard_6in" }, program.onUI(() => headmounts.Items.Cast<string>().ToArray()));
            Assert.Equal("D1", program.find<Button>("leftActionButton").Text);
            Assert.Equal("D4", UIManager.getActionProcessor().getAction(ActionProcessor.ACTION.SENSOR_RESET).actionName);
        }

        [Fact]
        public void GrabbedKeyBecomesTheActionAndIsSavedInTheProfile()
        {
            var button = program.find<Button>("rightActionButton");
            var tabs = program.find<TabControl>("tabs");
            // The button's tab is selected before the click, which puts the button into key-grab
            // mode, shown as three dots.
            program.onUI(() => { tabs.SelectedTab = (TabPage)button.Parent; button.PerformClick(); return 0; });
            Assert.Equal("...", program.onUI(() => button.Text));

            // A key-down for F7 aimed at the grabbing button; PreFilterMessage consumes it and
            // assigns the key.
            var keyDown = Message.Create(button.Handle, 0x100, (System.IntPtr)(int)Keys.F7, System.IntPtr.Zero);
            Assert.True(UIManager.getActionProcessor().PreFilterMessage(ref keyDown));

            Assert.Equal("F7", program.onUI(() => button.Text));
            // The profile stores each button as a JSON string of its own, which is parsed again to
            // read the action name and device.
            var profile = JObject.Parse(program.mainForm.serialiseJson());
            var saved = JObject.Parse((string)profile["rightActionButton"]);
            Assert.Equal("F7", (string)saved["actionName"]);
            Assert.Equal("keyboard", (string)saved["deviceId"]);
        }

        [Fact]
        public void RestoredKeysActInASessionWithoutTheirTabShown()
        {
            // A key restored from the profile onto a button whose tab was never shown.
            var processor = new ActionProcessor();
            // The page and button are made on the UI thread, and the page is never selected.
            var button = program.onUI(() =>
            {
                var page = new TabPage();
                program.find<TabControl>("tabs").TabPages.Add(page);
                var pageButton = new Button();
                page.Controls.Add(pageButton);
                return pageButton;
            });
            // F9 is assigned to LEFT the way a profile restore would do it, without the button
            // being clicked.
            processor.grabAction(button, ActionProcessor.ACTION.LEFT, ActionProcessor.KEYBOARD, "F9");
            int turned = 0;
            // Adds up every turn the processor sends; one press of the LEFT key should produce a
            // single turn of -45.
            processor.start(null, null, (cmd, value) => { if (cmd == SensorReceive.CMD_TURN) turned += value; });

            // A key press as the window system posts it to the program's message loop.
            var xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            var msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            // XplatUI and Msg are internal WinForms types, reached by reflection to post a
            // key-down for F9 to the main window's queue.
            var post = xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            program.onUI(() => post.Invoke(null, new object[] { program.mainForm.Handle, Enum.ToObject(msg, 0x100), (IntPtr)(int)Keys.F9, IntPtr.Zero }));
            // An empty call to the UI thread after the post, so its loop runs again before the
            // processor stops.
            program.onUI(() => 0);
            processor.stop();

            Assert.Equal(-45, turned);
        }

        [Fact]
        public void IpdMovesTheStoredScreenCentreByHalfItsOffset()
        {
            var ipd = program.find<TrackBar>("ipdTrackBar");
            // tgManager is private to UIManager and is read by reflection to see the commands sent
            // to the engine.
            var engine = (tglib.TGManager)typeof(UIManager).GetField("tgManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.uiManager);
            program.mainForm.getSettings().currentParams.absScreenCenterX = 500;
            try
            {
                program.onUI(() => ipd.Value = 640);
                // With the centre at 500, an IPD of 640 moves it by half of 140 to 570, expected
                // in command 17 as about 570000.
                Assert.InRange(engine.commands[17], 569000, 571000);
            }
            finally
            {
                // The IPD goes back to 500, the value the offset above is measured from.
                program.onUI(() => ipd.Value = 500);
            }
        }

        [Fact]
        public void HotspotIsAnnouncedOnlyWhenSwitchedOn()
        {
            var hotspot = program.find<CheckBox>("wifiHotspotCheckBox");
            var high = program.find<Label>("notificationHighLabel");
            program.onUI(() => program.find<TextBox>("hotspotSsidTextBox").Text = "tgui-test");
            program.onUI(() => program.find<TextBox>("hotspotPwdTextBox").Text = "12345");
            program.onUI(() => hotspot.Checked = true);
            // A five-character password is refused, so the box does not stay checked.
            Assert.False(program.onUI(() => hotspot.Checked));

            program.onUI(() => program.find<TextBox>("hotspotPwdTextBox").Text = "long enough");
            program.onUI(() => hotspot.Checked = true);
            // A longer password lets the hotspot start, and the high notification announces it.
            Assert.StartsWith("Trinus hotspot created", program.onUI(() => high.Text));

            program.onUI(() => high.Text = "");
            // Switching off leaves the cleared notification empty.
            program.onUI(() => hotspot.Checked = false);
            Assert.Equal("", program.onUI(() => high.Text));
        }
    }
}
