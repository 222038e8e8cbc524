using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace tgui.forms
{
    /// <summary>
    /// The console: every logged line of this run, in a read-only text box. The lines are kept for
    /// the whole run, so a console opened again after closing still shows them.
    /// </summary>
    public class DebugForm : Form
    {
        private static readonly List<string> lines = new List<string>();
        private readonly TextBox consoleTextBox = new TextBox();

        public DebugForm()
        {
            consoleTextBox.Multiline = true;
            consoleTextBox.ReadOnly = true;
            consoleTextBox.ScrollBars = ScrollBars.Both;
            consoleTextBox.Dock = DockStyle.Fill;
            consoleTextBox.Font = new Font(FontFamily.GenericMonospace, 9);
            Controls.Add(consoleTextBox);
            ClientSize = new Size(640, 400);
            Text = "Console";
            Icon = Properties.Resources.ic_launcher;
        }

        /// <summary>
        /// Adds a line, from any thread, whether or not the window is open.
        /// </summary>
        public void appendText(string text)
        {
            lock (lines)
            {
                lines.Add(text);
            }
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke((MethodInvoker)(() => consoleTextBox.AppendText(text + Environment.NewLine)));
            }
        }

        public void showConsole()
        {
            lock (lines)
            {
                consoleTextBox.Text = string.Join(Environment.NewLine, lines) + Environment.NewLine;
            }
            Show();
        }
    }
}
