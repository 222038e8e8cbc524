/*
 * Defines a borderless splash form that stays out of the taskbar and opens centred on the screen.
 * Its TransparencyKey matches its BackColor, so any dark olive green area of the background shows
 * through.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tgui.forms
{
    public class SplashScreen : Form
    {
        private System.ComponentModel.IContainer components = null;

        public SplashScreen() {
            InitializeComponent();
            // Replaces the designer's splash image with the one from Customize.
            BackgroundImage = tgui.utils.Customize.getSplash();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.SuspendLayout();
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new SizeF(11F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkOliveGreen;
            this.BackgroundImage = tgui.Properties.Resources.splash;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(243, 309);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TransparencyKey = Color.DarkOliveGreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
