/*
 * Walks the user through a fixed series of setup pages: connection type, connection help, app,
 * headmount, start streaming, streaming started and lens calibration. Each page shows a localized
 * title, body and picture. currentStep records the page on screen, and nextButton_Click hides
 * every control in controlsToHide before dispatching on currentStep to the next step method, so
 * each step re-shows only its own input. Choices go to the owning MainForm through its external*
 * methods as soon as they are made. The app and headmount lists come from the dynamicData setting,
 * read in the constructor.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using tgui.utils;
using tgui.lang;
using tgui.data;

namespace tgui.forms
{
    public class WizardGuide : Form
    {
        /// <summary>
        /// Every per-step input control; they are all hidden before each step so only the current
        /// step's control is visible. Order does not matter because the list is only iterated.
        /// </summary>
        LinkedList<Control> controlsToHide = new LinkedList<Control>();
        /// <summary>
        /// Drives nextButton_Click, so each step method must set it to its own value.
        /// </summary>
        Step currentStep;
        
        /// <summary>
        /// The "profiles" array of dynamicData; each entry is matched by its "name" and supplies
        /// "sensor" and "video" values.
        /// </summary>
        JToken appProfiles;
        /// <summary>
        /// The "calibrations" array of dynamicData; only each entry's "name" is used here, to fill
        /// the headmount list.
        /// </summary>
        JToken headmounts;

        /// <summary>
        /// Owning window that receives every choice made in the wizard.
        /// </summary>
        MainForm mainForm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tutorialMsg;
        private System.Windows.Forms.Label tutorialTitleLabel;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.PictureBox tutorialPic;
        private System.Windows.Forms.ComboBox connectionTypeComboBox;
        private System.Windows.Forms.ComboBox appComboBox;
        private System.Windows.Forms.ComboBox headmountComboBox;
        private System.Windows.Forms.Button lensCalibrationButton;

        public WizardGuide( MainForm mainForm )
        {
            InitializeComponent();
            this.mainForm = mainForm;

            // Load app profiles and headmounts
            appProfiles = JObject.Parse( Properties.Settings.Default.dynamicData )["profiles"];
            // The JSON is parsed separately for each key, so both lookups see the same setting
            // text.
            headmounts = JObject.Parse( Properties.Settings.Default.dynamicData )["calibrations"];

            // Controls to be hidden
            controlsToHide.AddFirst( connectionTypeComboBox );
            controlsToHide.AddFirst( headmountComboBox );
            controlsToHide.AddFirst( appComboBox );
            controlsToHide.AddFirst( lensCalibrationButton );

            nextButton.Visible = true;

            // Hide all step controls
            foreach ( Control c in controlsToHide )
            {
                c.Visible = false;
            }

            // Part 1: Connection type select
            currentStep = Step.SELECT_CONNECTION;
            // The wizard always starts at connection selection; the later steps are reached only
            // through Next.
            stepSelectConnection();
        }

        private void stepSelectConnection()
        {
            currentStep = Step.SELECT_CONNECTION;
            tutorialPic.Image = tgui.Properties.Resources.stepSelectConnection;

            // Next stays disabled until connectionTypeComboBox_SelectedIndexChanged sees a real
            // choice, index 1 or above.
            nextButton.Enabled = false;

            String[] titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizSelectConection"));

            tutorialTitleLabel.Text = titleMsg[0];
            tutorialMsg.Text = titleMsg[1];

            // show controls
            connectionTypeComboBox.SelectedIndex = 0;
            connectionTypeComboBox.Visible = true;

            
        }

        /// <summary>
        /// Reached only with index 1–3, because Next cannot be clicked while the placeholder at
        /// index 0 is selected. Each index picks its own guide text and picture.
        /// </summary>
        private void stepConnectionHelp()
        {
            currentStep = Step.CONNECTION_HELP;
            nextButton.Enabled = true;

            String[] titleMsg = null;

            // Show connection help based on selection
            switch ( connectionTypeComboBox.SelectedIndex )
            {
                case 1:
                    tutorialPic.Image = tgui.Properties.Resources.stepConnectionWifiRouter;
                    titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizConnectionHelpWifiRouter"));
                    break;
                case 2:
                    titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizConnectionHelpWifiDirect"));
                    tutorialPic.Image = tgui.Properties.Resources.stepConnectionWifiDirect;
                    // Choosing the hotspot option also turns the hotspot on in the main form right
                    // away, not at the end of the wizard.
                    mainForm.externalSetHotspot( true );
                    break;
                case 3:
                    titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizConnectionHelpUsb"));
                    tutorialPic.Image = tgui.Properties.Resources.stepConnectionUsb;
                    break;
            }

            tutorialTitleLabel.Text = titleMsg[0];
            tutorialMsg.Text = titleMsg[1];
        }

        // Selecting app and its settings
        private void stepSelectApp()
        {
            currentStep = Step.SELECT_APP;
            String[] titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizSelectApp"));

            // No picture is set for this step, so the previous step's image is cleared.
            tutorialPic.Image = null;

            tutorialTitleLabel.Text = titleMsg[ 0 ];
            tutorialMsg.Text = titleMsg[ 1 ];

            nextButton.Enabled = false;

            // The list is rebuilt on each entry so repeated visits do not duplicate items. Index 0
            // is a placeholder, which shifts each app name one position up from appNames.
            appComboBox.Items.Clear();
            appComboBox.Items.Add( "Select app..." );

            String[] appNames = Utils.getJTokenValues( appProfiles, "name" );
            foreach ( String name in appNames )
            {
                appComboBox.Items.Add( name );
            }

            // Selecting the placeholder disables Next until appComboBox_SelectedIndexChanged sees
            // a real app.
            appComboBox.SelectedIndex = 0;
            appComboBox.Visible = true;
        }

        // Selecting headmount
        private void stepSelectHeadmount()
        {
            currentStep = Step.SELECT_HEADMOUNT;
            tutorialPic.Image = tgui.Properties.Resources.stepSelectHeadmount;
            String[] titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizSelectHeadmount"));

            tutorialTitleLabel.Text = titleMsg[0];
            tutorialMsg.Text = titleMsg[1];

            nextButton.Enabled = false;

            // Rebuilt in the same way as the app list, with a placeholder at index 0.
            headmountComboBox.Items.Clear();
            headmountComboBox.Items.Add( "Select headmount..." );

            String[] headmountNames = Utils.getJTokenValues( headmounts, "name" );
            foreach ( String name in headmountNames )
            {
                headmountComboBox.Items.Add( name );
            }

            headmountComboBox.SelectedIndex = 0;
            headmountComboBox.Visible = true;
        }

        private void stepStartStreaming()
        {
            currentStep = Step.STREAMING_START;
            tutorialPic.Image = tgui.Properties.Resources.stepStartStreaming;
            String[] titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizStartStreaming"));

            tutorialTitleLabel.Text = titleMsg[0];
            tutorialMsg.Text = titleMsg[1];

            // No input is needed on this page, so Next is enabled at once.
            nextButton.Enabled = true;
        }

        private void stepStreamingStarted()
        {
            currentStep = Step.STREAMING_READY;
            tutorialPic.Image = tgui.Properties.Resources.stepStreamingStarted;
            String[] titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizStreamingStarted"));

            tutorialTitleLabel.Text = titleMsg[0];
            tutorialMsg.Text = titleMsg[1];

            nextButton.Enabled = true;
            // Entering this step presses the main form's switch, so streaming starts here.
            mainForm.externalBigSwitchClick();
        }

        private void stepCalibrateLens()
        {
            currentStep = Step.CALIBRATE_LENS;
            tutorialPic.Image = tgui.Properties.Resources.stepLensCalibration;
            String[] titleMsg = Utils.splitTitleBody(Localisation.getInstance().getGuide("wizCalibrateLens"));

            tutorialTitleLabel.Text = titleMsg[0];
            tutorialMsg.Text = titleMsg[1];

            // Last page: Next is replaced by the calibration button, and nextButton_Click has no
            // case for CALIBRATE_LENS.
            nextButton.Visible = false;
            lensCalibrationButton.Visible = true;
        }

       
        #region control listeners

        private void connectionTypeComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            nextButton.Enabled = connectionTypeComboBox.SelectedIndex > 0;
        }

        private void nextButton_Click( object sender, EventArgs e )
        {
            // Hiding first lets each step method show only its own control; the step methods never
            // hide the previous one.
            foreach ( Control c in controlsToHide )
            {
                c.Visible = false;
            }

            switch ( currentStep )
            {
                case Step.SELECT_CONNECTION:
                    stepConnectionHelp();
                    break;
                case Step.CONNECTION_HELP:
                    stepSelectApp();
                    break;
                case Step.SELECT_APP:
                    stepSelectHeadmount();
                    break;
                case Step.SELECT_HEADMOUNT:
                    stepStartStreaming();
                    break;
                case Step.STREAMING_START:
                    stepStreamingStarted();
                    break;
                case Step.STREAMING_READY:
                    stepCalibrateLens();
                    break;
            }
        }

        private void appComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Index 0 is the placeholder; choosing it leaves the main form and Next untouched.
            if ( appComboBox.SelectedIndex > 0 )
            {
                String appName = ( String )appComboBox.Items[ appComboBox.SelectedIndex];

                // Fallback modes, used when no profile carries the selected name.
                UISettings.SensorMode selectedSensorMode = UISettings.SensorMode.getSensorMode( 0 );
                UISettings.CaptureMode selectedCaptureMode = UISettings.CaptureMode.getCaptureMode( 1 );

                JToken token = Utils.getJToken( appProfiles, "name", appName );

                if ( token != null )
                {
                    // ToString(Formatting.None) keeps the JSON quotes around a string value, so
                    // "\"x\"" becomes "x" after Replace before the mode lookup.
                    selectedSensorMode = UISettings.SensorMode.getSensorMode( token["sensor"].ToString( Formatting.None ).Replace( "\"", "" ) );
                    selectedCaptureMode = UISettings.CaptureMode.getCaptureMode( token["video"].ToString( Formatting.None ).Replace( "\"", "" ));
                }

                // Set the sensor and capture modes
                mainForm.externalSensorMode( selectedSensorMode, false );
                mainForm.externalCaptureMode( selectedCaptureMode );

                nextButton.Enabled = true;
            }
        }

        private void headmountComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( headmountComboBox.SelectedIndex > 0 )
            {
                String headmountName = ( String )headmountComboBox.Items[ headmountComboBox.SelectedIndex];

                // Passes the display name itself; the main form resolves it.
                mainForm.externalHeadmount( headmountName );

                nextButton.Enabled = true;
            }
        }

        private void exitButton_Click( object sender, EventArgs e )
        {
            // The guide counts as completed only once streaming has started, whether the user
            // exits on that page or on the calibration page.
            if ( currentStep == Step.CALIBRATE_LENS || currentStep == Step.STREAMING_READY )
                Analytics.getInstance().guideCompleted( "wizard" );

            // Hide rather than Close, so the form is not disposed by this call.
            Hide();
        }

        private void lensCalibrationButton_Click( object sender, EventArgs e )
        {
            Analytics.getInstance().guideCompleted( "wizard" );
            // The wizard is hidden before calibration starts, so the calibration view is not left
            // behind it.
            Hide();
            mainForm.externalStartLensCalibration();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardGuide));
            this.tutorialMsg = new System.Windows.Forms.TextBox();
            this.tutorialTitleLabel = new System.Windows.Forms.Label();
            this.exitButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.tutorialPic = new System.Windows.Forms.PictureBox();
            this.connectionTypeComboBox = new System.Windows.Forms.ComboBox();
            this.appComboBox = new System.Windows.Forms.ComboBox();
            this.headmountComboBox = new System.Windows.Forms.ComboBox();
            this.lensCalibrationButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tutorialPic)).BeginInit();
            this.SuspendLayout();
            // 
            // tutorialMsg
            // 
            this.tutorialMsg.BackColor = System.Drawing.SystemColors.Control;
            this.tutorialMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tutorialMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tutorialMsg.Location = new System.Drawing.Point(40, 63);
            this.tutorialMsg.Margin = new System.Windows.Forms.Padding(6);
            this.tutorialMsg.MaxLength = 2147483645;
            this.tutorialMsg.Multiline = true;
            this.tutorialMsg.Name = "tutorialMsg";
            this.tutorialMsg.Size = new System.Drawing.Size(1271, 498);
            this.tutorialMsg.TabIndex = 12;
            this.tutorialMsg.TabStop = false;
            // 
            // tutorialTitleLabel
            // 
            this.tutorialTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.tutorialTitleLabel.Location = new System.Drawing.Point(22, 17);
            this.tutorialTitleLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tutorialTitleLabel.Name = "tutorialTitleLabel";
            this.tutorialTitleLabel.Size = new System.Drawing.Size(865, 57);
            this.tutorialTitleLabel.TabIndex = 11;
            this.tutorialTitleLabel.Text = "TUTORIAL";
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(1173, 574);
            this.exitButton.Margin = new System.Windows.Forms.Padding(6);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(138, 42);
            this.exitButton.TabIndex = 9;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Enabled = false;
            this.nextButton.Location = new System.Drawing.Point(1025, 574);
            this.nextButton.Margin = new System.Windows.Forms.Padding(6);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(138, 42);
            this.nextButton.TabIndex = 8;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // tutorialPic
            // 
            this.tutorialPic.Location = new System.Drawing.Point(1322, 17);
            this.tutorialPic.Margin = new System.Windows.Forms.Padding(6);
            this.tutorialPic.Name = "tutorialPic";
            this.tutorialPic.Size = new System.Drawing.Size(596, 600);
            this.tutorialPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tutorialPic.TabIndex = 7;
            this.tutorialPic.TabStop = false;
            // 
            // connectionTypeComboBox
            // 
            this.connectionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectionTypeComboBox.FormattingEnabled = true;
            this.connectionTypeComboBox.Items.AddRange(new object[] {
            "Select Connection...",
            "Wifi via Router",
            "Wifi Direct Hotspot",
            "USB Tethering"});
            this.connectionTypeComboBox.Location = new System.Drawing.Point(22, 574);
            this.connectionTypeComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.connectionTypeComboBox.Name = "connectionTypeComboBox";
            this.connectionTypeComboBox.Size = new System.Drawing.Size(219, 32);
            this.connectionTypeComboBox.TabIndex = 13;
            this.connectionTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.connectionTypeComboBox_SelectedIndexChanged);
            // 
            // appComboBox
            // 
            this.appComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.appComboBox.FormattingEnabled = true;
            this.appComboBox.Location = new System.Drawing.Point(255, 574);
            this.appComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.appComboBox.Name = "appComboBox";
            this.appComboBox.Size = new System.Drawing.Size(219, 32);
            this.appComboBox.TabIndex = 14;
            this.appComboBox.SelectedIndexChanged += new System.EventHandler(this.appComboBox_SelectedIndexChanged);
            // 
            // headmountComboBox
            // 
            this.headmountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.headmountComboBox.FormattingEnabled = true;
            this.headmountComboBox.Location = new System.Drawing.Point(488, 574);
            this.headmountComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.headmountComboBox.Name = "headmountComboBox";
            this.headmountComboBox.Size = new System.Drawing.Size(219, 32);
            this.headmountComboBox.TabIndex = 15;
            this.headmountComboBox.SelectedIndexChanged += new System.EventHandler(this.headmountComboBox_SelectedIndexChanged);
            // 
            // lensCalibrationButton
            // 
            this.lensCalibrationButton.Location = new System.Drawing.Point(721, 572);
            this.lensCalibrationButton.Margin = new System.Windows.Forms.Padding(6);
            this.lensCalibrationButton.Name = "lensCalibrationButton";
            this.lensCalibrationButton.Size = new System.Drawing.Size(222, 42);
            this.lensCalibrationButton.TabIndex = 16;
            this.lensCalibrationButton.Text = "Lens Calibration";
            this.lensCalibrationButton.UseVisualStyleBackColor = true;
            this.lensCalibrationButton.Click += new System.EventHandler(this.lensCalibrationButton_Click);
            // 
            // WizardGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1927, 628);
            this.ControlBox = false;
            this.Controls.Add(this.lensCalibrationButton);
            this.Controls.Add(this.headmountComboBox);
            this.Controls.Add(this.appComboBox);
            this.Controls.Add(this.connectionTypeComboBox);
            this.Controls.Add(this.tutorialMsg);
            this.Controls.Add(this.tutorialTitleLabel);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.tutorialPic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "WizardGuide";
            this.Text = "WizardGuide";
            ((System.ComponentModel.ISupportInitialize)(this.tutorialPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region wizard steps

        /// <summary>
        /// Declared in page order; nextButton_Click moves each value to the one after it, and
        /// CALIBRATE_LENS is the end.
        /// </summary>
        private enum Step {
            SELECT_CONNECTION,
            CONNECTION_HELP,
            SELECT_APP,
            SELECT_HEADMOUNT,
            STREAMING_START,
            STREAMING_READY,
            CALIBRATE_LENS
        }

        #endregion
    }
}
