/*
 * Extends a PictureBox so that it works either as a two-state button or as a switch that cycles
 * through several options. A text array and an optional int array run side by side, and index
 * selects the current entry in both. isButton chooses the mode: the value array is null or has
 * exactly one entry means button, anything else means switch. clicked advances the index or flips
 * the active flag and reports the resulting value. setTextFromSwitch keeps Text and the background
 * image in step with the index, and OnPaint draws that text, the disabled overlay and the
 * highlight border.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using tgui.Properties;

namespace tgui.forms
{
    public class SimpleImageButton : PictureBox
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Position in switchingDisplayTexts and switchingValues; setValuesInit leaves it at -1
        /// when the requested value is not in switchingValues.
        /// </summary>
        internal int index { get; set; }

        readonly Font font = new Font("Montserrat-Regular", 9, FontStyle.Bold);
        readonly Brush brush = Brushes.White;
        readonly Brush activeButtonBrush = new SolidBrush(Color.FromArgb(255, 104, 57, 255));
        readonly StringFormat format = new StringFormat();
        /// <summary>
        /// Kept aligned position-for-position with switchingValues; removeItem removes from both at
        /// the same position to preserve that.
        /// </summary>
        string[] switchingDisplayTexts = null;
        string prefix;
        int[] switchingValues = null;
        bool enabled = true;
        bool buttonActive = false;
        bool highlight = false;

        readonly ToolTip toolTip = new ToolTip();
        Pen pen;

        public SimpleImageButton() {
            InitializeComponent();
            pen = new Pen(activeButtonBrush);
            pen.Width = 10;
            format.Alignment = StringAlignment.Center;
            // At construction no texts exist yet, so setTextFromSwitch only applies a prefix if
            // one is set and invalidates.
            Text = null;
            setTextFromSwitch();
        }

        /// <summary>
        /// formIndex is looked up as a value, not used as a position: with values {10, 20} and
        /// formIndex 20 the index becomes 1. A null values array or a value that isn't present
        /// gives -1, and the "Advanced option" texts are then shown without the prefix.
        /// </summary>
        internal void setValuesInit(string[] names, int[] values = null, int formIndex = 0, string advancedItemSelected = null, string prefix = null) {
            this.prefix = prefix;
            switchingDisplayTexts = names;
            switchingValues = values;
            this.index = getIndexFromValue(formIndex);
            if (this.index == -1) {
                if (advancedItemSelected != null) {
                    Text = "Adv.: " + advancedItemSelected;
                } else {
                    Text = "Advanced option";
                }
            } else {
                setTextFromSwitch();
            }
        }

        /// <summary>
        /// Compares the trimmed display text exactly and removes only the first match. Texts must
        /// already be set before this is called.
        /// </summary>
        internal void removeItem(string item) {
            for (int i = 0; i < switchingDisplayTexts.Length; i++) {
                if (switchingDisplayTexts[i].Trim().Equals(item)) {
                    List<string> list = new List<string>(switchingDisplayTexts);
                    list.RemoveAt(i);
                    switchingDisplayTexts = list.ToArray();
                    if (switchingValues != null) {
                        List<int> listInts = new List<int>(switchingValues);
                        listInts.RemoveAt(i);
                        switchingValues = listInts.ToArray();
                    }

                    setTextFromSwitch();
                    break;
                }
            }
            // With three texts, index 2 and one item removed, the length drops to 2, so the index
            // falls back to the first entry.
            if (this.index >= switchingDisplayTexts.Length) {
                this.setIndex(0);
            }
        }

        internal void setTexts(string[] texts) {
            switchingDisplayTexts = texts;
            setTextFromSwitch();
        }

        internal void setEnabled(bool enabled) {
            this.enabled = enabled;
            Invalidate();
        }

        internal bool getEnabled() {
            return enabled;
        }

        internal bool getActive() {
            return buttonActive;
        }

        internal void setHighlight(bool h) {
            this.highlight = h;
            Invalidate();
        }

        /// <summary>
        /// expose text switches for designer - should be accessible via generated designer inits
        /// </summary>
        /// 
        [DefaultValue(new string[] { })]
        [PropertyTab("TextSwitch")]
        [Browsable(true)]
        [Description("Switching values")]
        [Category("Trinus")]
        public String[] TextSwitch {
            get {
                return switchingDisplayTexts;
            }

            set {
                switchingDisplayTexts = value;
                setTextFromSwitch();
            }
        }

        /// <summary>
        /// With two or more texts, cycle advances the index, and any out-of-range index, including
        /// -1, wraps to 0. With one text or none, the first text or null is used, and controls
        /// under 60 pixels wide get the small background. The prefix is prepended after the text is
        /// chosen.
        /// </summary>
        private void setTextFromSwitch(bool cycle = false) {

            if (switchingDisplayTexts != null) {
                if (switchingDisplayTexts.Length > 1) {
                    if (cycle) {
                        ++index;
                    }
                    if (index >= switchingDisplayTexts.Length || index < 0) {
                        index = 0;
                    }
                    Text = switchingDisplayTexts[index];
                    BackgroundImage = Resources.defaultSwitchBackground;
                }
                else {
                    Text = switchingDisplayTexts.Length > 0 ? switchingDisplayTexts[0] : null;
                    if (Width < 60) {
                        BackgroundImage = Resources.smallButtonBackground;
                    } else {
                        BackgroundImage = Resources.defaultButtonBackground;
                    }
                }
            }
            if (prefix != null) {
                Text = prefix + Text;
            }
            Invalidate();
        }

        /// <summary>
        /// A disabled control is left unchanged and just returns its index. In switch mode with
        /// values {5, 7} and index 0, a click moves to index 1 and returns 7; the next click wraps
        /// to 0 and returns 5. In button mode the result is 1 when the click activates and 0 when
        /// it deactivates.
        /// </summary>
        internal int clicked() {
		    if (enabled) {
                setTextFromSwitch(true);

                if (isButton()) {
                    buttonActive = !buttonActive;
                    if (!buttonActive) {
                        return 0;
                    } else {
                        return 1;
                    }
                } else if (switchingValues != null && index < switchingValues.Length) {
                    return switchingValues[index];
                }
            }

            return this.index;
        }

        /// <summary>
        /// Returns the value at the index, or the index itself when there is no matching value. An
        /// exception from a negative index resets the index to 0, and 0 is then returned.
        /// </summary>
        internal int getSwitchingValueIndex() {
            try {
                if (switchingValues != null && index < switchingValues.Length) {
                    return switchingValues[index];
                }
            } catch (Exception) {
                index = 0;
            }
            return index;
        }

        internal void setButtonActive(bool active) {
            buttonActive = active;
        }

        private bool isButton() {
            return (switchingValues == null || switchingValues.Length == 1);
        }

        private int getIndexFromValue(int value) {
            int indx = -1;
            if (switchingValues != null) {

                for (int i = 0; i < switchingValues.Length; i++) {
                    if (switchingValues[i] == value) {
                        indx = i;
                        break;
                    }
                }
            }
            return indx;
        }

        /// <summary>
        /// setTextFromSwitch corrects an out-of-range index only when there are at least two texts.
        /// </summary>
        internal void setIndex(int index) {
            this.index = index;
            setTextFromSwitch();
        }

        /// <summary>
        /// A button yields "True" or "False" from bool.ToString(). A switch yields the current
        /// display text, or null when the index is outside the texts (-1 when no value matched).
        /// </summary>
        public String getValue() {

            if (isButton()) {
                return buttonActive.ToString();
            } else {
                if (index >= 0 && index < switchingDisplayTexts.Length) {
                    return switchingDisplayTexts[index];
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Acts only when both arrays are set, and compares texts untrimmed, unlike removeItem.
        /// </summary>
        public void setSelectedValue(String value) {
            if (switchingValues != null && switchingDisplayTexts != null) {
                for (int i = 0; i < switchingDisplayTexts.Length; i++) {
                    if (switchingDisplayTexts[i].Equals(value)) {
                        setIndex(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The accent brush marks an active button only; switches always use white text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            if (Text != null) {
                Brush useBrush = brush;
                if (isButton() && buttonActive) {
                    useBrush = activeButtonBrush;
                }

                // Switches centre their text at 45% of the width rather than 50%.
                float relativeMid = 0.5f;
                if (switchingDisplayTexts != null && switchingDisplayTexts.Length > 1) {
                    relativeMid = 0.45f;
                }

                float stringLength = e.Graphics.MeasureString(Text, font).Width;
                // Text wider than the control is split across a top line and a bottom line.
                if (stringLength > Width) {
                    if (Text.Contains(" ")) {
                        int indx = Text.IndexOf(" ");
                        string first = Text.Substring(0, indx).Trim();
                        string second = Text.Substring(indx + 1, Text.Length - indx - 1).Trim();

                        e.Graphics.DrawString(first, font, useBrush, Width * relativeMid, 2, format);
                        e.Graphics.DrawString(second, font, useBrush, Width * relativeMid, Height - font.Height - 4, format);
                    } else {
                        // With no space, the split point is (length - 1) / 2 + 1: seven characters
                        // "abcdefg" give 4, so the lines read "abcd" and "efg".
                        int indx = (int)(Text.Length - 1) / 2 + 1;
                        string first = Text.Substring(0, indx).Trim();
                        string second = Text.Substring(indx, Text.Length - indx).Trim();

                        e.Graphics.DrawString(first, font, useBrush, Width * relativeMid, 2, format);
                        e.Graphics.DrawString(second, font, useBrush, Width * relativeMid, Height - font.Height - 4, format);
                    }
                } else {
                    e.Graphics.DrawString(Text, font, useBrush, Width * relativeMid, (Height - font.Height) / 2, format);
                }
            }
            if (!enabled) {
                e.Graphics.DrawImage(Resources.switchDisabled, 0, 0, Width, Height);
            }
            // The disabled overlay replaces the highlight, so a disabled control never gets a
            // border.
            if (enabled && highlight) {
                e.Graphics.DrawRectangle(pen, e.ClipRectangle);
            }
        }

        /// <summary>
        /// brush is the shared Brushes.White, so only the objects this control created are
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                font.Dispose();
                activeButtonBrush.Dispose();
                pen.Dispose();
                format.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.InitialImage = null;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
