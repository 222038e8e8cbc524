/*
 * Shows a sequence of help images in an overlay panel, one per click, and can remember a "don't
 * show again" choice under a flag. show resets to the first image, or returns false if the flag is
 * already stored. Each panel click calls next until the images run out, and then control passes to
 * the QuickHelp given to show. A click on the image itself goes to the SimpleForm instead and
 * stops the whole help sequence.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using tgui.utils;

namespace tgui.forms
{
    public class QuickVisualHelp : UserControl
    {
        string onceFlag = "quickVisualHelp";
        private Bitmap[] bitmaps = new Bitmap[] { Properties.Resources.intro };
        private string[] titles = new string[] { "" }; 
        /// <summary>
        /// Position in bitmaps and titles; show resets it to 0 and only next increases it.
        /// </summary>
        private int index = 0;
        private SimpleForm simpleForm = null;
        private QuickHelp quickHelp = null;

        private IContainer components = null;
        private CheckBox notAgainCheckBox;
        private LinkLabel moreInfo;
        private PictureBox visualPictureBox;
        private Label titleLabel;

        public QuickVisualHelp()
        {
            InitializeComponent();
            Text = lang.Localisation.getInstance().getLabel("tabHelpTitle");

            bitmaps = Customize.introHelp();
            // Every entry starts null, so each titleLabel assignment from this array sets a null
            // title.
            titles = new string[bitmaps.Length];

            notAgainCheckBox.Text = lang.Localisation.getInstance().getLabel(notAgainCheckBox.Name);
            moreInfo.Text = lang.Localisation.getInstance().getLabel(moreInfo.Name);
        }

        public bool show(string onceFlag = null, QuickHelp quickHelp = null, SimpleForm simpleForm = null)
        {
            this.simpleForm = simpleForm;
            this.quickHelp = quickHelp;

            this.onceFlag = onceFlag;
            index = 0;
            // A stored flag suppresses the sequence: show returns false without making the panel
            // visible, so the caller can skip it. The check is a text Contains on the accumulated
            // flags.
            if (onceFlag != null && Properties.Settings.Default.onceFlags != null && Properties.Settings.Default.onceFlags.Contains(onceFlag))
            {
                return false;
            }

            this.BringToFront();
            this.Visible = true;
            // Assumes introHelp returned at least one image, since index is 0 here.
            visualPictureBox.Image = bitmaps[index];
            titleLabel.Text = titles[index];

            // The checkbox appears only on the last image and only when a flag was given, so with
            // a single image it shows at once.
            if (onceFlag != null && index == (bitmaps.Length - 1))
            {
                notAgainCheckBox.Visible = true;
            }
            else
            {
                notAgainCheckBox.Visible = false;
            }

            return true;
        }

        public void next()
        {
            // With three images, the first two clicks set index to 1 and 2, and the checkbox
            // appears at 2. The third click makes it 3, which ends the sequence.
            index++;
            if (index < bitmaps.Length)
            {
                visualPictureBox.Image = bitmaps[index];
                titleLabel.Text = titles[index];

                if (onceFlag != null && index == (bitmaps.Length - 1))
                {
                    notAgainCheckBox.Visible = true;
                }
            }
            else
            {
                if (quickHelp != null)
                {
                    // Moves the user on to the next help step, passing the same flag along.
                    quickHelp.setHelpStep(QuickHelp.STEP.WIFI, onceFlag);
                }

                this.Visible = false;
            }
        }

        private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string link = lang.Localisation.getInstance().getLabel("moreInfoLink");
            try
            {
                Process.Start(link);
            }
            catch
            {
                MessageBox.Show("Visit " + link);
            }
        }

        private void notAgainCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            notAgainCheckBox.UIThread(delegate
            {
                if (onceFlag != null && notAgainCheckBox.Checked)
                {
                    // Appends the flag to the stored flags text. Unchecking does not remove it.
                    Properties.Settings.Default.onceFlags += onceFlag;
                }
            });
        }

        public void stop()
        {
            Visible = false;
            if (quickHelp != null)
            {
                quickHelp.stop();
            }
        }

        private void clicked(object sender, EventArgs e)
        {
            next();
        }

        /// <summary>
        /// A click on the image goes to the host form instead of advancing, then ends both this
        /// panel and the QuickHelp steps.
        /// </summary>
        private void visualPictureBox_Click(object sender, EventArgs e)
        {
            if (simpleForm != null)
            {
                simpleForm.externalClick(sender, e);
                stop();
            }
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
            this.notAgainCheckBox = new CheckBox();
            this.moreInfo = new LinkLabel();
            this.visualPictureBox = new PictureBox();
            this.titleLabel = new Label();
            ((ISupportInitialize)(this.visualPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // notAgainCheckBox
            // 
            this.notAgainCheckBox.AutoSize = true;
            this.notAgainCheckBox.Location = new Point(199, 382);
            this.notAgainCheckBox.Margin = new Padding(2, 2, 2, 2);
            this.notAgainCheckBox.Name = "notAgainCheckBox";
            this.notAgainCheckBox.Size = new Size(127, 17);
            this.notAgainCheckBox.TabIndex = 7;
            this.notAgainCheckBox.Text = "Don't show this again";
            this.notAgainCheckBox.UseVisualStyleBackColor = true;
            this.notAgainCheckBox.CheckedChanged += new EventHandler(this.notAgainCheckBox_CheckedChanged);
            // 
            // moreInfo
            // 
            this.moreInfo.BackColor = Color.Transparent;
            this.moreInfo.Location = new Point(12, 383);
            this.moreInfo.Margin = new Padding(2, 0, 2, 0);
            this.moreInfo.Name = "moreInfo";
            this.moreInfo.Size = new Size(184, 16);
            this.moreInfo.TabIndex = 6;
            this.moreInfo.TabStop = true;
            this.moreInfo.Text = "More info...";
            this.moreInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.helpLink_LinkClicked);
            // 
            // visualPictureBox
            // 
            this.visualPictureBox.Location = new Point(14, 32);
            this.visualPictureBox.Margin = new Padding(2, 2, 2, 2);
            this.visualPictureBox.Name = "visualPictureBox";
            this.visualPictureBox.Size = new Size(354, 349);
            this.visualPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.visualPictureBox.TabIndex = 8;
            this.visualPictureBox.TabStop = false;
            this.visualPictureBox.Click += new EventHandler(this.visualPictureBox_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = Color.Transparent;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new Point(3, 4);
            this.titleLabel.Margin = new Padding(2, 0, 2, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(252, 26);
            this.titleLabel.TabIndex = 9;
            this.titleLabel.Text = "help...";
            // 
            // QuickVisualHelp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Properties.Resources.quickHelpPanel;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.visualPictureBox);
            this.Controls.Add(this.notAgainCheckBox);
            this.Controls.Add(this.moreInfo);
            this.DoubleBuffered = true;
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "QuickVisualHelp";
            this.Size = new Size(414, 408);
            this.Click += new EventHandler(this.clicked);
            ((ISupportInitialize)(this.visualPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
