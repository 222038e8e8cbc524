/*
 * Shows a window with a message and a clickable link. Clicking tries to open the link and falls
 * back to a message box naming it, and closing the window exits the application.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace tgui.forms
{
    /// <summary>
    /// The exit survey: a text and a link. Closing it ends the program.
    /// </summary>
    public class FeedbackForm : Form
    {
        public void show(string text, string url)
        {
            Label textLabel = new Label { Text = text, Dock = DockStyle.Fill };
            LinkLabel surveyLink = new LinkLabel { Text = url, Dock = DockStyle.Bottom };
            surveyLink.LinkClicked += (sender, e) =>
            {
                try
                {
                    // Process.Start with a URL hands it to the shell's default handler. Any
                    // exception there is caught, and the URL is shown as text instead.
                    Process.Start(url);
                }
                catch
                {
                    MessageBox.Show("Visit " + url);
                }
            };
            Controls.Add(textLabel);
            Controls.Add(surveyLink);
            ClientSize = new Size(480, 200);
            Text = "Feedback";
            Icon = Properties.Resources.ic_launcher;
            // Main runs its message loop without a main form, so this handler is what ends that
            // loop when the survey window closes.
            FormClosed += (sender, e) => Application.Exit();
            Show();
        }
    }
}
