/*
 * Builds a fixed-size About dialog with a centred text label and an OK button docked below it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace tgui.forms
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Label nameLabel = new Label { Text = "VR Server\r\nVersion 2.1.5", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            // Setting DialogResult on the button and making it the AcceptButton lets Enter close
            // the dialog. Shown with ShowDialog, it returns OK.
            Button closeButton = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            closeButton.Click += (sender, e) => Close();
            Controls.Add(nameLabel);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            ClientSize = new Size(260, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "About";
            Icon = Properties.Resources.ic_launcher;
        }
    }
}
