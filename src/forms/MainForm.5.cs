/*
 * Builds the main window's tabs, menus and controls, and wires their event handlers.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace tgui.forms {
	public partial class MainForm : Form {
		/// <summary>
		/// Layout stays suspended until every control is configured.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.helpGroupLabel = new System.Windows.Forms.GroupBox();
			this.helpLabel = new System.Windows.Forms.Label();
			this.notificationsGroupLabel = new System.Windows.Forms.GroupBox();
			this.usbDetectPanel = new System.Windows.Forms.Panel();
			this.consoleImage = new System.Windows.Forms.PictureBox();
			this.notificationHighLabel = new System.Windows.Forms.Label();
			this.notificationLowLabel = new System.Windows.Forms.Label();
			this.bigSwitchButton = new System.Windows.Forms.Button();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.profilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.howToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.forumsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statsLabel = new System.Windows.Forms.Label();
			this.positionTrackerGroupPage = new System.Windows.Forms.TabPage();
			this.camBallSettingsPanel = new System.Windows.Forms.Panel();
			this.colorThresholdLabel = new System.Windows.Forms.Label();
			this.highColorButton = new System.Windows.Forms.Button();
			this.lowColorButton = new System.Windows.Forms.Button();
			this.simplePositionSensitivityLabel = new System.Windows.Forms.Label();
			this.simplePositionSensitivityTrackBar = new System.Windows.Forms.TrackBar();
			this.instructionsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.positionSensitivityLabel = new System.Windows.Forms.Label();
			this.positionPluginNameLabel = new System.Windows.Forms.Label();
			this.positionPictureBox = new System.Windows.Forms.PictureBox();
			this.previewCheckBox = new System.Windows.Forms.CheckBox();
			this.positionPluginDeviceComboBox = new System.Windows.Forms.ComboBox();
			this.positionPluginDeviceLabel = new System.Windows.Forms.Label();
			this.positionScaleXTrackBar = new System.Windows.Forms.TrackBar();
			this.positionScaleYTrackBar = new System.Windows.Forms.TrackBar();
			this.positionScaleXLabel = new System.Windows.Forms.Label();
			this.positionPluginNameComboBox = new System.Windows.Forms.ComboBox();
			this.positionScaleYLabel = new System.Windows.Forms.Label();
			this.positionScaleZTrackBar = new System.Windows.Forms.TrackBar();
			this.positionScaleZLabel = new System.Windows.Forms.Label();
			this.sensorsGroupPage = new System.Windows.Forms.TabPage();
			this.driftCompensationCheckBox = new System.Windows.Forms.CheckBox();
			this.rightTriggerLabel = new System.Windows.Forms.Label();
			this.centerTriggerLabel = new System.Windows.Forms.Label();
			this.leftTriggerLabel = new System.Windows.Forms.Label();
			this.rightTriggerComboBox = new System.Windows.Forms.ComboBox();
			this.centerTriggerComboBox = new System.Windows.Forms.ComboBox();
			this.leftTriggerComboBox = new System.Windows.Forms.ComboBox();
			this.triggersLabel = new System.Windows.Forms.Label();
			this.predictiveLabel = new System.Windows.Forms.Label();
			this.predictiveTrackBar = new System.Windows.Forms.TrackBar();
			this.precisionMouseCheckBox = new System.Windows.Forms.CheckBox();
			this.deadZoneTrackBar = new System.Windows.Forms.TrackBar();
			this.deadZoneLabel = new System.Windows.Forms.Label();
			this.sensorTrackingLabel = new System.Windows.Forms.Label();
			this.ignoreActionButton = new System.Windows.Forms.Button();
			this.ignoreActionLabel = new System.Windows.Forms.Label();
			this.sensorResetActionButton = new System.Windows.Forms.Button();
			this.sensorResetActionLabel = new System.Windows.Forms.Label();
			this.turnLabel = new System.Windows.Forms.Label();
			this.leftActionButton = new System.Windows.Forms.Button();
			this.rightActionButton = new System.Windows.Forms.Button();
			this.leftActionLabel = new System.Windows.Forms.Label();
			this.rightActionLabel = new System.Windows.Forms.Label();
			this.scaleLabel = new System.Windows.Forms.Label();
			this.scaleYawTrackBar = new System.Windows.Forms.TrackBar();
			this.orderLabel = new System.Windows.Forms.Label();
			this.scalePitchTrackBar = new System.Windows.Forms.TrackBar();
			this.orderYawComboBox = new System.Windows.Forms.ComboBox();
			this.scaleYawLabel = new System.Windows.Forms.Label();
			this.orderRollComboBox = new System.Windows.Forms.ComboBox();
			this.scalePitchLabel = new System.Windows.Forms.Label();
			this.orderPitchComboBox = new System.Windows.Forms.ComboBox();
			this.scaleRollTrackBar = new System.Windows.Forms.TrackBar();
			this.inverLabel = new System.Windows.Forms.Label();
			this.scaleRollLabel = new System.Windows.Forms.Label();
			this.invertRollCheckBox = new System.Windows.Forms.CheckBox();
			this.trackIRFixCheckBox = new System.Windows.Forms.CheckBox();
			this.invertPitchCheckBox = new System.Windows.Forms.CheckBox();
			this.invertYawCheckBox = new System.Windows.Forms.CheckBox();
			this.videoGroupPage = new System.Windows.Forms.TabPage();
			this.screenshotButton = new System.Windows.Forms.Button();
			this.contrastTrackBar = new System.Windows.Forms.TrackBar();
			this.contrastLabel = new System.Windows.Forms.Label();
			this.brightnessTrackBar = new System.Windows.Forms.TrackBar();
			this.brightnessLabel = new System.Windows.Forms.Label();
			this.queueFramesCheckBox = new System.Windows.Forms.CheckBox();
			this.shareHudButton = new System.Windows.Forms.Button();
			this.hudFixLabel = new System.Windows.Forms.Label();
			this.hudFixComboBox = new System.Windows.Forms.ComboBox();
			this.hudFixButton = new System.Windows.Forms.Button();
			this.dpiFixCheckBox = new System.Windows.Forms.CheckBox();
			this.fakeRollCheckBox = new System.Windows.Forms.CheckBox();
			this.shareLensButton = new System.Windows.Forms.Button();
			this.adjustLensButton = new System.Windows.Forms.Button();
			this.borderFixBottomLabel = new System.Windows.Forms.Label();
			this.borderFixTopLabel = new System.Windows.Forms.Label();
			this.borderFixRightLabel = new System.Windows.Forms.Label();
			this.borderFixLeftLabel = new System.Windows.Forms.Label();
			this.zoomCenterPivotCheckBox = new System.Windows.Forms.CheckBox();
			this.borderFixBottomTrackBar = new System.Windows.Forms.TrackBar();
			this.borderFixTopTrackBar = new System.Windows.Forms.TrackBar();
			this.borderFixRightTrackBar = new System.Windows.Forms.TrackBar();
			this.borderFixLeftTrackBar = new System.Windows.Forms.TrackBar();
			this.zoomNumLabel = new System.Windows.Forms.Label();
			this.zoomTrackBar = new System.Windows.Forms.TrackBar();
			this.zoomLabel = new System.Windows.Forms.Label();
			this.fake3DComboBox = new System.Windows.Forms.ComboBox();
			this.captureCursorCheckBox = new System.Windows.Forms.CheckBox();
			this.fake3DLabel = new System.Windows.Forms.Label();
			this.maxFrameRateLabel = new System.Windows.Forms.Label();
			this.motionBoostCheckBox = new System.Windows.Forms.CheckBox();
			this.maxFrameRateTextBox = new System.Windows.Forms.TextBox();
			this.borderFixLabel = new System.Windows.Forms.Label();
			this.networkGroupPage = new System.Windows.Forms.TabPage();
			this.nsdCheckCheckBox = new System.Windows.Forms.CheckBox();
			this.bruteCheckCheckBox = new System.Windows.Forms.CheckBox();
			this.forcedIPTextBox = new System.Windows.Forms.TextBox();
			this.sensorPortTextBox = new System.Windows.Forms.TextBox();
			this.videoPortTextBox = new System.Windows.Forms.TextBox();
			this.hotspotSsidTextBox = new System.Windows.Forms.TextBox();
			this.hotspotPwdTextBox = new System.Windows.Forms.TextBox();
			this.videoPortLabel = new System.Windows.Forms.Label();
			this.forcedIPCheckBox = new System.Windows.Forms.CheckBox();
			this.wifiHotspotCheckBox = new System.Windows.Forms.CheckBox();
			this.sensorPortLabel = new System.Windows.Forms.Label();
			this.hotspotSsidLabel = new System.Windows.Forms.Label();
			this.hotspotPwdLabel = new System.Windows.Forms.Label();
			this.tabs = new System.Windows.Forms.TabControl();
			this.mainGroupPage = new System.Windows.Forms.TabPage();
			this.debugLabel = new System.Windows.Forms.Label();
			this.useMoonlightCheckBox = new System.Windows.Forms.CheckBox();
			this.ipdLabel = new System.Windows.Forms.Label();
			this.ipdTrackBar = new System.Windows.Forms.TrackBar();
			this.fastScalingCheckBox = new System.Windows.Forms.CheckBox();
			this.nvidiaOptimizedCheckBox = new System.Windows.Forms.CheckBox();
			this.dynamicCompressionQualityCheckBox = new System.Windows.Forms.CheckBox();
			this.compressionTrackBar = new System.Windows.Forms.TrackBar();
			this.imageQualityLabel = new System.Windows.Forms.Label();
			this.dynamicSizeQualityCheckBox = new System.Windows.Forms.CheckBox();
			this.basicModeButton = new System.Windows.Forms.Button();
			this.wizardButton = new System.Windows.Forms.Button();
			this.headmountComboBox = new System.Windows.Forms.ComboBox();
			this.headmountLabel = new System.Windows.Forms.Label();
			this.simpleRotationSensitivityTrackBar = new System.Windows.Forms.TrackBar();
			this.simpleRotationSensitivityLabel = new System.Windows.Forms.Label();
			this.captureModeComboBox = new System.Windows.Forms.ComboBox();
			this.captureModeLabel = new System.Windows.Forms.Label();
			this.sensorTypeComboBox = new System.Windows.Forms.ComboBox();
			this.sensorTypeLabel = new System.Windows.Forms.Label();
			this.sizeComboBox = new System.Windows.Forms.ComboBox();
			this.qualityLabel = new System.Windows.Forms.Label();
			this.steamVRGroupPage = new System.Windows.Forms.TabPage();
			this.steamVRHookCaptureCheckBox = new System.Windows.Forms.CheckBox();
			this.steamVRIPDValueLabel = new System.Windows.Forms.Label();
			this.steamVRIPDLabel = new System.Windows.Forms.Label();
			this.steamVRIPDtrackBar = new System.Windows.Forms.TrackBar();
			this.steamVRSyncCheckBox = new System.Windows.Forms.CheckBox();
			this.pitchOffsetValueLabel = new System.Windows.Forms.Label();
			this.pitchOffsetLabel = new System.Windows.Forms.Label();
			this.pitchOffsetTrackBar = new System.Windows.Forms.TrackBar();
			this.yawOffsetValueLabel = new System.Windows.Forms.Label();
			this.yawOffsetLabel = new System.Windows.Forms.Label();
			this.yawOffsetTrackBar = new System.Windows.Forms.TrackBar();
			this.noloResetButton = new System.Windows.Forms.Button();
			this.extSteamVRLabel = new System.Windows.Forms.Label();
			this.extSteamVRComboBox = new System.Windows.Forms.ComboBox();
			this.headYOffsetValueLabel = new System.Windows.Forms.Label();
			this.headYOffsetLabel = new System.Windows.Forms.Label();
			this.headYOffsetTrackBar = new System.Windows.Forms.TrackBar();
			this.headZOffsetValueLabel = new System.Windows.Forms.Label();
			this.headZOffsetLabel = new System.Windows.Forms.Label();
			this.headZOffsetTrackBar = new System.Windows.Forms.TrackBar();
			this.steamVRSourceCheckBox = new System.Windows.Forms.CheckBox();
			this.steamVRDriverInstallLabel = new System.Windows.Forms.Label();
			this.steamVRDriverInstallButton = new System.Windows.Forms.Button();
			this.purchaseTab = new System.Windows.Forms.TabPage();
			this.purchaseDescriptionLabel = new System.Windows.Forms.Label();
			this.purchaseLinkLabel = new System.Windows.Forms.LinkLabel();
			this.licenseLabel = new System.Windows.Forms.Label();
			this.activateLicenseButton = new System.Windows.Forms.Button();
			this.licenseTextBox = new System.Windows.Forms.TextBox();
			this.lowColorDialog = new System.Windows.Forms.ColorDialog();
			this.highColorDialog = new System.Windows.Forms.ColorDialog();
			this.helpGroupLabel.SuspendLayout();
			this.notificationsGroupLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.consoleImage)).BeginInit();
			this.menuStrip.SuspendLayout();
			this.positionTrackerGroupPage.SuspendLayout();
			this.camBallSettingsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.simplePositionSensitivityTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.positionPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.positionScaleXTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.positionScaleYTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.positionScaleZTrackBar)).BeginInit();
			this.sensorsGroupPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.predictiveTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deadZoneTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleYawTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scalePitchTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleRollTrackBar)).BeginInit();
			this.videoGroupPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFixBottomTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFixTopTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFixRightTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFixLeftTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar)).BeginInit();
			this.networkGroupPage.SuspendLayout();
			this.tabs.SuspendLayout();
			this.mainGroupPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipdTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compressionTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleRotationSensitivityTrackBar)).BeginInit();
			this.steamVRGroupPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.steamVRIPDtrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pitchOffsetTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.yawOffsetTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headYOffsetTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headZOffsetTrackBar)).BeginInit();
			this.purchaseTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpGroupLabel
			// 
			this.helpGroupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.helpGroupLabel.Controls.Add(this.helpLabel);
			this.helpGroupLabel.Location = new System.Drawing.Point(511, 24);
			this.helpGroupLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.helpGroupLabel.Name = "helpGroupLabel";
			this.helpGroupLabel.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.helpGroupLabel.Size = new System.Drawing.Size(242, 308);
			this.helpGroupLabel.TabIndex = 33;
			this.helpGroupLabel.TabStop = false;
			this.helpGroupLabel.Text = "Help";
			// 
			// helpLabel
			// 
			this.helpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.helpLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.helpLabel.Location = new System.Drawing.Point(6, 17);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size(230, 287);
			this.helpLabel.TabIndex = 0;
			this.helpLabel.Text = "Hover over an item for details";
			// 
			// notificationsGroupLabel
			// 
			this.notificationsGroupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.notificationsGroupLabel.Controls.Add(this.usbDetectPanel);
			this.notificationsGroupLabel.Controls.Add(this.consoleImage);
			this.notificationsGroupLabel.Controls.Add(this.notificationHighLabel);
			this.notificationsGroupLabel.Controls.Add(this.notificationLowLabel);
			this.notificationsGroupLabel.Location = new System.Drawing.Point(5, 336);
			this.notificationsGroupLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.notificationsGroupLabel.Name = "notificationsGroupLabel";
			this.notificationsGroupLabel.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.notificationsGroupLabel.Size = new System.Drawing.Size(680, 69);
			this.notificationsGroupLabel.TabIndex = 35;
			this.notificationsGroupLabel.TabStop = false;
			this.notificationsGroupLabel.Text = "Notifications";
			// 
			// usbDetectPanel
			// 
			this.usbDetectPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("usbDetectPanel.BackgroundImage")));
			this.usbDetectPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.usbDetectPanel.Location = new System.Drawing.Point(605, 8);
			this.usbDetectPanel.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.usbDetectPanel.Name = "usbDetectPanel";
			this.usbDetectPanel.Size = new System.Drawing.Size(48, 53);
			this.usbDetectPanel.TabIndex = 47;
			this.usbDetectPanel.Visible = false;
			// 
			// consoleImage
			// 
			this.consoleImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("consoleImage.BackgroundImage")));
			this.consoleImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.consoleImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.consoleImage.InitialImage = ((System.Drawing.Image)(resources.GetObject("consoleImage.InitialImage")));
			this.consoleImage.Location = new System.Drawing.Point(656, 39);
			this.consoleImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.consoleImage.Name = "consoleImage";
			this.consoleImage.Size = new System.Drawing.Size(22, 22);
			this.consoleImage.TabIndex = 46;
			this.consoleImage.TabStop = false;
			this.consoleImage.Click += new System.EventHandler(this.consoleImage_Click);
			// 
			// notificationHighLabel
			// 
			this.notificationHighLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.notificationHighLabel.Location = new System.Drawing.Point(4, 17);
			this.notificationHighLabel.Name = "notificationHighLabel";
			this.notificationHighLabel.Size = new System.Drawing.Size(596, 29);
			this.notificationHighLabel.TabIndex = 0;
			this.notificationHighLabel.Text = "Welcome!";
			// 
			// notificationLowLabel
			// 
			this.notificationLowLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.notificationLowLabel.Location = new System.Drawing.Point(4, 48);
			this.notificationLowLabel.Name = "notificationLowLabel";
			this.notificationLowLabel.Size = new System.Drawing.Size(596, 18);
			this.notificationLowLabel.TabIndex = 8;
			this.notificationLowLabel.Text = "-";
			// 
			// bigSwitchButton
			// 
			this.bigSwitchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bigSwitchButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bigSwitchButton.BackgroundImage")));
			this.bigSwitchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bigSwitchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bigSwitchButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bigSwitchButton.Location = new System.Drawing.Point(691, 342);
			this.bigSwitchButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.bigSwitchButton.Name = "bigSwitchButton";
			this.bigSwitchButton.Size = new System.Drawing.Size(63, 63);
			this.bigSwitchButton.TabIndex = 34;
			this.bigSwitchButton.UseVisualStyleBackColor = true;
			// 
			// menuStrip
			// 
			this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
			this.menuStrip.ImageScalingSize = new System.Drawing.Size(28, 28);
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.profilesToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.menuStrip.Size = new System.Drawing.Size(759, 24);
			this.menuStrip.TabIndex = 36;
			this.menuStrip.Text = "menuStrip1";
			// 
			// profilesToolStripMenuItem
			// 
			this.profilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
			this.profilesToolStripMenuItem.Name = "profilesToolStripMenuItem";
			this.profilesToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
			this.profilesToolStripMenuItem.Text = "Profiles";
			// 
			// loadToolStripMenuItem
			// 
			this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			this.loadToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.loadToolStripMenuItem.Text = "Load...";
			this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.saveAsToolStripMenuItem.Text = "Save as...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.howToToolStripMenuItem,
            this.forumsToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
			this.helpToolStripMenuItem.Text = "Help!";
			// 
			// howToToolStripMenuItem
			// 
			this.howToToolStripMenuItem.Name = "howToToolStripMenuItem";
			this.howToToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.howToToolStripMenuItem.Text = "How to...";
			this.howToToolStripMenuItem.Click += new System.EventHandler(this.howToToolStripMenuItem_Click);
			// 
			// forumsToolStripMenuItem
			// 
			this.forumsToolStripMenuItem.Name = "forumsToolStripMenuItem";
			this.forumsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.forumsToolStripMenuItem.Text = "Forums...";
			this.forumsToolStripMenuItem.Click += new System.EventHandler(this.forumsToolStripMenuItem_Click);
			// 
			// checkForUpdatesToolStripMenuItem
			// 
			this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
			this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
			this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.aboutToolStripMenuItem.Text = "About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
			// 
			// statsLabel
			// 
			this.statsLabel.BackColor = System.Drawing.SystemColors.Control;
			this.statsLabel.Location = new System.Drawing.Point(389, 0);
			this.statsLabel.Name = "statsLabel";
			this.statsLabel.Size = new System.Drawing.Size(364, 22);
			this.statsLabel.TabIndex = 37;
			this.statsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// positionTrackerGroupPage
			// 
			this.positionTrackerGroupPage.BackColor = System.Drawing.SystemColors.Control;
			this.positionTrackerGroupPage.Controls.Add(this.camBallSettingsPanel);
			this.positionTrackerGroupPage.Controls.Add(this.simplePositionSensitivityLabel);
			this.positionTrackerGroupPage.Controls.Add(this.simplePositionSensitivityTrackBar);
			this.positionTrackerGroupPage.Controls.Add(this.instructionsLinkLabel);
			this.positionTrackerGroupPage.Controls.Add(this.positionSensitivityLabel);
			this.positionTrackerGroupPage.Controls.Add(this.positionPluginNameLabel);
			this.positionTrackerGroupPage.Controls.Add(this.positionPictureBox);
			this.positionTrackerGroupPage.Controls.Add(this.previewCheckBox);
			this.positionTrackerGroupPage.Controls.Add(this.positionPluginDeviceComboBox);
			this.positionTrackerGroupPage.Controls.Add(this.positionPluginDeviceLabel);
			this.positionTrackerGroupPage.Controls.Add(this.positionScaleXTrackBar);
			this.positionTrackerGroupPage.Controls.Add(this.positionScaleYTrackBar);
			this.positionTrackerGroupPage.Controls.Add(this.positionScaleXLabel);
			this.positionTrackerGroupPage.Controls.Add(this.positionPluginNameComboBox);
			this.positionTrackerGroupPage.Controls.Add(this.positionScaleYLabel);
			this.positionTrackerGroupPage.Controls.Add(this.positionScaleZTrackBar);
			this.positionTrackerGroupPage.Controls.Add(this.positionScaleZLabel);
			this.positionTrackerGroupPage.Location = new System.Drawing.Point(4, 22);
			this.positionTrackerGroupPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.positionTrackerGroupPage.Name = "positionTrackerGroupPage";
			this.positionTrackerGroupPage.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.positionTrackerGroupPage.Size = new System.Drawing.Size(492, 282);
			this.positionTrackerGroupPage.TabIndex = 5;
			this.positionTrackerGroupPage.Text = "Position Tracker";
			// 
			// camBallSettingsPanel
			// 
			this.camBallSettingsPanel.Controls.Add(this.colorThresholdLabel);
			this.camBallSettingsPanel.Controls.Add(this.highColorButton);
			this.camBallSettingsPanel.Controls.Add(this.lowColorButton);
			this.camBallSettingsPanel.Location = new System.Drawing.Point(4, 185);
			this.camBallSettingsPanel.Name = "camBallSettingsPanel";
			this.camBallSettingsPanel.Size = new System.Drawing.Size(403, 32);
			this.camBallSettingsPanel.TabIndex = 77;
			this.camBallSettingsPanel.Visible = false;
			// 
			// colorThresholdLabel
			// 
			this.colorThresholdLabel.AutoSize = true;
			this.colorThresholdLabel.Location = new System.Drawing.Point(3, 9);
			this.colorThresholdLabel.Name = "colorThresholdLabel";
			this.colorThresholdLabel.Size = new System.Drawing.Size(66, 13);
			this.colorThresholdLabel.TabIndex = 2;
			this.colorThresholdLabel.Text = "Color Range";
			// 
			// highColorButton
			// 
			this.highColorButton.Location = new System.Drawing.Point(234, 4);
			this.highColorButton.Name = "highColorButton";
			this.highColorButton.Size = new System.Drawing.Size(76, 23);
			this.highColorButton.TabIndex = 1;
			this.highColorButton.Text = "button2";
			this.highColorButton.UseVisualStyleBackColor = true;
			this.highColorButton.Click += new System.EventHandler(this.highColorButton_Click);
			// 
			// lowColorButton
			// 
			this.lowColorButton.Location = new System.Drawing.Point(152, 4);
			this.lowColorButton.Name = "lowColorButton";
			this.lowColorButton.Size = new System.Drawing.Size(76, 23);
			this.lowColorButton.TabIndex = 0;
			this.lowColorButton.Text = "button1";
			this.lowColorButton.UseVisualStyleBackColor = true;
			this.lowColorButton.Click += new System.EventHandler(this.lowColorButton_Click);
			// 
			// simplePositionSensitivityLabel
			// 
			this.simplePositionSensitivityLabel.AutoSize = true;
			this.simplePositionSensitivityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.simplePositionSensitivityLabel.Location = new System.Drawing.Point(6, 91);
			this.simplePositionSensitivityLabel.Name = "simplePositionSensitivityLabel";
			this.simplePositionSensitivityLabel.Size = new System.Drawing.Size(94, 13);
			this.simplePositionSensitivityLabel.TabIndex = 76;
			this.simplePositionSensitivityLabel.Text = "Position Sensitivity";
			// 
			// simplePositionSensitivityTrackBar
			// 
			this.simplePositionSensitivityTrackBar.AutoSize = false;
			this.simplePositionSensitivityTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.simplePositionSensitivityTrackBar.Location = new System.Drawing.Point(117, 87);
			this.simplePositionSensitivityTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simplePositionSensitivityTrackBar.Maximum = 100;
			this.simplePositionSensitivityTrackBar.Minimum = 1;
			this.simplePositionSensitivityTrackBar.Name = "simplePositionSensitivityTrackBar";
			this.simplePositionSensitivityTrackBar.Size = new System.Drawing.Size(116, 20);
			this.simplePositionSensitivityTrackBar.TabIndex = 75;
			this.simplePositionSensitivityTrackBar.TickFrequency = 0;
			this.simplePositionSensitivityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.simplePositionSensitivityTrackBar.Value = 1;
			this.simplePositionSensitivityTrackBar.ValueChanged += new System.EventHandler(this.simplePositionSensitivityTrackBar_ValueChanged);
			// 
			// instructionsLinkLabel
			// 
			this.instructionsLinkLabel.AutoSize = true;
			this.instructionsLinkLabel.Enabled = false;
			this.instructionsLinkLabel.Location = new System.Drawing.Point(117, 35);
			this.instructionsLinkLabel.Name = "instructionsLinkLabel";
			this.instructionsLinkLabel.Size = new System.Drawing.Size(61, 13);
			this.instructionsLinkLabel.TabIndex = 74;
			this.instructionsLinkLabel.TabStop = true;
			this.instructionsLinkLabel.Text = "Instructions";
			this.instructionsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.instructionsLinkLabel_LinkClicked);
			// 
			// positionSensitivityLabel
			// 
			this.positionSensitivityLabel.AutoSize = true;
			this.positionSensitivityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionSensitivityLabel.Location = new System.Drawing.Point(6, 91);
			this.positionSensitivityLabel.Name = "positionSensitivityLabel";
			this.positionSensitivityLabel.Size = new System.Drawing.Size(94, 13);
			this.positionSensitivityLabel.TabIndex = 73;
			this.positionSensitivityLabel.Text = "Position Sensitivity";
			// 
			// positionPluginNameLabel
			// 
			this.positionPluginNameLabel.AutoSize = true;
			this.positionPluginNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionPluginNameLabel.Location = new System.Drawing.Point(6, 9);
			this.positionPluginNameLabel.Name = "positionPluginNameLabel";
			this.positionPluginNameLabel.Size = new System.Drawing.Size(84, 13);
			this.positionPluginNameLabel.TabIndex = 43;
			this.positionPluginNameLabel.Text = "Position Tracker";
			// 
			// positionPictureBox
			// 
			this.positionPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.positionPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionPictureBox.Location = new System.Drawing.Point(238, 6);
			this.positionPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.positionPictureBox.Name = "positionPictureBox";
			this.positionPictureBox.Size = new System.Drawing.Size(153, 114);
			this.positionPictureBox.TabIndex = 63;
			this.positionPictureBox.TabStop = false;
			this.positionPictureBox.WaitOnLoad = true;
			this.positionPictureBox.Click += new System.EventHandler(this.positionPictureBox_Click);
			// 
			// previewCheckBox
			// 
			this.previewCheckBox.AutoSize = true;
			this.previewCheckBox.Checked = true;
			this.previewCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.previewCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.previewCheckBox.Location = new System.Drawing.Point(281, 125);
			this.previewCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.previewCheckBox.Name = "previewCheckBox";
			this.previewCheckBox.Size = new System.Drawing.Size(64, 17);
			this.previewCheckBox.TabIndex = 64;
			this.previewCheckBox.Text = "Preview";
			this.previewCheckBox.UseVisualStyleBackColor = true;
			// 
			// positionPluginDeviceComboBox
			// 
			this.positionPluginDeviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.positionPluginDeviceComboBox.FormattingEnabled = true;
			this.positionPluginDeviceComboBox.Location = new System.Drawing.Point(117, 55);
			this.positionPluginDeviceComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.positionPluginDeviceComboBox.Name = "positionPluginDeviceComboBox";
			this.positionPluginDeviceComboBox.Size = new System.Drawing.Size(116, 21);
			this.positionPluginDeviceComboBox.TabIndex = 44;
			// 
			// positionPluginDeviceLabel
			// 
			this.positionPluginDeviceLabel.AutoSize = true;
			this.positionPluginDeviceLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionPluginDeviceLabel.Location = new System.Drawing.Point(6, 58);
			this.positionPluginDeviceLabel.Name = "positionPluginDeviceLabel";
			this.positionPluginDeviceLabel.Size = new System.Drawing.Size(41, 13);
			this.positionPluginDeviceLabel.TabIndex = 45;
			this.positionPluginDeviceLabel.Text = "Device";
			// 
			// positionScaleXTrackBar
			// 
			this.positionScaleXTrackBar.AutoSize = false;
			this.positionScaleXTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionScaleXTrackBar.Location = new System.Drawing.Point(24, 108);
			this.positionScaleXTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.positionScaleXTrackBar.Maximum = 100;
			this.positionScaleXTrackBar.Minimum = 1;
			this.positionScaleXTrackBar.Name = "positionScaleXTrackBar";
			this.positionScaleXTrackBar.Size = new System.Drawing.Size(116, 20);
			this.positionScaleXTrackBar.TabIndex = 54;
			this.positionScaleXTrackBar.TickFrequency = 0;
			this.positionScaleXTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.positionScaleXTrackBar.Value = 1;
			this.positionScaleXTrackBar.Visible = false;
			this.positionScaleXTrackBar.ValueChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// positionScaleYTrackBar
			// 
			this.positionScaleYTrackBar.AutoSize = false;
			this.positionScaleYTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionScaleYTrackBar.Location = new System.Drawing.Point(24, 133);
			this.positionScaleYTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.positionScaleYTrackBar.Maximum = 100;
			this.positionScaleYTrackBar.Minimum = 1;
			this.positionScaleYTrackBar.Name = "positionScaleYTrackBar";
			this.positionScaleYTrackBar.Size = new System.Drawing.Size(116, 20);
			this.positionScaleYTrackBar.TabIndex = 57;
			this.positionScaleYTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.positionScaleYTrackBar.Value = 1;
			this.positionScaleYTrackBar.Visible = false;
			this.positionScaleYTrackBar.ValueChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// positionScaleXLabel
			// 
			this.positionScaleXLabel.AutoSize = true;
			this.positionScaleXLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionScaleXLabel.Location = new System.Drawing.Point(6, 108);
			this.positionScaleXLabel.Name = "positionScaleXLabel";
			this.positionScaleXLabel.Size = new System.Drawing.Size(14, 13);
			this.positionScaleXLabel.TabIndex = 56;
			this.positionScaleXLabel.Text = "X";
			this.positionScaleXLabel.Visible = false;
			// 
			// positionPluginNameComboBox
			// 
			this.positionPluginNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.positionPluginNameComboBox.FormattingEnabled = true;
			this.positionPluginNameComboBox.Location = new System.Drawing.Point(117, 6);
			this.positionPluginNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.positionPluginNameComboBox.Name = "positionPluginNameComboBox";
			this.positionPluginNameComboBox.Size = new System.Drawing.Size(116, 21);
			this.positionPluginNameComboBox.TabIndex = 0;
			this.positionPluginNameComboBox.SelectedIndexChanged += new System.EventHandler(this.positionTypeComboBox_SelectedIndexChanged);
			this.positionPluginNameComboBox.Click += new System.EventHandler(this.positionPluginNameComboBox_Click);
			// 
			// positionScaleYLabel
			// 
			this.positionScaleYLabel.AutoSize = true;
			this.positionScaleYLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionScaleYLabel.Location = new System.Drawing.Point(6, 133);
			this.positionScaleYLabel.Name = "positionScaleYLabel";
			this.positionScaleYLabel.Size = new System.Drawing.Size(14, 13);
			this.positionScaleYLabel.TabIndex = 58;
			this.positionScaleYLabel.Text = "Y";
			this.positionScaleYLabel.Visible = false;
			// 
			// positionScaleZTrackBar
			// 
			this.positionScaleZTrackBar.AutoSize = false;
			this.positionScaleZTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionScaleZTrackBar.Location = new System.Drawing.Point(24, 159);
			this.positionScaleZTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.positionScaleZTrackBar.Maximum = 100;
			this.positionScaleZTrackBar.Minimum = 1;
			this.positionScaleZTrackBar.Name = "positionScaleZTrackBar";
			this.positionScaleZTrackBar.Size = new System.Drawing.Size(116, 20);
			this.positionScaleZTrackBar.TabIndex = 59;
			this.positionScaleZTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.positionScaleZTrackBar.Value = 1;
			this.positionScaleZTrackBar.Visible = false;
			this.positionScaleZTrackBar.ValueChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// positionScaleZLabel
			// 
			this.positionScaleZLabel.AutoSize = true;
			this.positionScaleZLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.positionScaleZLabel.Location = new System.Drawing.Point(6, 159);
			this.positionScaleZLabel.Name = "positionScaleZLabel";
			this.positionScaleZLabel.Size = new System.Drawing.Size(14, 13);
			this.positionScaleZLabel.TabIndex = 60;
			this.positionScaleZLabel.Text = "Z";
			this.positionScaleZLabel.Visible = false;
			// 
			// sensorsGroupPage
			// 
			this.sensorsGroupPage.BackColor = System.Drawing.SystemColors.Control;
			this.sensorsGroupPage.Controls.Add(this.driftCompensationCheckBox);
			this.sensorsGroupPage.Controls.Add(this.rightTriggerLabel);
			this.sensorsGroupPage.Controls.Add(this.centerTriggerLabel);
			this.sensorsGroupPage.Controls.Add(this.leftTriggerLabel);
			this.sensorsGroupPage.Controls.Add(this.rightTriggerComboBox);
			this.sensorsGroupPage.Controls.Add(this.centerTriggerComboBox);
			this.sensorsGroupPage.Controls.Add(this.leftTriggerComboBox);
			this.sensorsGroupPage.Controls.Add(this.triggersLabel);
			this.sensorsGroupPage.Controls.Add(this.predictiveLabel);
			this.sensorsGroupPage.Controls.Add(this.predictiveTrackBar);
			this.sensorsGroupPage.Controls.Add(this.precisionMouseCheckBox);
			this.sensorsGroupPage.Controls.Add(this.deadZoneTrackBar);
			this.sensorsGroupPage.Controls.Add(this.deadZoneLabel);
			this.sensorsGroupPage.Controls.Add(this.sensorTrackingLabel);
			this.sensorsGroupPage.Controls.Add(this.ignoreActionButton);
			this.sensorsGroupPage.Controls.Add(this.ignoreActionLabel);
			this.sensorsGroupPage.Controls.Add(this.sensorResetActionButton);
			this.sensorsGroupPage.Controls.Add(this.sensorResetActionLabel);
			this.sensorsGroupPage.Controls.Add(this.turnLabel);
			this.sensorsGroupPage.Controls.Add(this.leftActionButton);
			this.sensorsGroupPage.Controls.Add(this.rightActionButton);
			this.sensorsGroupPage.Controls.Add(this.leftActionLabel);
			this.sensorsGroupPage.Controls.Add(this.rightActionLabel);
			this.sensorsGroupPage.Controls.Add(this.scaleLabel);
			this.sensorsGroupPage.Controls.Add(this.scaleYawTrackBar);
			this.sensorsGroupPage.Controls.Add(this.orderLabel);
			this.sensorsGroupPage.Controls.Add(this.scalePitchTrackBar);
			this.sensorsGroupPage.Controls.Add(this.orderYawComboBox);
			this.sensorsGroupPage.Controls.Add(this.scaleYawLabel);
			this.sensorsGroupPage.Controls.Add(this.orderRollComboBox);
			this.sensorsGroupPage.Controls.Add(this.scalePitchLabel);
			this.sensorsGroupPage.Controls.Add(this.orderPitchComboBox);
			this.sensorsGroupPage.Controls.Add(this.scaleRollTrackBar);
			this.sensorsGroupPage.Controls.Add(this.inverLabel);
			this.sensorsGroupPage.Controls.Add(this.scaleRollLabel);
			this.sensorsGroupPage.Controls.Add(this.invertRollCheckBox);
			this.sensorsGroupPage.Controls.Add(this.trackIRFixCheckBox);
			this.sensorsGroupPage.Controls.Add(this.invertPitchCheckBox);
			this.sensorsGroupPage.Controls.Add(this.invertYawCheckBox);
			this.sensorsGroupPage.Location = new System.Drawing.Point(4, 22);
			this.sensorsGroupPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sensorsGroupPage.Name = "sensorsGroupPage";
			this.sensorsGroupPage.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sensorsGroupPage.Size = new System.Drawing.Size(492, 282);
			this.sensorsGroupPage.TabIndex = 2;
			this.sensorsGroupPage.Text = "Sensors";
			// 
			// driftCompensationCheckBox
			// 
			this.driftCompensationCheckBox.AutoSize = true;
			this.driftCompensationCheckBox.Location = new System.Drawing.Point(257, 91);
			this.driftCompensationCheckBox.Name = "driftCompensationCheckBox";
			this.driftCompensationCheckBox.Size = new System.Drawing.Size(183, 17);
			this.driftCompensationCheckBox.TabIndex = 87;
			this.driftCompensationCheckBox.Text = "Drift Compensation (experimental)";
			this.driftCompensationCheckBox.UseVisualStyleBackColor = true;
			// 
			// rightTriggerLabel
			// 
			this.rightTriggerLabel.AutoSize = true;
			this.rightTriggerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rightTriggerLabel.Location = new System.Drawing.Point(264, 181);
			this.rightTriggerLabel.Name = "rightTriggerLabel";
			this.rightTriggerLabel.Size = new System.Drawing.Size(32, 13);
			this.rightTriggerLabel.TabIndex = 86;
			this.rightTriggerLabel.Text = "Right";
			// 
			// centerTriggerLabel
			// 
			this.centerTriggerLabel.AutoSize = true;
			this.centerTriggerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.centerTriggerLabel.Location = new System.Drawing.Point(167, 181);
			this.centerTriggerLabel.Name = "centerTriggerLabel";
			this.centerTriggerLabel.Size = new System.Drawing.Size(38, 13);
			this.centerTriggerLabel.TabIndex = 85;
			this.centerTriggerLabel.Text = "Center";
			// 
			// leftTriggerLabel
			// 
			this.leftTriggerLabel.AutoSize = true;
			this.leftTriggerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.leftTriggerLabel.Location = new System.Drawing.Point(71, 183);
			this.leftTriggerLabel.Name = "leftTriggerLabel";
			this.leftTriggerLabel.Size = new System.Drawing.Size(25, 13);
			this.leftTriggerLabel.TabIndex = 84;
			this.leftTriggerLabel.Text = "Left";
			// 
			// rightTriggerComboBox
			// 
			this.rightTriggerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rightTriggerComboBox.FormattingEnabled = true;
			this.rightTriggerComboBox.Location = new System.Drawing.Point(267, 200);
			this.rightTriggerComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.rightTriggerComboBox.Name = "rightTriggerComboBox";
			this.rightTriggerComboBox.Size = new System.Drawing.Size(91, 21);
			this.rightTriggerComboBox.TabIndex = 83;
			// 
			// centerTriggerComboBox
			// 
			this.centerTriggerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.centerTriggerComboBox.FormattingEnabled = true;
			this.centerTriggerComboBox.Location = new System.Drawing.Point(170, 200);
			this.centerTriggerComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.centerTriggerComboBox.Name = "centerTriggerComboBox";
			this.centerTriggerComboBox.Size = new System.Drawing.Size(91, 21);
			this.centerTriggerComboBox.TabIndex = 82;
			// 
			// leftTriggerComboBox
			// 
			this.leftTriggerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.leftTriggerComboBox.FormattingEnabled = true;
			this.leftTriggerComboBox.Location = new System.Drawing.Point(73, 200);
			this.leftTriggerComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.leftTriggerComboBox.Name = "leftTriggerComboBox";
			this.leftTriggerComboBox.Size = new System.Drawing.Size(91, 21);
			this.leftTriggerComboBox.TabIndex = 81;
			// 
			// triggersLabel
			// 
			this.triggersLabel.AutoSize = true;
			this.triggersLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.triggersLabel.Location = new System.Drawing.Point(6, 203);
			this.triggersLabel.Name = "triggersLabel";
			this.triggersLabel.Size = new System.Drawing.Size(45, 13);
			this.triggersLabel.TabIndex = 80;
			this.triggersLabel.Text = "Triggers";
			// 
			// predictiveLabel
			// 
			this.predictiveLabel.AutoSize = true;
			this.predictiveLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.predictiveLabel.Location = new System.Drawing.Point(6, 132);
			this.predictiveLabel.Name = "predictiveLabel";
			this.predictiveLabel.Size = new System.Drawing.Size(90, 13);
			this.predictiveLabel.TabIndex = 78;
			this.predictiveLabel.Text = "Sensor Prediction";
			// 
			// predictiveTrackBar
			// 
			this.predictiveTrackBar.AutoSize = false;
			this.predictiveTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.predictiveTrackBar.LargeChange = 1;
			this.predictiveTrackBar.Location = new System.Drawing.Point(102, 130);
			this.predictiveTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.predictiveTrackBar.Maximum = 5;
			this.predictiveTrackBar.Name = "predictiveTrackBar";
			this.predictiveTrackBar.Size = new System.Drawing.Size(116, 20);
			this.predictiveTrackBar.TabIndex = 77;
			this.predictiveTrackBar.TickFrequency = 0;
			this.predictiveTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// precisionMouseCheckBox
			// 
			this.precisionMouseCheckBox.AutoSize = true;
			this.precisionMouseCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.precisionMouseCheckBox.Location = new System.Drawing.Point(257, 43);
			this.precisionMouseCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.precisionMouseCheckBox.Name = "precisionMouseCheckBox";
			this.precisionMouseCheckBox.Size = new System.Drawing.Size(122, 17);
			this.precisionMouseCheckBox.TabIndex = 76;
			this.precisionMouseCheckBox.Text = "Precision Movement";
			this.precisionMouseCheckBox.UseVisualStyleBackColor = true;
			this.precisionMouseCheckBox.CheckedChanged += new System.EventHandler(this.precisionMouseCheckBox_CheckedChanged);
			// 
			// deadZoneTrackBar
			// 
			this.deadZoneTrackBar.AutoSize = false;
			this.deadZoneTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.deadZoneTrackBar.LargeChange = 1;
			this.deadZoneTrackBar.Location = new System.Drawing.Point(313, 18);
			this.deadZoneTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.deadZoneTrackBar.Name = "deadZoneTrackBar";
			this.deadZoneTrackBar.Size = new System.Drawing.Size(116, 20);
			this.deadZoneTrackBar.TabIndex = 74;
			this.deadZoneTrackBar.TickFrequency = 0;
			this.deadZoneTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.deadZoneTrackBar.ValueChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// deadZoneLabel
			// 
			this.deadZoneLabel.AutoSize = true;
			this.deadZoneLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.deadZoneLabel.Location = new System.Drawing.Point(255, 20);
			this.deadZoneLabel.Name = "deadZoneLabel";
			this.deadZoneLabel.Size = new System.Drawing.Size(61, 13);
			this.deadZoneLabel.TabIndex = 75;
			this.deadZoneLabel.Text = "Dead Zone";
			// 
			// sensorTrackingLabel
			// 
			this.sensorTrackingLabel.AutoSize = true;
			this.sensorTrackingLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sensorTrackingLabel.Location = new System.Drawing.Point(5, 246);
			this.sensorTrackingLabel.Name = "sensorTrackingLabel";
			this.sensorTrackingLabel.Size = new System.Drawing.Size(49, 13);
			this.sensorTrackingLabel.TabIndex = 72;
			this.sensorTrackingLabel.Text = "Tracking";
			// 
			// ignoreActionButton
			// 
			this.ignoreActionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
			this.ignoreActionButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ignoreActionButton.Location = new System.Drawing.Point(59, 241);
			this.ignoreActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ignoreActionButton.Name = "ignoreActionButton";
			this.ignoreActionButton.Size = new System.Drawing.Size(57, 22);
			this.ignoreActionButton.TabIndex = 68;
			this.ignoreActionButton.Text = "unassigned";
			this.ignoreActionButton.UseVisualStyleBackColor = true;
			this.ignoreActionButton.Click += new System.EventHandler(this.ignoreActionButton_Click);
			// 
			// ignoreActionLabel
			// 
			this.ignoreActionLabel.AutoSize = true;
			this.ignoreActionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ignoreActionLabel.Location = new System.Drawing.Point(56, 229);
			this.ignoreActionLabel.Name = "ignoreActionLabel";
			this.ignoreActionLabel.Size = new System.Drawing.Size(37, 13);
			this.ignoreActionLabel.TabIndex = 69;
			this.ignoreActionLabel.Text = "Ignore";
			// 
			// sensorResetActionButton
			// 
			this.sensorResetActionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
			this.sensorResetActionButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sensorResetActionButton.Location = new System.Drawing.Point(123, 241);
			this.sensorResetActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sensorResetActionButton.Name = "sensorResetActionButton";
			this.sensorResetActionButton.Size = new System.Drawing.Size(57, 22);
			this.sensorResetActionButton.TabIndex = 70;
			this.sensorResetActionButton.Text = "unassigned";
			this.sensorResetActionButton.UseVisualStyleBackColor = true;
			this.sensorResetActionButton.Click += new System.EventHandler(this.sensorResetActionButton_Click);
			// 
			// sensorResetActionLabel
			// 
			this.sensorResetActionLabel.AutoSize = true;
			this.sensorResetActionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sensorResetActionLabel.Location = new System.Drawing.Point(119, 229);
			this.sensorResetActionLabel.Name = "sensorResetActionLabel";
			this.sensorResetActionLabel.Size = new System.Drawing.Size(35, 13);
			this.sensorResetActionLabel.TabIndex = 71;
			this.sensorResetActionLabel.Text = "Reset";
			// 
			// turnLabel
			// 
			this.turnLabel.AutoSize = true;
			this.turnLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.turnLabel.Location = new System.Drawing.Point(257, 246);
			this.turnLabel.Name = "turnLabel";
			this.turnLabel.Size = new System.Drawing.Size(29, 13);
			this.turnLabel.TabIndex = 73;
			this.turnLabel.Text = "Turn";
			// 
			// leftActionButton
			// 
			this.leftActionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
			this.leftActionButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.leftActionButton.Location = new System.Drawing.Point(292, 241);
			this.leftActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.leftActionButton.Name = "leftActionButton";
			this.leftActionButton.Size = new System.Drawing.Size(57, 22);
			this.leftActionButton.TabIndex = 64;
			this.leftActionButton.Text = "unassigned";
			this.leftActionButton.UseVisualStyleBackColor = true;
			this.leftActionButton.Click += new System.EventHandler(this.leftActionButton_Click);
			// 
			// rightActionButton
			// 
			this.rightActionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
			this.rightActionButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rightActionButton.Location = new System.Drawing.Point(357, 241);
			this.rightActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.rightActionButton.Name = "rightActionButton";
			this.rightActionButton.Size = new System.Drawing.Size(57, 22);
			this.rightActionButton.TabIndex = 65;
			this.rightActionButton.Text = "unassigned";
			this.rightActionButton.UseVisualStyleBackColor = true;
			this.rightActionButton.Click += new System.EventHandler(this.rightActionButton_Click);
			// 
			// leftActionLabel
			// 
			this.leftActionLabel.AutoSize = true;
			this.leftActionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.leftActionLabel.Location = new System.Drawing.Point(291, 229);
			this.leftActionLabel.Name = "leftActionLabel";
			this.leftActionLabel.Size = new System.Drawing.Size(25, 13);
			this.leftActionLabel.TabIndex = 66;
			this.leftActionLabel.Text = "Left";
			// 
			// rightActionLabel
			// 
			this.rightActionLabel.AutoSize = true;
			this.rightActionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rightActionLabel.Location = new System.Drawing.Point(353, 229);
			this.rightActionLabel.Name = "rightActionLabel";
			this.rightActionLabel.Size = new System.Drawing.Size(32, 13);
			this.rightActionLabel.TabIndex = 67;
			this.rightActionLabel.Text = "Right";
			// 
			// scaleLabel
			// 
			this.scaleLabel.AutoSize = true;
			this.scaleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.scaleLabel.Location = new System.Drawing.Point(5, 4);
			this.scaleLabel.Name = "scaleLabel";
			this.scaleLabel.Size = new System.Drawing.Size(97, 13);
			this.scaleLabel.TabIndex = 48;
			this.scaleLabel.Text = "Rotation Sensitivity";
			// 
			// scaleYawTrackBar
			// 
			this.scaleYawTrackBar.AutoSize = false;
			this.scaleYawTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.scaleYawTrackBar.Location = new System.Drawing.Point(73, 20);
			this.scaleYawTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.scaleYawTrackBar.Maximum = 100;
			this.scaleYawTrackBar.Name = "scaleYawTrackBar";
			this.scaleYawTrackBar.Size = new System.Drawing.Size(116, 20);
			this.scaleYawTrackBar.TabIndex = 47;
			this.scaleYawTrackBar.TickFrequency = 0;
			this.scaleYawTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.scaleYawTrackBar.Value = 30;
			this.scaleYawTrackBar.ValueChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// orderLabel
			// 
			this.orderLabel.AutoSize = true;
			this.orderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.orderLabel.Location = new System.Drawing.Point(6, 101);
			this.orderLabel.Name = "orderLabel";
			this.orderLabel.Size = new System.Drawing.Size(33, 13);
			this.orderLabel.TabIndex = 61;
			this.orderLabel.Text = "Order";
			// 
			// scalePitchTrackBar
			// 
			this.scalePitchTrackBar.AutoSize = false;
			this.scalePitchTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.scalePitchTrackBar.Location = new System.Drawing.Point(73, 45);
			this.scalePitchTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.scalePitchTrackBar.Maximum = 100;
			this.scalePitchTrackBar.Name = "scalePitchTrackBar";
			this.scalePitchTrackBar.Size = new System.Drawing.Size(116, 20);
			this.scalePitchTrackBar.TabIndex = 50;
			this.scalePitchTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.scalePitchTrackBar.Value = 15;
			this.scalePitchTrackBar.ValueChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// orderYawComboBox
			// 
			this.orderYawComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.orderYawComboBox.FormattingEnabled = true;
			this.orderYawComboBox.Items.AddRange(new object[] {
            "Y",
            "P",
            "R",
            "-"});
			this.orderYawComboBox.Location = new System.Drawing.Point(73, 98);
			this.orderYawComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.orderYawComboBox.Name = "orderYawComboBox";
			this.orderYawComboBox.Size = new System.Drawing.Size(32, 21);
			this.orderYawComboBox.TabIndex = 60;
			this.orderYawComboBox.SelectedIndexChanged += new System.EventHandler(this.sensorOrderChanged);
			// 
			// scaleYawLabel
			// 
			this.scaleYawLabel.AutoSize = true;
			this.scaleYawLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.scaleYawLabel.Location = new System.Drawing.Point(5, 22);
			this.scaleYawLabel.Name = "scaleYawLabel";
			this.scaleYawLabel.Size = new System.Drawing.Size(28, 13);
			this.scaleYawLabel.TabIndex = 49;
			this.scaleYawLabel.Text = "Yaw";
			// 
			// orderRollComboBox
			// 
			this.orderRollComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.orderRollComboBox.FormattingEnabled = true;
			this.orderRollComboBox.Items.AddRange(new object[] {
            "Y",
            "P",
            "R",
            "-"});
			this.orderRollComboBox.Location = new System.Drawing.Point(147, 98);
			this.orderRollComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.orderRollComboBox.Name = "orderRollComboBox";
			this.orderRollComboBox.Size = new System.Drawing.Size(32, 21);
			this.orderRollComboBox.TabIndex = 59;
			this.orderRollComboBox.SelectedIndexChanged += new System.EventHandler(this.sensorOrderChanged);
			// 
			// scalePitchLabel
			// 
			this.scalePitchLabel.AutoSize = true;
			this.scalePitchLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.scalePitchLabel.Location = new System.Drawing.Point(5, 46);
			this.scalePitchLabel.Name = "scalePitchLabel";
			this.scalePitchLabel.Size = new System.Drawing.Size(31, 13);
			this.scalePitchLabel.TabIndex = 51;
			this.scalePitchLabel.Text = "Pitch";
			// 
			// orderPitchComboBox
			// 
			this.orderPitchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.orderPitchComboBox.FormattingEnabled = true;
			this.orderPitchComboBox.Items.AddRange(new object[] {
            "Y",
            "P",
            "R",
            "-"});
			this.orderPitchComboBox.Location = new System.Drawing.Point(110, 98);
			this.orderPitchComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.orderPitchComboBox.Name = "orderPitchComboBox";
			this.orderPitchComboBox.Size = new System.Drawing.Size(32, 21);
			this.orderPitchComboBox.TabIndex = 58;
			this.orderPitchComboBox.SelectedIndexChanged += new System.EventHandler(this.sensorOrderChanged);
			// 
			// scaleRollTrackBar
			// 
			this.scaleRollTrackBar.AutoSize = false;
			this.scaleRollTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.scaleRollTrackBar.Location = new System.Drawing.Point(73, 70);
			this.scaleRollTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.scaleRollTrackBar.Maximum = 100;
			this.scaleRollTrackBar.Name = "scaleRollTrackBar";
			this.scaleRollTrackBar.Size = new System.Drawing.Size(116, 20);
			this.scaleRollTrackBar.TabIndex = 52;
			this.scaleRollTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.scaleRollTrackBar.ValueChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// inverLabel
			// 
			this.inverLabel.AutoSize = true;
			this.inverLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.inverLabel.Location = new System.Drawing.Point(188, 4);
			this.inverLabel.Name = "inverLabel";
			this.inverLabel.Size = new System.Drawing.Size(34, 13);
			this.inverLabel.TabIndex = 57;
			this.inverLabel.Text = "Invert";
			// 
			// scaleRollLabel
			// 
			this.scaleRollLabel.AutoSize = true;
			this.scaleRollLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.scaleRollLabel.Location = new System.Drawing.Point(5, 70);
			this.scaleRollLabel.Name = "scaleRollLabel";
			this.scaleRollLabel.Size = new System.Drawing.Size(25, 13);
			this.scaleRollLabel.TabIndex = 53;
			this.scaleRollLabel.Text = "Roll";
			// 
			// invertRollCheckBox
			// 
			this.invertRollCheckBox.AutoSize = true;
			this.invertRollCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.invertRollCheckBox.Location = new System.Drawing.Point(197, 70);
			this.invertRollCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.invertRollCheckBox.Name = "invertRollCheckBox";
			this.invertRollCheckBox.Size = new System.Drawing.Size(15, 14);
			this.invertRollCheckBox.TabIndex = 56;
			this.invertRollCheckBox.UseVisualStyleBackColor = true;
			this.invertRollCheckBox.CheckedChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// trackIRFixCheckBox
			// 
			this.trackIRFixCheckBox.AutoSize = true;
			this.trackIRFixCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.trackIRFixCheckBox.Location = new System.Drawing.Point(257, 67);
			this.trackIRFixCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.trackIRFixCheckBox.Name = "trackIRFixCheckBox";
			this.trackIRFixCheckBox.Size = new System.Drawing.Size(81, 17);
			this.trackIRFixCheckBox.TabIndex = 44;
			this.trackIRFixCheckBox.Text = "TrackIR Fix";
			this.trackIRFixCheckBox.UseVisualStyleBackColor = true;
			// 
			// invertPitchCheckBox
			// 
			this.invertPitchCheckBox.AutoSize = true;
			this.invertPitchCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.invertPitchCheckBox.Location = new System.Drawing.Point(197, 45);
			this.invertPitchCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.invertPitchCheckBox.Name = "invertPitchCheckBox";
			this.invertPitchCheckBox.Size = new System.Drawing.Size(15, 14);
			this.invertPitchCheckBox.TabIndex = 55;
			this.invertPitchCheckBox.UseVisualStyleBackColor = true;
			this.invertPitchCheckBox.CheckedChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// invertYawCheckBox
			// 
			this.invertYawCheckBox.AutoSize = true;
			this.invertYawCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.invertYawCheckBox.Location = new System.Drawing.Point(197, 20);
			this.invertYawCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.invertYawCheckBox.Name = "invertYawCheckBox";
			this.invertYawCheckBox.Size = new System.Drawing.Size(15, 14);
			this.invertYawCheckBox.TabIndex = 54;
			this.invertYawCheckBox.UseVisualStyleBackColor = true;
			this.invertYawCheckBox.CheckedChanged += new System.EventHandler(this.sensorValuesChanged);
			// 
			// videoGroupPage
			// 
			this.videoGroupPage.BackColor = System.Drawing.SystemColors.Control;
			this.videoGroupPage.Controls.Add(this.screenshotButton);
			this.videoGroupPage.Controls.Add(this.contrastTrackBar);
			this.videoGroupPage.Controls.Add(this.contrastLabel);
			this.videoGroupPage.Controls.Add(this.brightnessTrackBar);
			this.videoGroupPage.Controls.Add(this.brightnessLabel);
			this.videoGroupPage.Controls.Add(this.queueFramesCheckBox);
			this.videoGroupPage.Controls.Add(this.shareHudButton);
			this.videoGroupPage.Controls.Add(this.hudFixLabel);
			this.videoGroupPage.Controls.Add(this.hudFixComboBox);
			this.videoGroupPage.Controls.Add(this.hudFixButton);
			this.videoGroupPage.Controls.Add(this.dpiFixCheckBox);
			this.videoGroupPage.Controls.Add(this.fakeRollCheckBox);
			this.videoGroupPage.Controls.Add(this.shareLensButton);
			this.videoGroupPage.Controls.Add(this.adjustLensButton);
			this.videoGroupPage.Controls.Add(this.borderFixBottomLabel);
			this.videoGroupPage.Controls.Add(this.borderFixTopLabel);
			this.videoGroupPage.Controls.Add(this.borderFixRightLabel);
			this.videoGroupPage.Controls.Add(this.borderFixLeftLabel);
			this.videoGroupPage.Controls.Add(this.zoomCenterPivotCheckBox);
			this.videoGroupPage.Controls.Add(this.borderFixBottomTrackBar);
			this.videoGroupPage.Controls.Add(this.borderFixTopTrackBar);
			this.videoGroupPage.Controls.Add(this.borderFixRightTrackBar);
			this.videoGroupPage.Controls.Add(this.borderFixLeftTrackBar);
			this.videoGroupPage.Controls.Add(this.zoomNumLabel);
			this.videoGroupPage.Controls.Add(this.zoomTrackBar);
			this.videoGroupPage.Controls.Add(this.zoomLabel);
			this.videoGroupPage.Controls.Add(this.fake3DComboBox);
			this.videoGroupPage.Controls.Add(this.captureCursorCheckBox);
			this.videoGroupPage.Controls.Add(this.fake3DLabel);
			this.videoGroupPage.Controls.Add(this.maxFrameRateLabel);
			this.videoGroupPage.Controls.Add(this.motionBoostCheckBox);
			this.videoGroupPage.Controls.Add(this.maxFrameRateTextBox);
			this.videoGroupPage.Controls.Add(this.borderFixLabel);
			this.videoGroupPage.Location = new System.Drawing.Point(4, 22);
			this.videoGroupPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.videoGroupPage.Name = "videoGroupPage";
			this.videoGroupPage.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.videoGroupPage.Size = new System.Drawing.Size(492, 282);
			this.videoGroupPage.TabIndex = 3;
			this.videoGroupPage.Text = "Video";
			// 
			// screenshotButton
			// 
			this.screenshotButton.Location = new System.Drawing.Point(411, 252);
			this.screenshotButton.Name = "screenshotButton";
			this.screenshotButton.Size = new System.Drawing.Size(75, 23);
			this.screenshotButton.TabIndex = 96;
			this.screenshotButton.Text = "Screenshot";
			this.screenshotButton.UseVisualStyleBackColor = true;
			this.screenshotButton.Click += new System.EventHandler(this.screenshotButton_Click);
			// 
			// contrastTrackBar
			// 
			this.contrastTrackBar.AutoSize = false;
			this.contrastTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.contrastTrackBar.LargeChange = 20;
			this.contrastTrackBar.Location = new System.Drawing.Point(88, 122);
			this.contrastTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.contrastTrackBar.Maximum = 1000;
			this.contrastTrackBar.Name = "contrastTrackBar";
			this.contrastTrackBar.Size = new System.Drawing.Size(102, 20);
			this.contrastTrackBar.TabIndex = 94;
			this.contrastTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.contrastTrackBar.Value = 500;
			this.contrastTrackBar.ValueChanged += new System.EventHandler(this.contrastTrackBar_ValueChanged);
			// 
			// contrastLabel
			// 
			this.contrastLabel.AutoSize = true;
			this.contrastLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.contrastLabel.Location = new System.Drawing.Point(24, 127);
			this.contrastLabel.Name = "contrastLabel";
			this.contrastLabel.Size = new System.Drawing.Size(46, 13);
			this.contrastLabel.TabIndex = 95;
			this.contrastLabel.Text = "Contrast";
			// 
			// brightnessTrackBar
			// 
			this.brightnessTrackBar.AutoSize = false;
			this.brightnessTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.brightnessTrackBar.LargeChange = 20;
			this.brightnessTrackBar.Location = new System.Drawing.Point(261, 122);
			this.brightnessTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.brightnessTrackBar.Maximum = 1000;
			this.brightnessTrackBar.Name = "brightnessTrackBar";
			this.brightnessTrackBar.Size = new System.Drawing.Size(102, 20);
			this.brightnessTrackBar.TabIndex = 92;
			this.brightnessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.brightnessTrackBar.Value = 500;
			this.brightnessTrackBar.ValueChanged += new System.EventHandler(this.brightnessTrackBar_ValueChanged);
			// 
			// brightnessLabel
			// 
			this.brightnessLabel.AutoSize = true;
			this.brightnessLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.brightnessLabel.Location = new System.Drawing.Point(199, 127);
			this.brightnessLabel.Name = "brightnessLabel";
			this.brightnessLabel.Size = new System.Drawing.Size(56, 13);
			this.brightnessLabel.TabIndex = 93;
			this.brightnessLabel.Text = "Brightness";
			// 
			// queueFramesCheckBox
			// 
			this.queueFramesCheckBox.AutoSize = true;
			this.queueFramesCheckBox.Checked = true;
			this.queueFramesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.queueFramesCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.queueFramesCheckBox.Location = new System.Drawing.Point(22, 101);
			this.queueFramesCheckBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.queueFramesCheckBox.Name = "queueFramesCheckBox";
			this.queueFramesCheckBox.Size = new System.Drawing.Size(95, 17);
			this.queueFramesCheckBox.TabIndex = 91;
			this.queueFramesCheckBox.Text = "Queue Frames";
			this.queueFramesCheckBox.UseVisualStyleBackColor = true;
			// 
			// shareHudButton
			// 
			this.shareHudButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.shareHudButton.Location = new System.Drawing.Point(299, 176);
			this.shareHudButton.Margin = new System.Windows.Forms.Padding(2);
			this.shareHudButton.Name = "shareHudButton";
			this.shareHudButton.Size = new System.Drawing.Size(87, 22);
			this.shareHudButton.TabIndex = 90;
			this.shareHudButton.Text = "Share HUD Fix";
			this.shareHudButton.UseVisualStyleBackColor = true;
			this.shareHudButton.Click += new System.EventHandler(this.shareHudButton_Click);
			// 
			// hudFixLabel
			// 
			this.hudFixLabel.AutoSize = true;
			this.hudFixLabel.Location = new System.Drawing.Point(19, 181);
			this.hudFixLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.hudFixLabel.Name = "hudFixLabel";
			this.hudFixLabel.Size = new System.Drawing.Size(43, 13);
			this.hudFixLabel.TabIndex = 89;
			this.hudFixLabel.Text = "Hud Fix";
			// 
			// hudFixComboBox
			// 
			this.hudFixComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.hudFixComboBox.FormattingEnabled = true;
			this.hudFixComboBox.Location = new System.Drawing.Point(70, 176);
			this.hudFixComboBox.Margin = new System.Windows.Forms.Padding(2);
			this.hudFixComboBox.Name = "hudFixComboBox";
			this.hudFixComboBox.Size = new System.Drawing.Size(120, 21);
			this.hudFixComboBox.TabIndex = 88;
			this.hudFixComboBox.TextChanged += new System.EventHandler(this.hudFixComboBox_TextChanged);
			// 
			// hudFixButton
			// 
			this.hudFixButton.Location = new System.Drawing.Point(200, 176);
			this.hudFixButton.Margin = new System.Windows.Forms.Padding(2);
			this.hudFixButton.Name = "hudFixButton";
			this.hudFixButton.Size = new System.Drawing.Size(87, 22);
			this.hudFixButton.TabIndex = 87;
			this.hudFixButton.Text = "Create HUD Fix";
			this.hudFixButton.UseVisualStyleBackColor = true;
			this.hudFixButton.Click += new System.EventHandler(this.hudEditButton_Click);
			// 
			// dpiFixCheckBox
			// 
			this.dpiFixCheckBox.AutoSize = true;
			this.dpiFixCheckBox.Location = new System.Drawing.Point(22, 82);
			this.dpiFixCheckBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.dpiFixCheckBox.Name = "dpiFixCheckBox";
			this.dpiFixCheckBox.Size = new System.Drawing.Size(60, 17);
			this.dpiFixCheckBox.TabIndex = 86;
			this.dpiFixCheckBox.Text = "DPI Fix";
			this.dpiFixCheckBox.UseVisualStyleBackColor = true;
			// 
			// fakeRollCheckBox
			// 
			this.fakeRollCheckBox.AutoSize = true;
			this.fakeRollCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fakeRollCheckBox.Location = new System.Drawing.Point(374, 19);
			this.fakeRollCheckBox.Margin = new System.Windows.Forms.Padding(2);
			this.fakeRollCheckBox.Name = "fakeRollCheckBox";
			this.fakeRollCheckBox.Size = new System.Drawing.Size(68, 17);
			this.fakeRollCheckBox.TabIndex = 85;
			this.fakeRollCheckBox.Text = "FakeRoll";
			this.fakeRollCheckBox.UseVisualStyleBackColor = true;
			// 
			// shareLensButton
			// 
			this.shareLensButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.shareLensButton.Location = new System.Drawing.Point(299, 210);
			this.shareLensButton.Margin = new System.Windows.Forms.Padding(2);
			this.shareLensButton.Name = "shareLensButton";
			this.shareLensButton.Size = new System.Drawing.Size(87, 22);
			this.shareLensButton.TabIndex = 84;
			this.shareLensButton.Text = "Share Lens";
			this.shareLensButton.UseVisualStyleBackColor = true;
			this.shareLensButton.Click += new System.EventHandler(this.shareLensButton_Click);
			// 
			// adjustLensButton
			// 
			this.adjustLensButton.Location = new System.Drawing.Point(200, 210);
			this.adjustLensButton.Margin = new System.Windows.Forms.Padding(2);
			this.adjustLensButton.Name = "adjustLensButton";
			this.adjustLensButton.Size = new System.Drawing.Size(87, 22);
			this.adjustLensButton.TabIndex = 83;
			this.adjustLensButton.Text = "Adjust Lens";
			this.adjustLensButton.UseVisualStyleBackColor = true;
			this.adjustLensButton.Click += new System.EventHandler(this.adjustLensButton_Click);
			// 
			// borderFixBottomLabel
			// 
			this.borderFixBottomLabel.AutoSize = true;
			this.borderFixBottomLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixBottomLabel.Location = new System.Drawing.Point(393, 49);
			this.borderFixBottomLabel.Name = "borderFixBottomLabel";
			this.borderFixBottomLabel.Size = new System.Drawing.Size(40, 13);
			this.borderFixBottomLabel.TabIndex = 71;
			this.borderFixBottomLabel.Text = "Bottom";
			// 
			// borderFixTopLabel
			// 
			this.borderFixTopLabel.AutoSize = true;
			this.borderFixTopLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixTopLabel.Location = new System.Drawing.Point(347, 49);
			this.borderFixTopLabel.Name = "borderFixTopLabel";
			this.borderFixTopLabel.Size = new System.Drawing.Size(26, 13);
			this.borderFixTopLabel.TabIndex = 70;
			this.borderFixTopLabel.Text = "Top";
			// 
			// borderFixRightLabel
			// 
			this.borderFixRightLabel.AutoSize = true;
			this.borderFixRightLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixRightLabel.Location = new System.Drawing.Point(301, 49);
			this.borderFixRightLabel.Name = "borderFixRightLabel";
			this.borderFixRightLabel.Size = new System.Drawing.Size(32, 13);
			this.borderFixRightLabel.TabIndex = 69;
			this.borderFixRightLabel.Text = "Right";
			// 
			// borderFixLeftLabel
			// 
			this.borderFixLeftLabel.AutoSize = true;
			this.borderFixLeftLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixLeftLabel.Location = new System.Drawing.Point(260, 49);
			this.borderFixLeftLabel.Name = "borderFixLeftLabel";
			this.borderFixLeftLabel.Size = new System.Drawing.Size(25, 13);
			this.borderFixLeftLabel.TabIndex = 68;
			this.borderFixLeftLabel.Text = "Left";
			// 
			// zoomCenterPivotCheckBox
			// 
			this.zoomCenterPivotCheckBox.AutoSize = true;
			this.zoomCenterPivotCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.zoomCenterPivotCheckBox.Location = new System.Drawing.Point(393, 94);
			this.zoomCenterPivotCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.zoomCenterPivotCheckBox.Name = "zoomCenterPivotCheckBox";
			this.zoomCenterPivotCheckBox.Size = new System.Drawing.Size(63, 17);
			this.zoomCenterPivotCheckBox.TabIndex = 67;
			this.zoomCenterPivotCheckBox.Text = "Centred";
			this.zoomCenterPivotCheckBox.UseVisualStyleBackColor = true;
			this.zoomCenterPivotCheckBox.CheckedChanged += new System.EventHandler(this.displaySizeChange);
			// 
			// borderFixBottomTrackBar
			// 
			this.borderFixBottomTrackBar.AutoSize = false;
			this.borderFixBottomTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixBottomTrackBar.LargeChange = 10;
			this.borderFixBottomTrackBar.Location = new System.Drawing.Point(395, 65);
			this.borderFixBottomTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.borderFixBottomTrackBar.Maximum = 250;
			this.borderFixBottomTrackBar.Name = "borderFixBottomTrackBar";
			this.borderFixBottomTrackBar.Size = new System.Drawing.Size(39, 20);
			this.borderFixBottomTrackBar.TabIndex = 66;
			this.borderFixBottomTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.borderFixBottomTrackBar.ValueChanged += new System.EventHandler(this.displaySizeChange);
			// 
			// borderFixTopTrackBar
			// 
			this.borderFixTopTrackBar.AutoSize = false;
			this.borderFixTopTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixTopTrackBar.LargeChange = 10;
			this.borderFixTopTrackBar.Location = new System.Drawing.Point(350, 65);
			this.borderFixTopTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.borderFixTopTrackBar.Maximum = 250;
			this.borderFixTopTrackBar.Name = "borderFixTopTrackBar";
			this.borderFixTopTrackBar.Size = new System.Drawing.Size(39, 20);
			this.borderFixTopTrackBar.TabIndex = 65;
			this.borderFixTopTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.borderFixTopTrackBar.ValueChanged += new System.EventHandler(this.displaySizeChange);
			// 
			// borderFixRightTrackBar
			// 
			this.borderFixRightTrackBar.AutoSize = false;
			this.borderFixRightTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixRightTrackBar.LargeChange = 10;
			this.borderFixRightTrackBar.Location = new System.Drawing.Point(304, 65);
			this.borderFixRightTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.borderFixRightTrackBar.Maximum = 250;
			this.borderFixRightTrackBar.Name = "borderFixRightTrackBar";
			this.borderFixRightTrackBar.Size = new System.Drawing.Size(39, 20);
			this.borderFixRightTrackBar.TabIndex = 64;
			this.borderFixRightTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.borderFixRightTrackBar.ValueChanged += new System.EventHandler(this.displaySizeChange);
			// 
			// borderFixLeftTrackBar
			// 
			this.borderFixLeftTrackBar.AutoSize = false;
			this.borderFixLeftTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixLeftTrackBar.LargeChange = 10;
			this.borderFixLeftTrackBar.Location = new System.Drawing.Point(258, 65);
			this.borderFixLeftTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.borderFixLeftTrackBar.Maximum = 250;
			this.borderFixLeftTrackBar.Name = "borderFixLeftTrackBar";
			this.borderFixLeftTrackBar.Size = new System.Drawing.Size(39, 20);
			this.borderFixLeftTrackBar.TabIndex = 63;
			this.borderFixLeftTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.borderFixLeftTrackBar.ValueChanged += new System.EventHandler(this.displaySizeChange);
			// 
			// zoomNumLabel
			// 
			this.zoomNumLabel.AutoSize = true;
			this.zoomNumLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.zoomNumLabel.Location = new System.Drawing.Point(356, 94);
			this.zoomNumLabel.Name = "zoomNumLabel";
			this.zoomNumLabel.Size = new System.Drawing.Size(33, 13);
			this.zoomNumLabel.TabIndex = 62;
			this.zoomNumLabel.Text = "100%";
			// 
			// zoomTrackBar
			// 
			this.zoomTrackBar.AutoSize = false;
			this.zoomTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.zoomTrackBar.LargeChange = 10;
			this.zoomTrackBar.Location = new System.Drawing.Point(248, 89);
			this.zoomTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.zoomTrackBar.Maximum = 200;
			this.zoomTrackBar.Name = "zoomTrackBar";
			this.zoomTrackBar.Size = new System.Drawing.Size(102, 20);
			this.zoomTrackBar.TabIndex = 60;
			this.zoomTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.zoomTrackBar.Value = 100;
			this.zoomTrackBar.ValueChanged += new System.EventHandler(this.displaySizeChange);
			// 
			// zoomLabel
			// 
			this.zoomLabel.AutoSize = true;
			this.zoomLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.zoomLabel.Location = new System.Drawing.Point(197, 94);
			this.zoomLabel.Name = "zoomLabel";
			this.zoomLabel.Size = new System.Drawing.Size(34, 13);
			this.zoomLabel.TabIndex = 61;
			this.zoomLabel.Text = "Zoom";
			// 
			// fake3DComboBox
			// 
			this.fake3DComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fake3DComboBox.FormattingEnabled = true;
			this.fake3DComboBox.Items.AddRange(new object[] {
            "Auto",
            "Enabled",
            "Disabled"});
			this.fake3DComboBox.Location = new System.Drawing.Point(248, 17);
			this.fake3DComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fake3DComboBox.Name = "fake3DComboBox";
			this.fake3DComboBox.Size = new System.Drawing.Size(116, 21);
			this.fake3DComboBox.TabIndex = 57;
			// 
			// captureCursorCheckBox
			// 
			this.captureCursorCheckBox.AutoSize = true;
			this.captureCursorCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.captureCursorCheckBox.Location = new System.Drawing.Point(22, 18);
			this.captureCursorCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.captureCursorCheckBox.Name = "captureCursorCheckBox";
			this.captureCursorCheckBox.Size = new System.Drawing.Size(86, 17);
			this.captureCursorCheckBox.TabIndex = 56;
			this.captureCursorCheckBox.Text = "Show Cursor";
			this.captureCursorCheckBox.UseVisualStyleBackColor = true;
			// 
			// fake3DLabel
			// 
			this.fake3DLabel.AutoSize = true;
			this.fake3DLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fake3DLabel.Location = new System.Drawing.Point(197, 19);
			this.fake3DLabel.Name = "fake3DLabel";
			this.fake3DLabel.Size = new System.Drawing.Size(45, 13);
			this.fake3DLabel.TabIndex = 58;
			this.fake3DLabel.Text = "Fake3D";
			// 
			// maxFrameRateLabel
			// 
			this.maxFrameRateLabel.AutoSize = true;
			this.maxFrameRateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.maxFrameRateLabel.Location = new System.Drawing.Point(67, 60);
			this.maxFrameRateLabel.Name = "maxFrameRateLabel";
			this.maxFrameRateLabel.Size = new System.Drawing.Size(50, 13);
			this.maxFrameRateLabel.TabIndex = 49;
			this.maxFrameRateLabel.Text = "Max FPS";
			// 
			// motionBoostCheckBox
			// 
			this.motionBoostCheckBox.AutoSize = true;
			this.motionBoostCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.motionBoostCheckBox.Location = new System.Drawing.Point(22, 37);
			this.motionBoostCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.motionBoostCheckBox.Name = "motionBoostCheckBox";
			this.motionBoostCheckBox.Size = new System.Drawing.Size(110, 17);
			this.motionBoostCheckBox.TabIndex = 59;
			this.motionBoostCheckBox.Text = "Enhanced Motion";
			this.motionBoostCheckBox.UseVisualStyleBackColor = true;
			// 
			// maxFrameRateTextBox
			// 
			this.maxFrameRateTextBox.Location = new System.Drawing.Point(22, 57);
			this.maxFrameRateTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.maxFrameRateTextBox.Name = "maxFrameRateTextBox";
			this.maxFrameRateTextBox.Size = new System.Drawing.Size(38, 20);
			this.maxFrameRateTextBox.TabIndex = 48;
			this.maxFrameRateTextBox.Text = "70";
			// 
			// borderFixLabel
			// 
			this.borderFixLabel.AutoSize = true;
			this.borderFixLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.borderFixLabel.Location = new System.Drawing.Point(197, 65);
			this.borderFixLabel.Name = "borderFixLabel";
			this.borderFixLabel.Size = new System.Drawing.Size(63, 13);
			this.borderFixLabel.TabIndex = 51;
			this.borderFixLabel.Text = "Border Crop";
			// 
			// networkGroupPage
			// 
			this.networkGroupPage.BackColor = System.Drawing.SystemColors.Control;
			this.networkGroupPage.Controls.Add(this.nsdCheckCheckBox);
			this.networkGroupPage.Controls.Add(this.bruteCheckCheckBox);
			this.networkGroupPage.Controls.Add(this.forcedIPTextBox);
			this.networkGroupPage.Controls.Add(this.sensorPortTextBox);
			this.networkGroupPage.Controls.Add(this.videoPortTextBox);
			this.networkGroupPage.Controls.Add(this.hotspotSsidTextBox);
			this.networkGroupPage.Controls.Add(this.hotspotPwdTextBox);
			this.networkGroupPage.Controls.Add(this.videoPortLabel);
			this.networkGroupPage.Controls.Add(this.forcedIPCheckBox);
			this.networkGroupPage.Controls.Add(this.wifiHotspotCheckBox);
			this.networkGroupPage.Controls.Add(this.sensorPortLabel);
			this.networkGroupPage.Controls.Add(this.hotspotSsidLabel);
			this.networkGroupPage.Controls.Add(this.hotspotPwdLabel);
			this.networkGroupPage.Location = new System.Drawing.Point(4, 22);
			this.networkGroupPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.networkGroupPage.Name = "networkGroupPage";
			this.networkGroupPage.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.networkGroupPage.Size = new System.Drawing.Size(492, 282);
			this.networkGroupPage.TabIndex = 4;
			this.networkGroupPage.Text = "Network";
			// 
			// nsdCheckCheckBox
			// 
			this.nsdCheckCheckBox.AutoSize = true;
			this.nsdCheckCheckBox.Checked = true;
			this.nsdCheckCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.nsdCheckCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.nsdCheckCheckBox.Location = new System.Drawing.Point(9, 123);
			this.nsdCheckCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nsdCheckCheckBox.Name = "nsdCheckCheckBox";
			this.nsdCheckCheckBox.Size = new System.Drawing.Size(153, 17);
			this.nsdCheckCheckBox.TabIndex = 48;
			this.nsdCheckCheckBox.Text = "Improved Phone Detection";
			this.nsdCheckCheckBox.UseVisualStyleBackColor = false;
			// 
			// bruteCheckCheckBox
			// 
			this.bruteCheckCheckBox.AutoSize = true;
			this.bruteCheckCheckBox.Checked = true;
			this.bruteCheckCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.bruteCheckCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bruteCheckCheckBox.Location = new System.Drawing.Point(9, 98);
			this.bruteCheckCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.bruteCheckCheckBox.Name = "bruteCheckCheckBox";
			this.bruteCheckCheckBox.Size = new System.Drawing.Size(159, 17);
			this.bruteCheckCheckBox.TabIndex = 47;
			this.bruteCheckCheckBox.Text = "Alternative Phone Detection";
			this.bruteCheckCheckBox.UseVisualStyleBackColor = false;
			// 
			// forcedIPTextBox
			// 
			this.forcedIPTextBox.Enabled = false;
			this.forcedIPTextBox.Location = new System.Drawing.Point(87, 70);
			this.forcedIPTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.forcedIPTextBox.Name = "forcedIPTextBox";
			this.forcedIPTextBox.Size = new System.Drawing.Size(82, 20);
			this.forcedIPTextBox.TabIndex = 45;
			this.forcedIPTextBox.Text = "192.168.42.129";
			// 
			// sensorPortTextBox
			// 
			this.sensorPortTextBox.Location = new System.Drawing.Point(87, 46);
			this.sensorPortTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sensorPortTextBox.Name = "sensorPortTextBox";
			this.sensorPortTextBox.Size = new System.Drawing.Size(49, 20);
			this.sensorPortTextBox.TabIndex = 23;
			this.sensorPortTextBox.Text = "5555";
			// 
			// videoPortTextBox
			// 
			this.videoPortTextBox.Location = new System.Drawing.Point(87, 22);
			this.videoPortTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.videoPortTextBox.Name = "videoPortTextBox";
			this.videoPortTextBox.Size = new System.Drawing.Size(49, 20);
			this.videoPortTextBox.TabIndex = 21;
			this.videoPortTextBox.Text = "7777";
			this.videoPortTextBox.Leave += new System.EventHandler(this.videoPortTextBox_Leave);
			// 
			// hotspotSsidTextBox
			// 
			this.hotspotSsidTextBox.Enabled = false;
			this.hotspotSsidTextBox.Location = new System.Drawing.Point(257, 22);
			this.hotspotSsidTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.hotspotSsidTextBox.Name = "hotspotSsidTextBox";
			this.hotspotSsidTextBox.Size = new System.Drawing.Size(63, 20);
			this.hotspotSsidTextBox.TabIndex = 39;
			this.hotspotSsidTextBox.Text = "trinus";
			// 
			// hotspotPwdTextBox
			// 
			this.hotspotPwdTextBox.Enabled = false;
			this.hotspotPwdTextBox.Location = new System.Drawing.Point(257, 46);
			this.hotspotPwdTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.hotspotPwdTextBox.Name = "hotspotPwdTextBox";
			this.hotspotPwdTextBox.Size = new System.Drawing.Size(63, 20);
			this.hotspotPwdTextBox.TabIndex = 41;
			this.hotspotPwdTextBox.Text = "mypassword";
			// 
			// videoPortLabel
			// 
			this.videoPortLabel.AutoSize = true;
			this.videoPortLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.videoPortLabel.Location = new System.Drawing.Point(5, 24);
			this.videoPortLabel.Name = "videoPortLabel";
			this.videoPortLabel.Size = new System.Drawing.Size(52, 13);
			this.videoPortLabel.TabIndex = 22;
			this.videoPortLabel.Text = "Main Port";
			// 
			// forcedIPCheckBox
			// 
			this.forcedIPCheckBox.AutoSize = true;
			this.forcedIPCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.forcedIPCheckBox.Location = new System.Drawing.Point(9, 74);
			this.forcedIPCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.forcedIPCheckBox.Name = "forcedIPCheckBox";
			this.forcedIPCheckBox.Size = new System.Drawing.Size(55, 17);
			this.forcedIPCheckBox.TabIndex = 44;
			this.forcedIPCheckBox.Text = "Set IP";
			this.forcedIPCheckBox.UseVisualStyleBackColor = true;
			this.forcedIPCheckBox.CheckedChanged += new System.EventHandler(this.forcedIPCheckBox_CheckedChanged);
			// 
			// wifiHotspotCheckBox
			// 
			this.wifiHotspotCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.wifiHotspotCheckBox.AutoSize = true;
			this.wifiHotspotCheckBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this.wifiHotspotCheckBox.Checked = true;
			this.wifiHotspotCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.wifiHotspotCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.wifiHotspotCheckBox.Location = new System.Drawing.Point(324, 22);
			this.wifiHotspotCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.wifiHotspotCheckBox.Name = "wifiHotspotCheckBox";
			this.wifiHotspotCheckBox.Size = new System.Drawing.Size(75, 23);
			this.wifiHotspotCheckBox.TabIndex = 43;
			this.wifiHotspotCheckBox.Text = "Wifi Hotspot";
			this.wifiHotspotCheckBox.UseVisualStyleBackColor = false;
			this.wifiHotspotCheckBox.CheckedChanged += new System.EventHandler(this.wifiHotspotCheckBox_CheckedChanged);
			// 
			// sensorPortLabel
			// 
			this.sensorPortLabel.AutoSize = true;
			this.sensorPortLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sensorPortLabel.Location = new System.Drawing.Point(5, 49);
			this.sensorPortLabel.Name = "sensorPortLabel";
			this.sensorPortLabel.Size = new System.Drawing.Size(62, 13);
			this.sensorPortLabel.TabIndex = 24;
			this.sensorPortLabel.Text = "Sensor Port";
			// 
			// hotspotSsidLabel
			// 
			this.hotspotSsidLabel.AutoSize = true;
			this.hotspotSsidLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.hotspotSsidLabel.Location = new System.Drawing.Point(190, 24);
			this.hotspotSsidLabel.Name = "hotspotSsidLabel";
			this.hotspotSsidLabel.Size = new System.Drawing.Size(32, 13);
			this.hotspotSsidLabel.TabIndex = 40;
			this.hotspotSsidLabel.Text = "SSID";
			// 
			// hotspotPwdLabel
			// 
			this.hotspotPwdLabel.AutoSize = true;
			this.hotspotPwdLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.hotspotPwdLabel.Location = new System.Drawing.Point(190, 49);
			this.hotspotPwdLabel.Name = "hotspotPwdLabel";
			this.hotspotPwdLabel.Size = new System.Drawing.Size(53, 13);
			this.hotspotPwdLabel.TabIndex = 42;
			this.hotspotPwdLabel.Text = "Password";
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.mainGroupPage);
			this.tabs.Controls.Add(this.networkGroupPage);
			this.tabs.Controls.Add(this.videoGroupPage);
			this.tabs.Controls.Add(this.sensorsGroupPage);
			this.tabs.Controls.Add(this.positionTrackerGroupPage);
			this.tabs.Controls.Add(this.steamVRGroupPage);
			this.tabs.Controls.Add(this.purchaseTab);
			this.tabs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tabs.Location = new System.Drawing.Point(5, 28);
			this.tabs.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tabs.Size = new System.Drawing.Size(500, 308);
			this.tabs.TabIndex = 39;
			// 
			// mainGroupPage
			// 
			this.mainGroupPage.BackColor = System.Drawing.SystemColors.Control;
			this.mainGroupPage.Controls.Add(this.debugLabel);
			this.mainGroupPage.Controls.Add(this.useMoonlightCheckBox);
			this.mainGroupPage.Controls.Add(this.ipdLabel);
			this.mainGroupPage.Controls.Add(this.ipdTrackBar);
			this.mainGroupPage.Controls.Add(this.fastScalingCheckBox);
			this.mainGroupPage.Controls.Add(this.nvidiaOptimizedCheckBox);
			this.mainGroupPage.Controls.Add(this.dynamicCompressionQualityCheckBox);
			this.mainGroupPage.Controls.Add(this.compressionTrackBar);
			this.mainGroupPage.Controls.Add(this.imageQualityLabel);
			this.mainGroupPage.Controls.Add(this.dynamicSizeQualityCheckBox);
			this.mainGroupPage.Controls.Add(this.basicModeButton);
			this.mainGroupPage.Controls.Add(this.wizardButton);
			this.mainGroupPage.Controls.Add(this.headmountComboBox);
			this.mainGroupPage.Controls.Add(this.headmountLabel);
			this.mainGroupPage.Controls.Add(this.simpleRotationSensitivityTrackBar);
			this.mainGroupPage.Controls.Add(this.simpleRotationSensitivityLabel);
			this.mainGroupPage.Controls.Add(this.captureModeComboBox);
			this.mainGroupPage.Controls.Add(this.captureModeLabel);
			this.mainGroupPage.Controls.Add(this.sensorTypeComboBox);
			this.mainGroupPage.Controls.Add(this.sensorTypeLabel);
			this.mainGroupPage.Controls.Add(this.sizeComboBox);
			this.mainGroupPage.Controls.Add(this.qualityLabel);
			this.mainGroupPage.Location = new System.Drawing.Point(4, 22);
			this.mainGroupPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mainGroupPage.Name = "mainGroupPage";
			this.mainGroupPage.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mainGroupPage.Size = new System.Drawing.Size(492, 282);
			this.mainGroupPage.TabIndex = 0;
			this.mainGroupPage.Text = "Main";
			// 
			// debugLabel
			// 
			this.debugLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.debugLabel.Location = new System.Drawing.Point(6, 216);
			this.debugLabel.Name = "debugLabel";
			this.debugLabel.Size = new System.Drawing.Size(327, 59);
			this.debugLabel.TabIndex = 86;
			this.debugLabel.Visible = false;
			// 
			// useMoonlightCheckBox
			// 
			this.useMoonlightCheckBox.AutoSize = true;
			this.useMoonlightCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.useMoonlightCheckBox.Location = new System.Drawing.Point(305, 125);
			this.useMoonlightCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.useMoonlightCheckBox.Name = "useMoonlightCheckBox";
			this.useMoonlightCheckBox.Size = new System.Drawing.Size(94, 17);
			this.useMoonlightCheckBox.TabIndex = 85;
			this.useMoonlightCheckBox.Text = "Use Moonlight";
			this.useMoonlightCheckBox.UseVisualStyleBackColor = true;
			// 
			// ipdLabel
			// 
			this.ipdLabel.AutoSize = true;
			this.ipdLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ipdLabel.Location = new System.Drawing.Point(6, 177);
			this.ipdLabel.Name = "ipdLabel";
			this.ipdLabel.Size = new System.Drawing.Size(25, 13);
			this.ipdLabel.TabIndex = 84;
			this.ipdLabel.Text = "IPD";
			// 
			// ipdTrackBar
			// 
			this.ipdTrackBar.AutoSize = false;
			this.ipdTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ipdTrackBar.LargeChange = 20;
			this.ipdTrackBar.Location = new System.Drawing.Point(145, 170);
			this.ipdTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ipdTrackBar.Maximum = 1000;
			this.ipdTrackBar.Name = "ipdTrackBar";
			this.ipdTrackBar.Size = new System.Drawing.Size(116, 20);
			this.ipdTrackBar.TabIndex = 83;
			this.ipdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.ipdTrackBar.Value = 500;
			this.ipdTrackBar.ValueChanged += new System.EventHandler(this.ipdTrackBar_ValueChanged);
			// 
			// fastScalingCheckBox
			// 
			this.fastScalingCheckBox.AutoSize = true;
			this.fastScalingCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fastScalingCheckBox.Location = new System.Drawing.Point(305, 83);
			this.fastScalingCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.fastScalingCheckBox.Name = "fastScalingCheckBox";
			this.fastScalingCheckBox.Size = new System.Drawing.Size(84, 17);
			this.fastScalingCheckBox.TabIndex = 70;
			this.fastScalingCheckBox.Text = "Fast Scaling";
			this.fastScalingCheckBox.UseVisualStyleBackColor = true;
			// 
			// nvidiaOptimizedCheckBox
			// 
			this.nvidiaOptimizedCheckBox.AutoSize = true;
			this.nvidiaOptimizedCheckBox.Checked = true;
			this.nvidiaOptimizedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.nvidiaOptimizedCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.nvidiaOptimizedCheckBox.Location = new System.Drawing.Point(305, 104);
			this.nvidiaOptimizedCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.nvidiaOptimizedCheckBox.Name = "nvidiaOptimizedCheckBox";
			this.nvidiaOptimizedCheckBox.Size = new System.Drawing.Size(105, 17);
			this.nvidiaOptimizedCheckBox.TabIndex = 69;
			this.nvidiaOptimizedCheckBox.Text = "Nvidia Optimized";
			this.nvidiaOptimizedCheckBox.UseVisualStyleBackColor = true;
			// 
			// dynamicCompressionQualityCheckBox
			// 
			this.dynamicCompressionQualityCheckBox.AutoSize = true;
			this.dynamicCompressionQualityCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dynamicCompressionQualityCheckBox.Location = new System.Drawing.Point(305, 60);
			this.dynamicCompressionQualityCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.dynamicCompressionQualityCheckBox.Name = "dynamicCompressionQualityCheckBox";
			this.dynamicCompressionQualityCheckBox.Size = new System.Drawing.Size(80, 17);
			this.dynamicCompressionQualityCheckBox.TabIndex = 68;
			this.dynamicCompressionQualityCheckBox.Text = "Auto Adjust";
			this.dynamicCompressionQualityCheckBox.UseVisualStyleBackColor = true;
			this.dynamicCompressionQualityCheckBox.CheckedChanged += new System.EventHandler(this.qualityComboBox_SelectedIndexChanged);
			// 
			// compressionTrackBar
			// 
			this.compressionTrackBar.AutoSize = false;
			this.compressionTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.compressionTrackBar.LargeChange = 1;
			this.compressionTrackBar.Location = new System.Drawing.Point(145, 55);
			this.compressionTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.compressionTrackBar.Maximum = 9;
			this.compressionTrackBar.Name = "compressionTrackBar";
			this.compressionTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.compressionTrackBar.Size = new System.Drawing.Size(116, 20);
			this.compressionTrackBar.TabIndex = 66;
			this.compressionTrackBar.TickFrequency = 0;
			this.compressionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.compressionTrackBar.Value = 3;
			this.compressionTrackBar.ValueChanged += new System.EventHandler(this.compressionTrackBar_ValueChanged);
			// 
			// imageQualityLabel
			// 
			this.imageQualityLabel.AutoSize = true;
			this.imageQualityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.imageQualityLabel.Location = new System.Drawing.Point(5, 61);
			this.imageQualityLabel.Name = "imageQualityLabel";
			this.imageQualityLabel.Size = new System.Drawing.Size(71, 13);
			this.imageQualityLabel.TabIndex = 67;
			this.imageQualityLabel.Text = "Image Quality";
			// 
			// dynamicSizeQualityCheckBox
			// 
			this.dynamicSizeQualityCheckBox.AutoSize = true;
			this.dynamicSizeQualityCheckBox.Location = new System.Drawing.Point(305, 34);
			this.dynamicSizeQualityCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.dynamicSizeQualityCheckBox.Name = "dynamicSizeQualityCheckBox";
			this.dynamicSizeQualityCheckBox.Size = new System.Drawing.Size(80, 17);
			this.dynamicSizeQualityCheckBox.TabIndex = 65;
			this.dynamicSizeQualityCheckBox.Text = "Auto Adjust";
			this.dynamicSizeQualityCheckBox.UseVisualStyleBackColor = true;
			// 
			// basicModeButton
			// 
			this.basicModeButton.Location = new System.Drawing.Point(414, 252);
			this.basicModeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.basicModeButton.Name = "basicModeButton";
			this.basicModeButton.Size = new System.Drawing.Size(72, 22);
			this.basicModeButton.TabIndex = 64;
			this.basicModeButton.Text = "Basic Mode";
			this.basicModeButton.UseVisualStyleBackColor = true;
			this.basicModeButton.Visible = false;
			this.basicModeButton.Click += new System.EventHandler(this.basicModeButton_Click);
			// 
			// wizardButton
			// 
			this.wizardButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.wizardButton.Location = new System.Drawing.Point(339, 252);
			this.wizardButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.wizardButton.Name = "wizardButton";
			this.wizardButton.Size = new System.Drawing.Size(72, 22);
			this.wizardButton.TabIndex = 63;
			this.wizardButton.Text = "Wizard...";
			this.wizardButton.UseVisualStyleBackColor = true;
			this.wizardButton.Visible = false;
			// 
			// headmountComboBox
			// 
			this.headmountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.headmountComboBox.FormattingEnabled = true;
			this.headmountComboBox.Location = new System.Drawing.Point(145, 6);
			this.headmountComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.headmountComboBox.Name = "headmountComboBox";
			this.headmountComboBox.Size = new System.Drawing.Size(116, 21);
			this.headmountComboBox.TabIndex = 62;
			this.headmountComboBox.SelectedIndexChanged += new System.EventHandler(this.headmountComboBox_SelectedIndexChanged);
			// 
			// headmountLabel
			// 
			this.headmountLabel.AutoSize = true;
			this.headmountLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.headmountLabel.Location = new System.Drawing.Point(5, 9);
			this.headmountLabel.Name = "headmountLabel";
			this.headmountLabel.Size = new System.Drawing.Size(98, 13);
			this.headmountLabel.TabIndex = 61;
			this.headmountLabel.Text = "Head Mount Model";
			// 
			// simpleRotationSensitivityTrackBar
			// 
			this.simpleRotationSensitivityTrackBar.AutoSize = false;
			this.simpleRotationSensitivityTrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.simpleRotationSensitivityTrackBar.Location = new System.Drawing.Point(145, 147);
			this.simpleRotationSensitivityTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simpleRotationSensitivityTrackBar.Maximum = 100;
			this.simpleRotationSensitivityTrackBar.Name = "simpleRotationSensitivityTrackBar";
			this.simpleRotationSensitivityTrackBar.Size = new System.Drawing.Size(116, 20);
			this.simpleRotationSensitivityTrackBar.TabIndex = 56;
			this.simpleRotationSensitivityTrackBar.TickFrequency = 0;
			this.simpleRotationSensitivityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.simpleRotationSensitivityTrackBar.Value = 30;
			this.simpleRotationSensitivityTrackBar.ValueChanged += new System.EventHandler(this.sensorValuesChangedGeneral);
			// 
			// simpleRotationSensitivityLabel
			// 
			this.simpleRotationSensitivityLabel.AutoSize = true;
			this.simpleRotationSensitivityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.simpleRotationSensitivityLabel.Location = new System.Drawing.Point(5, 152);
			this.simpleRotationSensitivityLabel.Name = "simpleRotationSensitivityLabel";
			this.simpleRotationSensitivityLabel.Size = new System.Drawing.Size(97, 13);
			this.simpleRotationSensitivityLabel.TabIndex = 57;
			this.simpleRotationSensitivityLabel.Text = "Rotation Sensitivity";
			// 
			// captureModeComboBox
			// 
			this.captureModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.captureModeComboBox.FormattingEnabled = true;
			this.captureModeComboBox.Items.AddRange(new object[] {
            "General",
            "Compatible",
            "No Video",
            "Game",
            "SteamVR"});
			this.captureModeComboBox.Location = new System.Drawing.Point(145, 81);
			this.captureModeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.captureModeComboBox.Name = "captureModeComboBox";
			this.captureModeComboBox.Size = new System.Drawing.Size(116, 21);
			this.captureModeComboBox.TabIndex = 54;
			this.captureModeComboBox.SelectedIndexChanged += new System.EventHandler(this.captureModeComboBox_SelectedIndexChanged);
			// 
			// captureModeLabel
			// 
			this.captureModeLabel.AutoSize = true;
			this.captureModeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.captureModeLabel.Location = new System.Drawing.Point(5, 85);
			this.captureModeLabel.Name = "captureModeLabel";
			this.captureModeLabel.Size = new System.Drawing.Size(74, 13);
			this.captureModeLabel.TabIndex = 55;
			this.captureModeLabel.Text = "Capture Mode";
			// 
			// sensorTypeComboBox
			// 
			this.sensorTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sensorTypeComboBox.FormattingEnabled = true;
			this.sensorTypeComboBox.Items.AddRange(new object[] {
            "Mouse",
            "FreeTrack",
            "FreeTrack Alt.",
            "TrackIR",
            "FreePieIO",
            "FTNoIR/OT Redirect",
            "FreePie Redirect",
            "No Sensor",
            "Auto",
            "Virtual Desktop",
            "Mouse (lock)",
            "Vireio"});
			this.sensorTypeComboBox.Location = new System.Drawing.Point(145, 120);
			this.sensorTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sensorTypeComboBox.Name = "sensorTypeComboBox";
			this.sensorTypeComboBox.Size = new System.Drawing.Size(116, 21);
			this.sensorTypeComboBox.TabIndex = 45;
			this.sensorTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.sensorTypeComboBox_SelectedIndexChanged);
			// 
			// sensorTypeLabel
			// 
			this.sensorTypeLabel.AutoSize = true;
			this.sensorTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sensorTypeLabel.Location = new System.Drawing.Point(5, 122);
			this.sensorTypeLabel.Name = "sensorTypeLabel";
			this.sensorTypeLabel.Size = new System.Drawing.Size(75, 13);
			this.sensorTypeLabel.TabIndex = 46;
			this.sensorTypeLabel.Text = "Sensor Output";
			// 
			// sizeComboBox
			// 
			this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sizeComboBox.FormattingEnabled = true;
			this.sizeComboBox.Items.AddRange(new object[] {
            "Ultra",
            "Very High",
            "High",
            "Normal",
            "Low",
            "Very Low",
            "Retro"});
			this.sizeComboBox.Location = new System.Drawing.Point(145, 31);
			this.sizeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sizeComboBox.Name = "sizeComboBox";
			this.sizeComboBox.Size = new System.Drawing.Size(116, 21);
			this.sizeComboBox.TabIndex = 53;
			this.sizeComboBox.SelectedIndexChanged += new System.EventHandler(this.qualityComboBox_SelectedIndexChanged);
			// 
			// qualityLabel
			// 
			this.qualityLabel.AutoSize = true;
			this.qualityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.qualityLabel.Location = new System.Drawing.Point(5, 34);
			this.qualityLabel.Name = "qualityLabel";
			this.qualityLabel.Size = new System.Drawing.Size(59, 13);
			this.qualityLabel.TabIndex = 46;
			this.qualityLabel.Text = "Image Size";
			// 
			// steamVRGroupPage
			// 
			this.steamVRGroupPage.BackColor = System.Drawing.SystemColors.Control;
			this.steamVRGroupPage.Controls.Add(this.steamVRHookCaptureCheckBox);
			this.steamVRGroupPage.Controls.Add(this.steamVRIPDValueLabel);
			this.steamVRGroupPage.Controls.Add(this.steamVRIPDLabel);
			this.steamVRGroupPage.Controls.Add(this.steamVRIPDtrackBar);
			this.steamVRGroupPage.Controls.Add(this.steamVRSyncCheckBox);
			this.steamVRGroupPage.Controls.Add(this.pitchOffsetValueLabel);
			this.steamVRGroupPage.Controls.Add(this.pitchOffsetLabel);
			this.steamVRGroupPage.Controls.Add(this.pitchOffsetTrackBar);
			this.steamVRGroupPage.Controls.Add(this.yawOffsetValueLabel);
			this.steamVRGroupPage.Controls.Add(this.yawOffsetLabel);
			this.steamVRGroupPage.Controls.Add(this.yawOffsetTrackBar);
			this.steamVRGroupPage.Controls.Add(this.noloResetButton);
			this.steamVRGroupPage.Controls.Add(this.extSteamVRLabel);
			this.steamVRGroupPage.Controls.Add(this.extSteamVRComboBox);
			this.steamVRGroupPage.Controls.Add(this.headYOffsetValueLabel);
			this.steamVRGroupPage.Controls.Add(this.headYOffsetLabel);
			this.steamVRGroupPage.Controls.Add(this.headYOffsetTrackBar);
			this.steamVRGroupPage.Controls.Add(this.headZOffsetValueLabel);
			this.steamVRGroupPage.Controls.Add(this.headZOffsetLabel);
			this.steamVRGroupPage.Controls.Add(this.headZOffsetTrackBar);
			this.steamVRGroupPage.Controls.Add(this.steamVRSourceCheckBox);
			this.steamVRGroupPage.Controls.Add(this.steamVRDriverInstallLabel);
			this.steamVRGroupPage.Controls.Add(this.steamVRDriverInstallButton);
			this.steamVRGroupPage.Location = new System.Drawing.Point(4, 22);
			this.steamVRGroupPage.Name = "steamVRGroupPage";
			this.steamVRGroupPage.Size = new System.Drawing.Size(492, 282);
			this.steamVRGroupPage.TabIndex = 6;
			this.steamVRGroupPage.Text = "SteamVR";
			// 
			// steamVRHookCaptureCheckBox
			// 
			this.steamVRHookCaptureCheckBox.AutoSize = true;
			this.steamVRHookCaptureCheckBox.Checked = true;
			this.steamVRHookCaptureCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.steamVRHookCaptureCheckBox.Location = new System.Drawing.Point(10, 77);
			this.steamVRHookCaptureCheckBox.Name = "steamVRHookCaptureCheckBox";
			this.steamVRHookCaptureCheckBox.Size = new System.Drawing.Size(140, 17);
			this.steamVRHookCaptureCheckBox.TabIndex = 110;
			this.steamVRHookCaptureCheckBox.Text = "Legacy Capture Method";
			this.steamVRHookCaptureCheckBox.UseVisualStyleBackColor = true;
			// 
			// steamVRIPDValueLabel
			// 
			this.steamVRIPDValueLabel.AutoSize = true;
			this.steamVRIPDValueLabel.Location = new System.Drawing.Point(461, 35);
			this.steamVRIPDValueLabel.Name = "steamVRIPDValueLabel";
			this.steamVRIPDValueLabel.Size = new System.Drawing.Size(13, 13);
			this.steamVRIPDValueLabel.TabIndex = 109;
			this.steamVRIPDValueLabel.Text = "0";
			// 
			// steamVRIPDLabel
			// 
			this.steamVRIPDLabel.AutoSize = true;
			this.steamVRIPDLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.steamVRIPDLabel.Location = new System.Drawing.Point(261, 35);
			this.steamVRIPDLabel.Name = "steamVRIPDLabel";
			this.steamVRIPDLabel.Size = new System.Drawing.Size(73, 13);
			this.steamVRIPDLabel.TabIndex = 108;
			this.steamVRIPDLabel.Text = "SteamVR IPD";
			// 
			// steamVRIPDtrackBar
			// 
			this.steamVRIPDtrackBar.AutoSize = false;
			this.steamVRIPDtrackBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.steamVRIPDtrackBar.LargeChange = 1;
			this.steamVRIPDtrackBar.Location = new System.Drawing.Point(340, 31);
			this.steamVRIPDtrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.steamVRIPDtrackBar.Maximum = 1000;
			this.steamVRIPDtrackBar.Name = "steamVRIPDtrackBar";
			this.steamVRIPDtrackBar.Size = new System.Drawing.Size(115, 20);
			this.steamVRIPDtrackBar.TabIndex = 107;
			this.steamVRIPDtrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.steamVRIPDtrackBar.Value = 600;
			this.steamVRIPDtrackBar.ValueChanged += new System.EventHandler(this.steamVRIPDtrackBar_ValueChanged);
			// 
			// steamVRSyncCheckBox
			// 
			this.steamVRSyncCheckBox.AutoSize = true;
			this.steamVRSyncCheckBox.Location = new System.Drawing.Point(10, 54);
			this.steamVRSyncCheckBox.Name = "steamVRSyncCheckBox";
			this.steamVRSyncCheckBox.Size = new System.Drawing.Size(50, 17);
			this.steamVRSyncCheckBox.TabIndex = 106;
			this.steamVRSyncCheckBox.Text = "Sync";
			this.steamVRSyncCheckBox.UseVisualStyleBackColor = true;
			// 
			// pitchOffsetValueLabel
			// 
			this.pitchOffsetValueLabel.AutoSize = true;
			this.pitchOffsetValueLabel.Location = new System.Drawing.Point(465, 156);
			this.pitchOffsetValueLabel.Name = "pitchOffsetValueLabel";
			this.pitchOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
			this.pitchOffsetValueLabel.TabIndex = 105;
			this.pitchOffsetValueLabel.Text = "0";
			// 
			// pitchOffsetLabel
			// 
			this.pitchOffsetLabel.AutoSize = true;
			this.pitchOffsetLabel.Location = new System.Drawing.Point(265, 156);
			this.pitchOffsetLabel.Name = "pitchOffsetLabel";
			this.pitchOffsetLabel.Size = new System.Drawing.Size(62, 13);
			this.pitchOffsetLabel.TabIndex = 104;
			this.pitchOffsetLabel.Text = "Pitch Offset";
			// 
			// pitchOffsetTrackBar
			// 
			this.pitchOffsetTrackBar.LargeChange = 1;
			this.pitchOffsetTrackBar.Location = new System.Drawing.Point(343, 153);
			this.pitchOffsetTrackBar.Maximum = 180;
			this.pitchOffsetTrackBar.Minimum = -180;
			this.pitchOffsetTrackBar.Name = "pitchOffsetTrackBar";
			this.pitchOffsetTrackBar.Size = new System.Drawing.Size(116, 45);
			this.pitchOffsetTrackBar.TabIndex = 103;
			this.pitchOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.pitchOffsetTrackBar.ValueChanged += new System.EventHandler(this.pitchOffsetTrackBar_ValueChanged);
			// 
			// yawOffsetValueLabel
			// 
			this.yawOffsetValueLabel.AutoSize = true;
			this.yawOffsetValueLabel.Location = new System.Drawing.Point(465, 127);
			this.yawOffsetValueLabel.Name = "yawOffsetValueLabel";
			this.yawOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
			this.yawOffsetValueLabel.TabIndex = 102;
			this.yawOffsetValueLabel.Text = "0";
			// 
			// yawOffsetLabel
			// 
			this.yawOffsetLabel.AutoSize = true;
			this.yawOffsetLabel.Location = new System.Drawing.Point(265, 127);
			this.yawOffsetLabel.Name = "yawOffsetLabel";
			this.yawOffsetLabel.Size = new System.Drawing.Size(59, 13);
			this.yawOffsetLabel.TabIndex = 101;
			this.yawOffsetLabel.Text = "Yaw Offset";
			// 
			// yawOffsetTrackBar
			// 
			this.yawOffsetTrackBar.LargeChange = 1;
			this.yawOffsetTrackBar.Location = new System.Drawing.Point(343, 124);
			this.yawOffsetTrackBar.Maximum = 180;
			this.yawOffsetTrackBar.Minimum = -180;
			this.yawOffsetTrackBar.Name = "yawOffsetTrackBar";
			this.yawOffsetTrackBar.Size = new System.Drawing.Size(116, 45);
			this.yawOffsetTrackBar.TabIndex = 100;
			this.yawOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.yawOffsetTrackBar.ValueChanged += new System.EventHandler(this.yawOffsetTrackBar_ValueChanged);
			// 
			// noloResetButton
			// 
			this.noloResetButton.Location = new System.Drawing.Point(113, 212);
			this.noloResetButton.Name = "noloResetButton";
			this.noloResetButton.Size = new System.Drawing.Size(121, 23);
			this.noloResetButton.TabIndex = 99;
			this.noloResetButton.Text = "Nolo Reset";
			this.noloResetButton.UseVisualStyleBackColor = true;
			this.noloResetButton.Visible = false;
			this.noloResetButton.Click += new System.EventHandler(this.resetNoloControllersButton_Click);
			// 
			// extSteamVRLabel
			// 
			this.extSteamVRLabel.AutoSize = true;
			this.extSteamVRLabel.Location = new System.Drawing.Point(15, 188);
			this.extSteamVRLabel.Name = "extSteamVRLabel";
			this.extSteamVRLabel.Size = new System.Drawing.Size(72, 13);
			this.extSteamVRLabel.TabIndex = 98;
			this.extSteamVRLabel.Text = "External Input";
			// 
			// extSteamVRComboBox
			// 
			this.extSteamVRComboBox.BackColor = System.Drawing.SystemColors.Control;
			this.extSteamVRComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.extSteamVRComboBox.FormattingEnabled = true;
			this.extSteamVRComboBox.Items.AddRange(new object[] {
            "None",
            "FreePieIO",
            "NoloVR",
            "NoloVR (fuse test)"});
			this.extSteamVRComboBox.Location = new System.Drawing.Point(113, 185);
			this.extSteamVRComboBox.Name = "extSteamVRComboBox";
			this.extSteamVRComboBox.Size = new System.Drawing.Size(121, 21);
			this.extSteamVRComboBox.TabIndex = 97;
			// 
			// headYOffsetValueLabel
			// 
			this.headYOffsetValueLabel.AutoSize = true;
			this.headYOffsetValueLabel.Location = new System.Drawing.Point(235, 156);
			this.headYOffsetValueLabel.Name = "headYOffsetValueLabel";
			this.headYOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
			this.headYOffsetValueLabel.TabIndex = 96;
			this.headYOffsetValueLabel.Text = "0";
			this.headYOffsetValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// headYOffsetLabel
			// 
			this.headYOffsetLabel.AutoSize = true;
			this.headYOffsetLabel.Location = new System.Drawing.Point(15, 156);
			this.headYOffsetLabel.Name = "headYOffsetLabel";
			this.headYOffsetLabel.Size = new System.Drawing.Size(38, 13);
			this.headYOffsetLabel.TabIndex = 94;
			this.headYOffsetLabel.Text = "Height";
			// 
			// headYOffsetTrackBar
			// 
			this.headYOffsetTrackBar.LargeChange = 1;
			this.headYOffsetTrackBar.Location = new System.Drawing.Point(113, 153);
			this.headYOffsetTrackBar.Maximum = 150;
			this.headYOffsetTrackBar.Minimum = -150;
			this.headYOffsetTrackBar.Name = "headYOffsetTrackBar";
			this.headYOffsetTrackBar.Size = new System.Drawing.Size(116, 45);
			this.headYOffsetTrackBar.TabIndex = 95;
			this.headYOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.headYOffsetTrackBar.ValueChanged += new System.EventHandler(this.headYOffsetTrackBar_ValueChanged);
			// 
			// headZOffsetValueLabel
			// 
			this.headZOffsetValueLabel.AutoSize = true;
			this.headZOffsetValueLabel.Location = new System.Drawing.Point(235, 127);
			this.headZOffsetValueLabel.Name = "headZOffsetValueLabel";
			this.headZOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
			this.headZOffsetValueLabel.TabIndex = 93;
			this.headZOffsetValueLabel.Text = "0";
			this.headZOffsetValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// headZOffsetLabel
			// 
			this.headZOffsetLabel.AutoSize = true;
			this.headZOffsetLabel.Location = new System.Drawing.Point(15, 127);
			this.headZOffsetLabel.Name = "headZOffsetLabel";
			this.headZOffsetLabel.Size = new System.Drawing.Size(45, 13);
			this.headZOffsetLabel.TabIndex = 91;
			this.headZOffsetLabel.Text = "Forward";
			// 
			// headZOffsetTrackBar
			// 
			this.headZOffsetTrackBar.LargeChange = 1;
			this.headZOffsetTrackBar.Location = new System.Drawing.Point(113, 124);
			this.headZOffsetTrackBar.Maximum = 100;
			this.headZOffsetTrackBar.Name = "headZOffsetTrackBar";
			this.headZOffsetTrackBar.Size = new System.Drawing.Size(116, 45);
			this.headZOffsetTrackBar.TabIndex = 92;
			this.headZOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.headZOffsetTrackBar.ValueChanged += new System.EventHandler(this.headZOffsetTrackBar_ValueChanged);
			// 
			// steamVRSourceCheckBox
			// 
			this.steamVRSourceCheckBox.AutoSize = true;
			this.steamVRSourceCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.steamVRSourceCheckBox.Location = new System.Drawing.Point(10, 31);
			this.steamVRSourceCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.steamVRSourceCheckBox.Name = "steamVRSourceCheckBox";
			this.steamVRSourceCheckBox.Size = new System.Drawing.Size(119, 17);
			this.steamVRSourceCheckBox.TabIndex = 89;
			this.steamVRSourceCheckBox.Text = "SteamVR Alt. Mode";
			this.steamVRSourceCheckBox.UseVisualStyleBackColor = true;
			// 
			// steamVRDriverInstallLabel
			// 
			this.steamVRDriverInstallLabel.AutoSize = true;
			this.steamVRDriverInstallLabel.Location = new System.Drawing.Point(7, 8);
			this.steamVRDriverInstallLabel.Name = "steamVRDriverInstallLabel";
			this.steamVRDriverInstallLabel.Size = new System.Drawing.Size(83, 13);
			this.steamVRDriverInstallLabel.TabIndex = 88;
			this.steamVRDriverInstallLabel.Text = "SteamVR Driver";
			// 
			// steamVRDriverInstallButton
			// 
			this.steamVRDriverInstallButton.Location = new System.Drawing.Point(109, 3);
			this.steamVRDriverInstallButton.Name = "steamVRDriverInstallButton";
			this.steamVRDriverInstallButton.Size = new System.Drawing.Size(75, 23);
			this.steamVRDriverInstallButton.TabIndex = 87;
			this.steamVRDriverInstallButton.Text = "Install";
			this.steamVRDriverInstallButton.UseVisualStyleBackColor = true;
			this.steamVRDriverInstallButton.Click += new System.EventHandler(this.steamVRDriverInstallButton_Click);
			// 
			// purchaseTab
			// 
			this.purchaseTab.BackColor = System.Drawing.SystemColors.Control;
			this.purchaseTab.Controls.Add(this.purchaseDescriptionLabel);
			this.purchaseTab.Controls.Add(this.purchaseLinkLabel);
			this.purchaseTab.Controls.Add(this.licenseLabel);
			this.purchaseTab.Controls.Add(this.activateLicenseButton);
			this.purchaseTab.Controls.Add(this.licenseTextBox);
			this.purchaseTab.Location = new System.Drawing.Point(4, 22);
			this.purchaseTab.Name = "purchaseTab";
			this.purchaseTab.Padding = new System.Windows.Forms.Padding(3);
			this.purchaseTab.Size = new System.Drawing.Size(492, 282);
			this.purchaseTab.TabIndex = 7;
			this.purchaseTab.Text = "Purchase";
			// 
			// purchaseDescriptionLabel
			// 
			this.purchaseDescriptionLabel.Location = new System.Drawing.Point(6, 14);
			this.purchaseDescriptionLabel.Name = "purchaseDescriptionLabel";
			this.purchaseDescriptionLabel.Size = new System.Drawing.Size(483, 44);
			this.purchaseDescriptionLabel.TabIndex = 16;
			this.purchaseDescriptionLabel.Text = "You can unlock unlimited time by purchasing Trinus VR from the Google Play store.\r" +
    "\nIf that option is not suitable for you, you can also purchase an access license " +
    "from the Trinus website, here:";
			// 
			// purchaseLinkLabel
			// 
			this.purchaseLinkLabel.AutoSize = true;
			this.purchaseLinkLabel.Location = new System.Drawing.Point(6, 67);
			this.purchaseLinkLabel.Name = "purchaseLinkLabel";
			this.purchaseLinkLabel.Size = new System.Drawing.Size(205, 13);
			this.purchaseLinkLabel.TabIndex = 15;
			this.purchaseLinkLabel.TabStop = true;
			this.purchaseLinkLabel.Text = "vr-streaming.example/downloads/server";
			this.purchaseLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.purchaseLinkLabel_LinkClicked);
			// 
			// licenseLabel
			// 
			this.licenseLabel.AutoSize = true;
			this.licenseLabel.Location = new System.Drawing.Point(6, 101);
			this.licenseLabel.Name = "licenseLabel";
			this.licenseLabel.Size = new System.Drawing.Size(65, 13);
			this.licenseLabel.TabIndex = 14;
			this.licenseLabel.Text = "License Key";
			// 
			// activateLicenseButton
			// 
			this.activateLicenseButton.Location = new System.Drawing.Point(296, 96);
			this.activateLicenseButton.Name = "activateLicenseButton";
			this.activateLicenseButton.Size = new System.Drawing.Size(75, 23);
			this.activateLicenseButton.TabIndex = 13;
			this.activateLicenseButton.Text = "Activate";
			this.activateLicenseButton.UseVisualStyleBackColor = true;
			this.activateLicenseButton.Click += new System.EventHandler(this.activateLicenseButton_Click);
			// 
			// licenseTextBox
			// 
			this.licenseTextBox.Location = new System.Drawing.Point(77, 98);
			this.licenseTextBox.Name = "licenseTextBox";
			this.licenseTextBox.Size = new System.Drawing.Size(213, 20);
			this.licenseTextBox.TabIndex = 12;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(759, 410);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.statsLabel);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.notificationsGroupLabel);
			this.Controls.Add(this.bigSwitchButton);
			this.Controls.Add(this.helpGroupLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trinus VR Server";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.helpGroupLabel.ResumeLayout(false);
			this.notificationsGroupLabel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.consoleImage)).EndInit();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.positionTrackerGroupPage.ResumeLayout(false);
			this.positionTrackerGroupPage.PerformLayout();
			this.camBallSettingsPanel.ResumeLayout(false);
			this.camBallSettingsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.simplePositionSensitivityTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.positionPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.positionScaleXTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.positionScaleYTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.positionScaleZTrackBar)).EndInit();
			this.sensorsGroupPage.ResumeLayout(false);
			this.sensorsGroupPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.predictiveTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deadZoneTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleYawTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scalePitchTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleRollTrackBar)).EndInit();
			this.videoGroupPage.ResumeLayout(false);
			this.videoGroupPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFixBottomTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFixTopTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFixRightTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFixLeftTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar)).EndInit();
			this.networkGroupPage.ResumeLayout(false);
			this.networkGroupPage.PerformLayout();
			this.tabs.ResumeLayout(false);
			this.mainGroupPage.ResumeLayout(false);
			this.mainGroupPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipdTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compressionTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleRotationSensitivityTrackBar)).EndInit();
			this.steamVRGroupPage.ResumeLayout(false);
			this.steamVRGroupPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.steamVRIPDtrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pitchOffsetTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.yawOffsetTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headYOffsetTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headZOffsetTrackBar)).EndInit();
			this.purchaseTab.ResumeLayout(false);
			this.purchaseTab.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
