using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace tgui.forms
{
    /* We could not use .NET Tooltip as it would not stay visible.
     * So we developed our own here */

    public class QuickToolTip : UserControl
    {
        private const int MARGIN = 6;

        #region j_stuff
        private IContainer components;
        private Label tipText;

        public QuickToolTip()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Package
        /// <summary>
        /// Null, empty or whitespace text hides the tip. Anything else shows it.
        /// </summary>
        public void setMessage(string msg = null)
        {
            this.UIThread(delegate
            {
                // Recomputed on every call so the text follows panel resizes. For the 333 x 112
                // panel the label sits at (6, 6) and is 321 x 100.
                tipText.SetBounds(MARGIN, MARGIN, this.Bounds.Width - 2 * MARGIN, this.Bounds.Height - 2 * MARGIN);
                this.Visible = !string.IsNullOrWhiteSpace(msg);
                tipText.Text = msg;
            });
        }

        /// <summary>
        /// Clicking the text or the panel hides the tip until the next message.
        /// </summary>
        private void QuickToolTip_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }
        #endregion

        #region j_code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tipText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tipText
            // 
            this.tipText.BackColor = System.Drawing.Color.Transparent;
            this.tipText.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.067484F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tipText.Location = new System.Drawing.Point(3, 6);
            this.tipText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tipText.Name = "tipText";
            this.tipText.Size = new System.Drawing.Size(328, 104);
            this.tipText.TabIndex = 0;
            this.tipText.Text = "label1";
            this.tipText.Click += new System.EventHandler(this.QuickToolTip_Click);
            // 
            // QuickToolTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::tgui.Properties.Resources.quickToolTipPanel;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tipText);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "QuickToolTip";
            this.Size = new System.Drawing.Size(333, 112);
            this.Click += new System.EventHandler(this.QuickToolTip_Click);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
