/*
 * Defines a help window whose tabs each show one full-size image. The constructor replaces the
 * designer's tab captions with localised labels, keyed by each tab's Name, and sets the window
 * title from the "helpTitle" label.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using tgui.lang;
using tgui.utils;

namespace tgui.forms
{
    public class TabbedHelpForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TabPage tabHelpResolution;
        private TabPage tabHelpPerformance;
        private TabPage tabHelpLens;
        private TabPage tabHelpPhone;
        private TabPage tabHelpTroubleshoot;
        internal TabControl tabControl1;
        internal TabPage tabHelpConnection;
        private TabPage tabHelpSteamVR;

        public TabbedHelpForm() {
            InitializeComponent();

            // Each tab's Name serves as the localisation key, so a renamed tab needs a matching
            // label.
            foreach (TabPage tab in tabControl1.TabPages) {
                tab.Text = Localisation.getInstance().getLabel(tab.Name, null);
            }

            Text = Localisation.getInstance().getLabel("helpTitle", null);
        }

        internal void showTroubleshooting() {
            // Selects the troubleshooting tab through the UIThread helper on the tab control.
            tabControl1.UIThread(() => tabControl1.SelectedTab = tabHelpTroubleshoot);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabbedHelpForm));
            this.tabControl1 = new TabControl();
            this.tabHelpConnection = new TabPage();
            this.tabHelpResolution = new TabPage();
            this.tabHelpPerformance = new TabPage();
            this.tabHelpLens = new TabPage();
            this.tabHelpPhone = new TabPage();
            this.tabHelpTroubleshoot = new TabPage();
            this.tabHelpSteamVR = new TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabHelpConnection);
            this.tabControl1.Controls.Add(this.tabHelpResolution);
            this.tabControl1.Controls.Add(this.tabHelpPerformance);
            this.tabControl1.Controls.Add(this.tabHelpLens);
            this.tabControl1.Controls.Add(this.tabHelpPhone);
            this.tabControl1.Controls.Add(this.tabHelpTroubleshoot);
            this.tabControl1.Controls.Add(this.tabHelpSteamVR);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(568, 531);
            this.tabControl1.TabIndex = 1;
            // 
            // tabHelpConnection
            // 
            this.tabHelpConnection.BackgroundImage = tgui.Properties.Resources.visualHelpConnection;
            this.tabHelpConnection.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabHelpConnection.Location = new Point(4, 22);
            this.tabHelpConnection.Margin = new Padding(2);
            this.tabHelpConnection.Name = "tabHelpConnection";
            this.tabHelpConnection.Padding = new Padding(2);
            this.tabHelpConnection.Size = new Size(510, 470);
            this.tabHelpConnection.TabIndex = 0;
            this.tabHelpConnection.Text = "Connection";
            this.tabHelpConnection.UseVisualStyleBackColor = true;
            // 
            // tabHelpResolution
            // 
            this.tabHelpResolution.BackgroundImage = tgui.Properties.Resources.visualHelpGame;
            this.tabHelpResolution.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabHelpResolution.Location = new Point(4, 22);
            this.tabHelpResolution.Margin = new Padding(2);
            this.tabHelpResolution.Name = "tabHelpResolution";
            this.tabHelpResolution.Padding = new Padding(2);
            this.tabHelpResolution.Size = new Size(472, 447);
            this.tabHelpResolution.TabIndex = 1;
            this.tabHelpResolution.Text = "Resolution";
            this.tabHelpResolution.UseVisualStyleBackColor = true;
            // 
            // tabHelpPerformance
            // 
            this.tabHelpPerformance.BackgroundImage = tgui.Properties.Resources.performance;
            this.tabHelpPerformance.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabHelpPerformance.Location = new Point(4, 22);
            this.tabHelpPerformance.Margin = new Padding(2);
            this.tabHelpPerformance.Name = "tabHelpPerformance";
            this.tabHelpPerformance.Padding = new Padding(2);
            this.tabHelpPerformance.Size = new Size(472, 447);
            this.tabHelpPerformance.TabIndex = 2;
            this.tabHelpPerformance.Text = "Performance";
            this.tabHelpPerformance.UseVisualStyleBackColor = true;
            // 
            // tabHelpLens
            // 
            this.tabHelpLens.BackgroundImage = tgui.Properties.Resources.lensCalibration;
            this.tabHelpLens.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabHelpLens.Location = new Point(4, 22);
            this.tabHelpLens.Margin = new Padding(2);
            this.tabHelpLens.Name = "tabHelpLens";
            this.tabHelpLens.Padding = new Padding(2);
            this.tabHelpLens.Size = new Size(472, 447);
            this.tabHelpLens.TabIndex = 3;
            this.tabHelpLens.Text = "Lens Calibration";
            this.tabHelpLens.UseVisualStyleBackColor = true;
            // 
            // tabHelpPhone
            // 
            this.tabHelpPhone.BackgroundImage = tgui.Properties.Resources.phoneOptions;
            this.tabHelpPhone.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabHelpPhone.Location = new Point(4, 22);
            this.tabHelpPhone.Margin = new Padding(2);
            this.tabHelpPhone.Name = "tabHelpPhone";
            this.tabHelpPhone.Padding = new Padding(2);
            this.tabHelpPhone.Size = new Size(472, 447);
            this.tabHelpPhone.TabIndex = 4;
            this.tabHelpPhone.Text = "Phone Options";
            this.tabHelpPhone.UseVisualStyleBackColor = true;
            // 
            // tabHelpTroubleshoot
            // 
            this.tabHelpTroubleshoot.BackgroundImage = tgui.Properties.Resources.troubleshoot;
            this.tabHelpTroubleshoot.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabHelpTroubleshoot.Location = new Point(4, 22);
            this.tabHelpTroubleshoot.Margin = new Padding(2);
            this.tabHelpTroubleshoot.Name = "tabHelpTroubleshoot";
            this.tabHelpTroubleshoot.Padding = new Padding(2);
            this.tabHelpTroubleshoot.Size = new Size(560, 505);
            this.tabHelpTroubleshoot.TabIndex = 5;
            this.tabHelpTroubleshoot.Text = "Troubleshooting";
            this.tabHelpTroubleshoot.UseVisualStyleBackColor = true;
            // 
            // tabHelpSteamVR
            // 
            this.tabHelpSteamVR.BackgroundImage = tgui.Properties.Resources.steamVR;
            this.tabHelpSteamVR.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabHelpSteamVR.Location = new Point(4, 22);
            this.tabHelpSteamVR.Name = "tabHelpSteamVR";
            this.tabHelpSteamVR.Size = new Size(510, 470);
            this.tabHelpSteamVR.TabIndex = 6;
            this.tabHelpSteamVR.Text = "SteamVR";
            this.tabHelpSteamVR.UseVisualStyleBackColor = true;
            // 
            // TabbedHelpForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(568, 531);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabbedHelpForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Help";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
