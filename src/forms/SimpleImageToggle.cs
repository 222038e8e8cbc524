/*
 * Extends a PictureBox into a two-sided toggle with a label on each half. A foreground image
 * covers the left half when off and the right half when on. The on label is drawn at a quarter of
 * the width and the off label at three quarters, and the label for the current state is white.
 * While disabled, toggle leaves the state alone, but setValue and setValues still change it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tgui.forms
{
    public class SimpleImageToggle : PictureBox
    {
        private System.ComponentModel.IContainer components = null;

        Font font = new Font("Montserrat-Regular", 12);
        Brush activeBrush = Brushes.White;
        Brush inactiveBrush = Brushes.LightGray;
        StringFormat format = new StringFormat();

        string onText = "Mode A";
        string offText = "Mode B";

        Brush activeButtonBrush = new SolidBrush(Color.FromArgb(255, 104, 57, 255));

        bool on = false;
        bool enabled = true;
        bool highlight = false;
        Pen pen;

        public SimpleImageToggle() {
            InitializeComponent();
            pen = new Pen(activeButtonBrush);
            pen.Width = 10;
            format.Alignment = StringAlignment.Center;
            Text = null;
            BackgroundImage = Properties.Resources.defaultToggleBackground;
        }

        internal void setEnabled(bool enabled) {
            this.enabled = enabled;
            Invalidate();
        }

        internal void setValues(string onText, string offText, bool on) {
            this.onText = onText;
            this.offText = offText;
            this.on = on;
            Invalidate();
        }

        /// <summary>
        /// Returns the resulting state, or the unchanged state when disabled.
        /// </summary>
        internal bool toggle() {
	        if (enabled)
	        {
	            on = !on;
	            Invalidate();
	        }
            return on;
        }

        internal bool isOn() {
            return on;
        }

        internal void setValue(bool on) {
            this.on = on;
            Invalidate();
        }

        internal void setHighlight(bool h) {
            this.highlight = h;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            Graphics grap = e.Graphics;
            // At width 200 in the on state, the foreground is drawn from x = 100 with width 100.
            float pos = on ? 0.5f : 0f;
            grap.DrawImage(Properties.Resources.defaultToggleForeground, (int)(Width * pos), 0, Width / 2, Height);

            // When on, onText is white and offText light gray; the two brushes swap when off.
            Brush onb = activeBrush;
            Brush offb = inactiveBrush;
            if (!on) {
                onb = inactiveBrush;
                offb = activeBrush;
            }

            grap.DrawString(onText, font, onb, (int)(Width * 0.25), (Height - font.Height) / 2, format);
            grap.DrawString(offText, font, offb, (int)(Width * 0.75), (Height - font.Height) / 2, format);
            if (!enabled) {
                grap.DrawImage(Properties.Resources.switchDisabled, 0, 0, Width, Height);
            }
            if (enabled && highlight) {
                e.Graphics.DrawRectangle(pen, e.ClipRectangle);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // SimpleImageToggle
            // 
            this.BackgroundImageLayout = ImageLayout.Stretch;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
