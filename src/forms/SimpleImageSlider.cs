/*
 * Extends a PictureBox into a horizontal slider whose integer value runs from 0 to scale (100).
 * The track covers the part of the width between 15% and 85%. Mouse presses and drags, the wheel
 * and valueChange all set the value and raise OnSliderChange. setValue changes the value silently,
 * so other code can sync it without feeding the change back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using tgui.Properties;
using tgui.utils;

namespace tgui.forms
{
    public class SimpleImageSlider : PictureBox
    {
        private System.ComponentModel.IContainer components = null;

        int value = 0;
        bool mouseDown = false;
        int scale = 100;
        internal int index { get; set; }
        /// <summary>
        /// The start of the track and its length, both as fractions of the control width.
        /// </summary>
        float[] range = { 0.15f, 0.7f };
        bool highlight = false;

        /// <summary>
        /// Backing delegate for OnSliderChange, which is raised by invoking it directly after a
        /// null check.
        /// </summary>
        private EventHandler<int> dp;
        [System.ComponentModel.Browsable(true)]
        public event EventHandler<int> OnSliderChange {
            add { dp += value; }
            remove { dp -= value; }
        }

        Font font = new Font("Montserrat-Regular", 10, FontStyle.Bold);
        Brush brush = Brushes.Black;
        Brush activeButtonBrush = new SolidBrush(Color.FromArgb(255, 104, 57, 255));
        StringFormat format = new StringFormat();
        Pen pen;

        bool enabled = true;

        public SimpleImageSlider() {
            InitializeComponent();
            pen = new Pen(activeButtonBrush);
            pen.Width = 10;
            format.Alignment = StringAlignment.Center;
            Text = null;
            BackgroundImage = Resources.defaultSliderBackground;
        }

        internal void setText(string text) {
            Text = text;
            Invalidate();
        }

        internal int getValue() {
            return value;
        }

        /// <summary>
        /// Neither clamps the value nor raises the event; the repaint goes through the UIThread
        /// helper.
        /// </summary>
        internal void setValue(int v, bool invalidate = false) {
            value = v;
            if (invalidate) {
                this.UIThread(() => Invalidate());
            }
        }

        /// <summary>
        /// Clamps to 0..scale before notifying: a value of 95 changed by +10 becomes 100.
        /// </summary>
        internal void valueChange(int val) {
            int tmp = value + val;
            if (tmp < 0) {
                tmp = 0;
            }
            if (tmp > scale) {
                tmp = scale;
            }
            value = tmp;
            if (dp != null) {
                dp(this, value);
            }
            Invalidate();
        }

        /// <summary>
        /// The wheel delta is scaled and truncated: a delta of 120 at 0.01 steps gives 1.2, so the
        /// value moves by 1. Returns whether the pointer was over the control, or whether the
        /// location check was skipped.
        /// </summary>
        internal bool mouseWheel(int delta, bool ignoreMouseLocation = false, float steps = 0.01f) {
            if (ignoreMouseLocation || RectangleToScreen(ClientRectangle).Contains(MousePosition)) {
                valueChange((int)(delta * steps));
                return true;
            }
            return false;
        }

        internal void setEnabled(bool enabled) {
            this.enabled = enabled;
            Invalidate();
        }

        internal void setHighlight(bool h) {
            this.highlight = h;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            if (Text != null) {
                e.Graphics.DrawString(Text, font, brush, (int)(Width * 0.5), (Height - font.Height) / 2, format);
            }
            // Places a 10-pixel thumb centred on the value's position: at width 200 and value 50
            // that is 30 + 70 * 0.5 - 5 = 60.
            e.Graphics.DrawImage(Customize.getSlider(), Width * range[0] + Width * range[1] * ((float)value / scale) - 5, 5, 10, Height - 10);
            if (!enabled) {
                e.Graphics.DrawImage(Resources.switchDisabled, 0, 0, Width, Height);
            }
            if (enabled && highlight) {
                e.Graphics.DrawRectangle(pen, e.ClipRectangle);
            }
        }

        /// <summary>
        /// Only a press on an enabled control starts a drag, and MouseMove only acts while
        /// mouseDown is set.
        /// </summary>
        private void SimpleImageSlider_MouseDown(object sender, MouseEventArgs e) {
            int v = inPixelRange(e.X);
            if (enabled && v != -1) {
                mouseDown = true;
                value = v;
                if (dp != null) {
                    dp(this, value);
                }
                Invalidate();
            }
        }

        private void SimpleImageSlider_MouseMove(object sender, MouseEventArgs e) {
            int v = inPixelRange(e.X);
            if (mouseDown && v != -1) {
                value = v;
                if (dp != null) {
                    dp(this, value);
                }
                Invalidate();

            }
        }

        /// <summary>
        /// Raises the event again on release with the final value.
        /// </summary>
        private void SimpleImageSlider_MouseUp(object sender, MouseEventArgs e) {
            mouseDown = false;
            if (dp != null) {
                dp(this, value);
            }
        }

        /// <summary>
        /// True for 0 through scale, both ends included.
        /// </summary>
        private bool valueInRange(int x) {
            if (x < 0 || x > scale) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// At width 200 the track spans 30 to 170, and x = 100 maps to (70 / 140) * 100 = 50.
        /// Points left of the track give 0 and points right of it give scale. Exactly 30 or exactly
        /// 170 fall through every branch and return -1, which the mouse handlers ignore.
        /// </summary>
        private int inPixelRange(int x) {
            if (x < Width * range[0]) {
                return 0;
            } else if (x > Width * range[1] + Width * range[0]) {
                return scale;
            } else if (x > Width * range[0] && x - Width * range[0] < Width * range[1]) {
                int v = (int)((x - Width * range[0]) / (Width * range[1]) * scale);
                return v;
            }

            return -1;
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
            SuspendLayout();
            // 
            // SimpleImageSlider
            // 
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.MouseDown += new MouseEventHandler(this.SimpleImageSlider_MouseDown);
            this.MouseMove += new MouseEventHandler(this.SimpleImageSlider_MouseMove);
            this.MouseUp += new MouseEventHandler(this.SimpleImageSlider_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
