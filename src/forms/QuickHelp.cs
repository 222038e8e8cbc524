/*
 * Shows a full-panel walkthrough of setup pages, each with a main text, a secondary text and a
 * picture. setHelpStep fills the panel for one page and makes it visible. Each mouse click on the
 * panel moves the stored step on to the next page, and a click on the last page calls stop, which
 * hides the panel. A flag name can be carried through the whole sequence: if the saved settings
 * string already contains it, the walkthrough is skipped, and if the user ticks the checkbox shown
 * on the last page, stop appends the flag to the settings and saves them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using SharpDX.Direct3D11;
using SharpDX.DXGI;
using SharpDX;


namespace tgui.forms
{
    /* Speciallized object for full window help messages */
    public class QuickHelp : UserControl
    {

        /// <summary>
        /// Pages in the order the click handler walks them, from WIFI through USB_DRIVER.
        /// </summary>
        internal enum STEP
        {
            WIFI,
            START,
            VIDEO_MODE,
            LENS,
            USB,
            USB_DRIVER,
            MORE
        };

        /// <summary>
        /// Page currently displayed; QuickHelp_MouseClick reads it to choose the next page.
        /// </summary>
        private STEP step;
        /// <summary>
        /// Settings key for the whole walkthrough, passed from page to page by the click handler.
        /// When it is null, nothing is ever recorded and the checkbox never appears.
        /// </summary>
        private string onceFlag;

        #region j_stuff
        private IContainer components;
        private Label helpMainLabel;
        private LinkLabel helpLink;
        private PictureBox helpPic;
        private Label helpSecondLabel;
        private System.Windows.Forms.CheckBox notAgainCheckBox;

        public QuickHelp()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Package
        /// <summary>
        /// Stores the flag, then either ends the walkthrough at once or shows the requested page.
        /// The page content is applied through the UIThread helper, so callers go through the same
        /// path whatever thread they start on.
        /// </summary>
        internal void setHelpStep(STEP step, string onceFlag)
        {
            this.onceFlag = onceFlag;
            // Saved flags are concatenated into one settings string, so presence is a substring
            // test. A walkthrough that was already dismissed with the checkbox goes straight to
            // stop instead of being shown.
            if (onceFlag != null && Properties.Settings.Default.onceFlags != null && Properties.Settings.Default.onceFlags.Contains(onceFlag))
            {
                stop();
                return;
            }

            this.UIThread(delegate
            {
                // Hidden on every page and made visible again only in the USB_DRIVER case, so the
                // option is offered on the last page only.
                notAgainCheckBox.Visible = false;
                this.step = step;
                this.Visible = true;
                this.BringToFront();

                helpPic.BackgroundImageLayout = ImageLayout.Stretch;

                switch (step)
                {
                    
                    case STEP.WIFI:
                        helpMainLabel.Text = "Connect your phone to the 'trinus' hotspot. Password is 'mypassword'. Attention: Performance will be low if your PC connects to your router/internet via Wifi. It is best to use Ethernet cable (or disconnect PC from router if using the trinus hotspot).";
                        helpSecondLabel.Text = "Check that your system allows Wifi direct connection, if the 'trinus' hotspot is not visible you might have to use your home router wifi (slower option). Note that the Trinus client will attempt to connect to Wifi on start.";
                        helpPic.BackgroundImage = Properties.Resources.wifiList;
                        break;

                    case STEP.START:
                        helpMainLabel.Text = "Press the START button on both client and server.";
                        helpSecondLabel.Text = "Switch will change state and the current window will be displayed on the phone once (it may take a few seconds).";
                        helpPic.BackgroundImage = Properties.Resources.helpSwitch;
                        break;

                    case STEP.VIDEO_MODE:
                        helpMainLabel.Text = "If the phone displays a frozen/blank image, you will need to change the video mode (in the settings menu).\nCompatible will work in most cases, but is slower than the other options.";
                        helpSecondLabel.Text = "Remember the game needs to be ran WINDOWED.\nIf performance is low, reduce the game resolution.\nUsing a resolution with the right ratio is also important for best results (and to avoid image spanning the whole display instead of on each eye view area).";
                        helpPic.BackgroundImage = Properties.Resources.helpVideoMode;
                        break;

                    case STEP.LENS:
                        helpMainLabel.Text = "It is best to adjust the lens distortion to match your headmount, to maximize comfort and avoid eye strain. You can select a preset and phone screen size, or fully customize with keys 5 to 8.";
                        helpSecondLabel.Text = "To customize, press the adjust button (or 5) while streaming to cycle through distortion parameters.\nUse 6/7 to decrease increase the value.\nPress 8 to reset.";
                        helpPic.BackgroundImage = Properties.Resources.helpLens;
                        break;

                    case STEP.USB:
                        helpMainLabel.Text = "As a faster alternative to Wifi connection, you can also try USB Tethering.";
                        helpSecondLabel.Text = "Plug a USB data cable, enable USB Tethering on your phone and proceed as usual. Special USB drivers might be required.";
                        helpPic.BackgroundImage = Properties.Resources.helpUsb;
                        break;

                    case STEP.USB_DRIVER:
                        helpMainLabel.Text = "Make sure the USB Tether driver is up to date. If it shows an error in Windows Device Manager, re-install it.";
                        helpSecondLabel.Text = "Re-install can be done automatically by uninstalling and activating USB Tether on the phone again. Refer to your phone manual for details.";
                        helpPic.BackgroundImage = Properties.Resources.helpUsbDriver;
                        // Shown only when there is a flag that stop could save.
                        if(onceFlag!=null) notAgainCheckBox.Visible = true;
                        break;
                }
            });
        }

        /// <summary>
        /// Advances one page per click: WIFI goes to START, START to VIDEO_MODE, and so on through
        /// USB to USB_DRIVER. A click while on USB_DRIVER, or on any other step, falls to default
        /// and ends the walkthrough. The same onceFlag is passed along each time so the skip check
        /// and the checkbox keep working.
        /// </summary>
        private void QuickHelp_MouseClick(object sender, MouseEventArgs e)
        {
            switch (step)
            {
                case STEP.WIFI:
                    setHelpStep(STEP.START, onceFlag);
                    break;

                case STEP.START:
                    setHelpStep(STEP.VIDEO_MODE, onceFlag);
                    break;

                case STEP.VIDEO_MODE:
                    setHelpStep(STEP.LENS, onceFlag);
                    break;

                case STEP.LENS:
                    setHelpStep(STEP.USB, onceFlag);
                    break;

                case STEP.USB:
                    setHelpStep(STEP.USB_DRIVER, onceFlag);
                    break;

                default:
                    stop();
                    break;
            }
        }

        /// <summary>
        /// Opens the help address through the shell. If starting the process throws, the address is
        /// shown in a message box so the user can open it by hand.
        /// </summary>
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
        /// Hides the panel, first recording the flag when the checkbox is ticked. Settings are
        /// saved right away so the choice carries over to later runs. The checkbox is read before
        /// the panel is hidden.
        /// </summary>
        internal void stop()
        {
            notAgainCheckBox.UIThread(delegate
            {
                if (onceFlag != null && notAgainCheckBox.Checked)
                {
                    Properties.Settings.Default.onceFlags += onceFlag;
                    Properties.Settings.Default.Save();
                }
            });
            
            this.UIThread(() => this.Visible = false);
        }
        #endregion

        #region j_code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not on the finalizer path.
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
            this.helpMainLabel = new System.Windows.Forms.Label();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.helpPic = new System.Windows.Forms.PictureBox();
            this.helpSecondLabel = new System.Windows.Forms.Label();
            this.notAgainCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.helpPic)).BeginInit();
            this.SuspendLayout();
            // 
            // helpMainLabel
            // 
            this.helpMainLabel.BackColor = System.Drawing.Color.Transparent;
            this.helpMainLabel.Location = new System.Drawing.Point(22, 24);
            this.helpMainLabel.Name = "helpMainLabel";
            this.helpMainLabel.Size = new System.Drawing.Size(462, 165);
            this.helpMainLabel.TabIndex = 0;
            this.helpMainLabel.Text = "help...";
            // 
            // helpLink
            // 
            this.helpLink.BackColor = System.Drawing.Color.Transparent;
            this.helpLink.Location = new System.Drawing.Point(22, 461);
            this.helpLink.Name = "helpLink";
            this.helpLink.Size = new System.Drawing.Size(462, 24);
            this.helpLink.TabIndex = 1;
            this.helpLink.TabStop = true;
            this.helpLink.Text = "More info...";
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLink_LinkClicked);
            // 
            // helpPic
            // 
            this.helpPic.BackColor = System.Drawing.Color.Transparent;
            this.helpPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.helpPic.Location = new System.Drawing.Point(491, 24);
            this.helpPic.Name = "helpPic";
            this.helpPic.Size = new System.Drawing.Size(245, 346);
            this.helpPic.TabIndex = 2;
            this.helpPic.TabStop = false;
            // 
            // helpSecondLabel
            // 
            this.helpSecondLabel.BackColor = System.Drawing.Color.Transparent;
            this.helpSecondLabel.Location = new System.Drawing.Point(23, 205);
            this.helpSecondLabel.Name = "helpSecondLabel";
            this.helpSecondLabel.Size = new System.Drawing.Size(462, 165);
            this.helpSecondLabel.TabIndex = 4;
            this.helpSecondLabel.Text = "help...";
            // 
            // notAgainCheckBox
            // 
            this.notAgainCheckBox.AutoSize = true;
            this.notAgainCheckBox.Location = new System.Drawing.Point(28, 504);
            this.notAgainCheckBox.Name = "notAgainCheckBox";
            this.notAgainCheckBox.Size = new System.Drawing.Size(222, 29);
            this.notAgainCheckBox.TabIndex = 5;
            this.notAgainCheckBox.Text = "Don\'t show this again";
            this.notAgainCheckBox.UseVisualStyleBackColor = true;
            // 
            // QuickHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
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
            this.Name = "QuickHelp";
            this.Size = new System.Drawing.Size(757, 558);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.QuickHelp_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.helpPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
