using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using tgui.forms;
using Xunit;

// One UI thread at a time: the test classes make forms and controls too.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tgui.Tests
{
    /// <summary>
    /// The program as Program.Main joins it: the main window and UIManager on a UI thread of their
    /// own, shown once UIManager's init has run. Closing the window at the end saves and exits.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        internal MainForm mainForm;
        internal UIManager uiManager;
        private readonly Thread uiThread;

        public ProgramFixture()
        {
            // No welcome page: it would try to open a browser.
            Properties.Settings.Default.welcomeMessage = 1;
            var shown = new ManualResetEvent(false);
            uiThread = new Thread(() =>
            {
                mainForm = new MainForm(new Dictionary<string, string> { { "altCheck", "false" }, { "noCheckUpdate", "true" } });
                mainForm.Shown += (sender, e) => shown.Set();
                // A profile that does not exist: the defaults, whatever profile was saved last.
                uiManager = new UIManager(mainForm, Path.Combine(Path.GetTempPath(), "tgui-tests-no-profile.cfg"));
                Application.Run();
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            Assert.True(shown.WaitOne(60000), "the main window did not come up");
        }

        internal T onUI<T>(Func<T> code)
        {
            return (T)mainForm.Invoke(code);
        }

        internal T find<T>(string name) where T : Control
        {
            return onUI(() => (T)mainForm.Controls.Find(name, true)[0]);
        }

        public void Dispose()
        {
            // Someone who has streamed gets the exit survey instead of the exit.
            mainForm.BeginInvoke((MethodInvoker)(() =>
            {
                mainForm.Close();
                Application.Exit();
            }));
            uiThread.Join(20000);
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
