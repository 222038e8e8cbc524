/*
 * Dialog that shows a message and read-only lens details for the user to copy, then either opens
 * the shared lens settings forum page or just closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using tgui.forms;
using tgui.utils;
using System.Diagnostics;

namespace tgui.forms
{
    public class ShareLensForm : Form
    {
        private IContainer components = null;
        private Label textLabel;
        private TextBox lensTextBox;
        private Button postButton;
        private Button cancelButton;

        /// <summary>
        /// text fills the explanation label and details fills the read-only box, replacing the
        /// designer defaults.
        /// </summary>
        public ShareLensForm(string text, string details)
        {
            InitializeComponent();
            textLabel.Text = text;
            lensTextBox.Text = details;
        }

        private void postButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the page with the system's default handler. If that throws, the address is
                // shown in a message box so the user can visit it by hand, and the dialog closes
                // either way.
                Process.Start("http://forum.example/?forum=shared-lens-distortion-settings");
            }
            catch
            {
                MessageBox.Show("Visit http://forum.example/?forum=shared-lens-distortion-settings");
            }

            this.UIThread(delegate
            {
                Close();
            });
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.UIThread(delegate
            {
                Close();
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShareLensForm));
            this.textLabel = new Label();
            this.lensTextBox = new TextBox();
            this.postButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.Location = new Point(13, 13);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new Size(614, 96);
            this.textLabel.TabIndex = 0;
            this.textLabel.Text = "Post in the forums your ideal lens configurations so that other users can benefit from your effort. Copy the details below and post them on the forum:";
            // 
            // lensTextBox
            // 
            this.lensTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.lensTextBox.Location = new Point(17, 112);
            this.lensTextBox.Multiline = true;
            this.lensTextBox.Name = "lensTextBox";
            this.lensTextBox.ReadOnly = true;
            this.lensTextBox.Size = new Size(610, 254);
            this.lensTextBox.TabIndex = 1;
            // 
            // postButton
            // 
            this.postButton.Location = new Point(335, 372);
            this.postButton.Name = "postButton";
            this.postButton.Size = new Size(143, 32);
            this.postButton.TabIndex = 2;
            this.postButton.Text = "Post to forum";
            this.postButton.UseVisualStyleBackColor = true;
            this.postButton.Click += new EventHandler(this.postButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(484, 372);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(143, 32);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // ShareLensForm
            // 
            this.AutoScaleDimensions = new SizeF(10F, 22F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(639, 409);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.postButton);
            this.Controls.Add(this.lensTextBox);
            this.Controls.Add(this.textLabel);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShareLensForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Share Lens Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
