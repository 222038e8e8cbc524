/*
 * Pops up a dismissible tip panel whose title and body come from a table keyed by a flag name,
 * with an optional picture beside the body. show looks up the texts, resets the checkbox and fills
 * the controls; without a picture, the body label is widened across the panel. A click on the
 * panel hides it. Toggling the checkbox also hides it, and when the box is ticked the flag is
 * first appended to the saved settings string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace tgui.forms
{
    /* Generic help messages poped when appropriate */
    public class QuickTip : UserControl
    {
        #region j_stuff
        private IContainer components;
        private CheckBox notAgainCheckBox;
        private Label helpSecondLabel;
        private PictureBox helpPic;
        private LinkLabel helpLink;
        private Label helpMainLabel;

        /// <summary>
        /// Designer size of the body label (420 x 341). It is captured in the constructor so show
        /// can restore it after a wide layout.
        /// </summary>
        private int standardWidth, standardHeight;

        /// <summary>
        /// Every show call replaces it; until the first call, the checkbox handler would record
        /// this value.
        /// </summary>
        private string onceFlag = "speedUpHelp";
        /// <summary>
        /// Tip texts keyed as flag + "Main" for the title and flag + "Second" for the body, so each
        /// flag such as speedUpHelp needs both entries.
        /// </summary>
        private Dictionary<string, string> texts = new Dictionary<string, string>();

        public QuickTip()
        {
            this.InitializeComponent();
            texts.Clear();
            texts.Add("speedUpHelpMain", "Low performance/Laggy?");
            texts.Add("speedUpHelpSecond", "Some tips to improve speed:\n- Use USB Tethering with optimal drivers\n- Reduce game/app resolution" +
                "\n- Enable the Motion Boost option\n- Decrease Trinus quality setting (or use Auto Adjust)\n- Disable Lens correction in Trinus phone app" +
                "\n- Make sure the right resolution ratio is in use\n- Try a different video mode (Fast and Default are the best options). If the game only works in Compatible mode, decrease the resolution" +
                "\n\nRemember Trinus is still in Beta, better performance will come with future updates!");

            texts.Add("connHelpMain", "Unable to connect?");
            texts.Add("connHelpSecond", "Some tips to make the connection work:\n- If (Wifi/Usb) connection was just established, it may take a few more seconds to be detected and connect" +
                "\nFor Wifi\n - Make sure both phone and PC are on the same network (best if PC is plugged to the router via cable)" +
                "\nFor Usb\n - Verify that Usb Tethering enabled and working\n - Check that a Mobile USB Remote NDIS Device shows up correctly in Device Manager->Network Adapters" +
                "\n - Make sure the driver for the NDIS Device is up to date (this is usually provided by the phone manufacturer, or you can get the default Google Android NDIS driver)"+
                "\n\nRemember Trinus is still in Beta, better performance will come with future updates!");

            // Read after InitializeComponent, so the values match the designer layout.
            standardWidth = helpSecondLabel.Bounds.Width;
            standardHeight = helpSecondLabel.Bounds.Height;
        }
        #endregion

        #region Package
        /// <summary>
        /// Shows the tip for onceFlag. A flag with no entries leaves both labels with null text. A
        /// null bmp clears the picture and switches to the wide text layout.
        /// </summary>
        public void show(string onceFlag, Bitmap bmp, bool showNotAgainCheckBox)
        {
            this.onceFlag = onceFlag;
            //RESET
            notAgainCheckBox.Visible = showNotAgainCheckBox;
            // Unticking can raise CheckedChanged, whose handler hides the panel. Doing this reset
            // before the panel is made visible below keeps that hide from undoing this call.
            notAgainCheckBox.Checked = false;
            bool textWide = bmp == null;
            string mainText= texts.ContainsKey(onceFlag+"Main")?texts[onceFlag+"Main"]:null;
            string secondText=texts.ContainsKey(onceFlag+"Second")?texts[onceFlag+"Second"]:null;

            this.UIThread(delegate
            {
                this.Visible = true;
                this.BringToFront();
            });

            helpPic.UIThread(delegate
            {
                helpPic.BackgroundImageLayout = ImageLayout.Stretch;
                helpPic.BackgroundImage = bmp;
            });

            helpMainLabel.UIThread(delegate
            {
                helpMainLabel.Text = mainText;
            });

            helpSecondLabel.UIThread(delegate
            {
                if (textWide)
                {
                    // Example: with the panel at its designer width of 688, the body becomes 668
                    // wide and covers the space the picture would take. The height stays at 341.
                    helpSecondLabel.SetBounds(helpSecondLabel.Bounds.X, helpSecondLabel.Bounds.Y, this.Bounds.Width- 20, standardHeight);
                }
                else
                {
                    helpSecondLabel.SetBounds(helpSecondLabel.Bounds.X, helpSecondLabel.Bounds.Y, standardWidth, standardHeight);
                }

                helpSecondLabel.Text = secondText;
            });
        }

        private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://support.example/help");
            }
            catch
            {
                MessageBox.Show("Visit http://support.example/help");
            }
        }

        /// <summary>
        /// Ticking records the flag and saves the settings. A change in either direction dismisses
        /// the tip.
        /// </summary>
        private void notAgainCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            notAgainCheckBox.UIThread(delegate
            {
                if (onceFlag != null && notAgainCheckBox.Checked)
                {
                    Properties.Settings.Default.onceFlags += onceFlag;
                    Properties.Settings.Default.Save();
                }
            });
            this.Visible = false; ;
        }

        /// <summary>
        /// Wired to the panel's Click event; hides the tip without recording anything.
        /// </summary>
        private void click(object sender, EventArgs e)
        {
            this.Visible = false; ;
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
            this.notAgainCheckBox = new System.Windows.Forms.CheckBox();
            this.helpSecondLabel = new System.Windows.Forms.Label();
            this.helpPic = new System.Windows.Forms.PictureBox();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.helpMainLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.helpPic)).BeginInit();
            this.SuspendLayout();
            // 
            // notAgainCheckBox
            // 
            this.notAgainCheckBox.AutoSize = true;
            this.notAgainCheckBox.Location = new System.Drawing.Point(25, 462);
            this.notAgainCheckBox.Name = "notAgainCheckBox";
            this.notAgainCheckBox.Size = new System.Drawing.Size(213, 28);
            this.notAgainCheckBox.TabIndex = 10;
            this.notAgainCheckBox.Text = "Don\'t show this again";
            this.notAgainCheckBox.UseVisualStyleBackColor = true;
            this.notAgainCheckBox.Visible = false;
            this.notAgainCheckBox.CheckedChanged += new System.EventHandler(this.notAgainCheckBox_CheckedChanged);
            // 
            // helpSecondLabel
            // 
            this.helpSecondLabel.BackColor = System.Drawing.Color.Transparent;
            this.helpSecondLabel.Location = new System.Drawing.Point(21, 82);
            this.helpSecondLabel.Name = "helpSecondLabel";
            this.helpSecondLabel.Size = new System.Drawing.Size(420, 341);
            this.helpSecondLabel.TabIndex = 9;
            this.helpSecondLabel.Text = "help...";
            // 
            // helpPic
            // 
            this.helpPic.BackColor = System.Drawing.Color.Transparent;
            this.helpPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.helpPic.Location = new System.Drawing.Point(446, 22);
            this.helpPic.Name = "helpPic";
            this.helpPic.Size = new System.Drawing.Size(223, 317);
            this.helpPic.TabIndex = 8;
            this.helpPic.TabStop = false;
            // 
            // helpLink
            // 
            this.helpLink.BackColor = System.Drawing.Color.Transparent;
            this.helpLink.Location = new System.Drawing.Point(20, 423);
            this.helpLink.Name = "helpLink";
            this.helpLink.Size = new System.Drawing.Size(420, 22);
            this.helpLink.TabIndex = 7;
            this.helpLink.TabStop = true;
            this.helpLink.Text = "Click here for additional help";
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLink_LinkClicked);
            // 
            // helpMainLabel
            // 
            this.helpMainLabel.BackColor = System.Drawing.Color.Transparent;
            this.helpMainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpMainLabel.Location = new System.Drawing.Point(20, 22);
            this.helpMainLabel.Name = "helpMainLabel";
            this.helpMainLabel.Size = new System.Drawing.Size(420, 44);
            this.helpMainLabel.TabIndex = 6;
            this.helpMainLabel.Text = "help...";
            // 
            // QuickTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::tgui.Properties.Resources.quickHelpPanel;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.notAgainCheckBox);
            this.Controls.Add(this.helpSecondLabel);
            this.Controls.Add(this.helpPic);
            this.Controls.Add(this.helpLink);
            this.Controls.Add(this.helpMainLabel);
            this.DoubleBuffered = true;
            this.Name = "QuickTip";
            this.Size = new System.Drawing.Size(688, 512);
            this.Click += new System.EventHandler(this.click);
            ((System.ComponentModel.ISupportInitialize)(this.helpPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
