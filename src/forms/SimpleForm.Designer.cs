namespace tgui.forms
{
	partial class SimpleForm
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleForm));
			this.settingsPanel = new System.Windows.Forms.Panel();
			this.precisionButton = new tgui.forms.SimpleImageButton();
			this.compressionSlider = new tgui.forms.SimpleImageSlider();
			this.fakeRollButton = new tgui.forms.SimpleImageButton();
			this.forceIPButton = new tgui.forms.SimpleImageButton();
			this.ipdSlider = new tgui.forms.SimpleImageSlider();
			this.motionBoostButton = new tgui.forms.SimpleImageButton();
			this.deviceSizeButton = new tgui.forms.SimpleImageButton();
			this.versionLabel = new System.Windows.Forms.Label();
			this.lensCalibrateButton = new tgui.forms.SimpleImageButton();
			this.headmountButton = new tgui.forms.SimpleImageButton();
			this.sensitivitySlider = new tgui.forms.SimpleImageSlider();
			this.frameRateLabel = new System.Windows.Forms.Label();
			this.sensorResetButton = new tgui.forms.SimpleImageButton();
			this.headtrackingModeButton = new tgui.forms.SimpleImageButton();
			this.advancedModeButton = new tgui.forms.SimpleImageButton();
			this.fake3dButton = new tgui.forms.SimpleImageButton();
			this.qualityButton = new tgui.forms.SimpleImageButton();
			this.captureModeButton = new tgui.forms.SimpleImageButton();
			this.warningPictureBox = new System.Windows.Forms.PictureBox();
			this.trinusPictureBox = new System.Windows.Forms.PictureBox();
			this.usbDetectPanel = new System.Windows.Forms.Panel();
			this.forcedIPLabel = new System.Windows.Forms.Label();
			this.networkPanel = new System.Windows.Forms.Panel();
			this.forceMildIPButton = new tgui.forms.SimpleImageButton();
			this.connectionToggle = new tgui.forms.SimpleImageToggle();
			this.quickToolTipButtons = new tgui.forms.QuickToolTip();
			this.warningQuickToolTip = new tgui.forms.QuickToolTip();
			this.dynamicQualityButton = new tgui.forms.SimpleImageButton();
			this.deadZoneButton = new tgui.forms.SimpleImageButton();
			this.helpButton = new tgui.forms.SimpleImageButton();
			this.closeButton = new tgui.forms.SimpleImageButton();
			this.settingsButton = new tgui.forms.SimpleImageButton();
			this.bigSwitchButton = new tgui.forms.SimpleImageButton();
			this.settingsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.precisionButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compressionSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fakeRollButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.forceIPButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipdSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.motionBoostButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deviceSizeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lensCalibrateButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headmountButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sensitivitySlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sensorResetButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headtrackingModeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.advancedModeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fake3dButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.captureModeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trinusPictureBox)).BeginInit();
			this.networkPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.forceMildIPButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.connectionToggle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dynamicQualityButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deadZoneButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.settingsButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bigSwitchButton)).BeginInit();
			this.SuspendLayout();
			// 
			// settingsPanel
			// 
			this.settingsPanel.BackColor = System.Drawing.Color.Transparent;
			this.settingsPanel.Controls.Add(this.precisionButton);
			this.settingsPanel.Controls.Add(this.compressionSlider);
			this.settingsPanel.Controls.Add(this.fakeRollButton);
			this.settingsPanel.Controls.Add(this.forceIPButton);
			this.settingsPanel.Controls.Add(this.ipdSlider);
			this.settingsPanel.Controls.Add(this.motionBoostButton);
			this.settingsPanel.Controls.Add(this.deviceSizeButton);
			this.settingsPanel.Controls.Add(this.versionLabel);
			this.settingsPanel.Controls.Add(this.lensCalibrateButton);
			this.settingsPanel.Controls.Add(this.headmountButton);
			this.settingsPanel.Controls.Add(this.sensitivitySlider);
			this.settingsPanel.Controls.Add(this.frameRateLabel);
			this.settingsPanel.Controls.Add(this.sensorResetButton);
			this.settingsPanel.Controls.Add(this.headtrackingModeButton);
			this.settingsPanel.Controls.Add(this.advancedModeButton);
			this.settingsPanel.Controls.Add(this.fake3dButton);
			this.settingsPanel.Controls.Add(this.qualityButton);
			this.settingsPanel.Controls.Add(this.captureModeButton);
			this.settingsPanel.Location = new System.Drawing.Point(348, 50);
			this.settingsPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.settingsPanel.Name = "settingsPanel";
			this.settingsPanel.Size = new System.Drawing.Size(215, 357);
			this.settingsPanel.TabIndex = 3;
			this.settingsPanel.Visible = false;
			this.settingsPanel.MouseLeave += new System.EventHandler(this.settingsPanel_MouseLeave);
			// 
			// precisionButton
			// 
			this.precisionButton.BackColor = System.Drawing.Color.Transparent;
			this.precisionButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("precisionButton.BackgroundImage")));
			this.precisionButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.precisionButton.Location = new System.Drawing.Point(3, 172);
			this.precisionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.precisionButton.Name = "precisionButton";
			this.precisionButton.Size = new System.Drawing.Size(56, 34);
			this.precisionButton.TabIndex = 53;
			this.precisionButton.TabStop = false;
			this.precisionButton.Text = "Precise";
			this.precisionButton.TextSwitch = new string[] { "Precise" };
			this.precisionButton.Click += new System.EventHandler(this.precisionButton_Click);
			this.precisionButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.precisionButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// compressionSlider
			// 
			this.compressionSlider.BackColor = System.Drawing.Color.Transparent;
			this.compressionSlider.BackgroundImage = global::tgui.Properties.Resources.defaultSliderBackground;
			this.compressionSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.compressionSlider.Location = new System.Drawing.Point(62, 50);
			this.compressionSlider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.compressionSlider.Name = "compressionSlider";
			this.compressionSlider.Size = new System.Drawing.Size(153, 34);
			this.compressionSlider.TabIndex = 53;
			this.compressionSlider.TabStop = false;
			this.compressionSlider.Text = "Compression";
			this.compressionSlider.OnSliderChange += new System.EventHandler<int>(this.compressionSlider_OnSliderChange);
			this.compressionSlider.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.compressionSlider.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// fakeRollButton
			// 
			this.fakeRollButton.BackColor = System.Drawing.Color.Transparent;
			this.fakeRollButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fakeRollButton.BackgroundImage")));
			this.fakeRollButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.fakeRollButton.Location = new System.Drawing.Point(3, 90);
			this.fakeRollButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fakeRollButton.Name = "fakeRollButton";
			this.fakeRollButton.Size = new System.Drawing.Size(56, 34);
			this.fakeRollButton.TabIndex = 50;
			this.fakeRollButton.TabStop = false;
			this.fakeRollButton.Text = "Fake Roll";
			this.fakeRollButton.TextSwitch = new string[] { "Fake Roll" };
			this.fakeRollButton.Click += new System.EventHandler(this.fakeRollButton_Click);
			this.fakeRollButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.fakeRollButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// forceIPButton
			// 
			this.forceIPButton.BackColor = System.Drawing.Color.Transparent;
			this.forceIPButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("forceIPButton.BackgroundImage")));
			this.forceIPButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.forceIPButton.Location = new System.Drawing.Point(3, 294);
			this.forceIPButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.forceIPButton.Name = "forceIPButton";
			this.forceIPButton.Size = new System.Drawing.Size(56, 34);
			this.forceIPButton.TabIndex = 50;
			this.forceIPButton.TabStop = false;
			this.forceIPButton.Text = "Set IP";
			this.forceIPButton.TextSwitch = new string[] { "Set IP" };
			this.forceIPButton.Click += new System.EventHandler(this.forceIPButton_Click);
			this.forceIPButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.forceIPButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// ipdSlider
			// 
			this.ipdSlider.BackColor = System.Drawing.Color.Transparent;
			this.ipdSlider.BackgroundImage = global::tgui.Properties.Resources.defaultSliderBackground;
			this.ipdSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ipdSlider.Location = new System.Drawing.Point(3, 253);
			this.ipdSlider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ipdSlider.Name = "ipdSlider";
			this.ipdSlider.Size = new System.Drawing.Size(56, 34);
			this.ipdSlider.TabIndex = 50;
			this.ipdSlider.TabStop = false;
			this.ipdSlider.Text = "IPD";
			this.ipdSlider.OnSliderChange += new System.EventHandler<int>(this.ipdSlider_OnSliderChange);
			this.ipdSlider.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.ipdSlider.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// motionBoostButton
			// 
			this.motionBoostButton.BackColor = System.Drawing.Color.Transparent;
			this.motionBoostButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("motionBoostButton.BackgroundImage")));
			this.motionBoostButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.motionBoostButton.Location = new System.Drawing.Point(3, 9);
			this.motionBoostButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.motionBoostButton.Name = "motionBoostButton";
			this.motionBoostButton.Size = new System.Drawing.Size(56, 34);
			this.motionBoostButton.TabIndex = 14;
			this.motionBoostButton.TabStop = false;
			this.motionBoostButton.Text = "Motion Boost";
			this.motionBoostButton.TextSwitch = new string[] { "Motion Boost" };
			this.motionBoostButton.Click += new System.EventHandler(this.motionBoostButton_Click);
			this.motionBoostButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.motionBoostButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// deviceSizeButton
			// 
			this.deviceSizeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deviceSizeButton.BackgroundImage")));
			this.deviceSizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.deviceSizeButton.Location = new System.Drawing.Point(61, 253);
			this.deviceSizeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.deviceSizeButton.Name = "deviceSizeButton";
			this.deviceSizeButton.Size = new System.Drawing.Size(153, 34);
			this.deviceSizeButton.TabIndex = 13;
			this.deviceSizeButton.TabStop = false;
			this.deviceSizeButton.Text = "Size";
			this.deviceSizeButton.TextSwitch = new string[] { "Size" };
			this.deviceSizeButton.Click += new System.EventHandler(this.deviceSizeButton_Click);
			this.deviceSizeButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.deviceSizeButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// versionLabel
			// 
			this.versionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.versionLabel.ForeColor = System.Drawing.Color.Black;
			this.versionLabel.Location = new System.Drawing.Point(75, 329);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(137, 24);
			this.versionLabel.TabIndex = 12;
			this.versionLabel.Text = "v";
			this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lensCalibrateButton
			// 
			this.lensCalibrateButton.BackColor = System.Drawing.Color.Transparent;
			this.lensCalibrateButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lensCalibrateButton.BackgroundImage")));
			this.lensCalibrateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.lensCalibrateButton.Location = new System.Drawing.Point(3, 213);
			this.lensCalibrateButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lensCalibrateButton.Name = "lensCalibrateButton";
			this.lensCalibrateButton.Size = new System.Drawing.Size(56, 34);
			this.lensCalibrateButton.TabIndex = 11;
			this.lensCalibrateButton.TabStop = false;
			this.lensCalibrateButton.Text = "Lens Adjust";
			this.lensCalibrateButton.TextSwitch = new string[] { "Lens Adjust" };
			this.lensCalibrateButton.Click += new System.EventHandler(this.lensCalibrateButton_Click);
			this.lensCalibrateButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.lensCalibrateButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// headmountButton
			// 
			this.headmountButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("headmountButton.BackgroundImage")));
			this.headmountButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.headmountButton.Location = new System.Drawing.Point(61, 213);
			this.headmountButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.headmountButton.Name = "headmountButton";
			this.headmountButton.Size = new System.Drawing.Size(153, 34);
			this.headmountButton.TabIndex = 10;
			this.headmountButton.TabStop = false;
			this.headmountButton.Text = "Headmount";
			this.headmountButton.TextSwitch = new string[] { "Headmount" };
			this.headmountButton.Click += new System.EventHandler(this.headmountButton_Click);
			this.headmountButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.headmountButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// sensitivitySlider
			// 
			this.sensitivitySlider.BackColor = System.Drawing.Color.Transparent;
			this.sensitivitySlider.BackgroundImage = global::tgui.Properties.Resources.defaultSliderBackground;
			this.sensitivitySlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.sensitivitySlider.Location = new System.Drawing.Point(61, 172);
			this.sensitivitySlider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sensitivitySlider.Name = "sensitivitySlider";
			this.sensitivitySlider.Size = new System.Drawing.Size(153, 34);
			this.sensitivitySlider.TabIndex = 9;
			this.sensitivitySlider.TabStop = false;
			this.sensitivitySlider.Text = "Sensitivity";
			this.sensitivitySlider.OnSliderChange += new System.EventHandler<int>(this.sensitivitySlider_OnSliderChange);
			this.sensitivitySlider.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.sensitivitySlider.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.sensitivitySlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sensitivitySlider_MouseUp);
			// 
			// frameRateLabel
			// 
			this.frameRateLabel.BackColor = System.Drawing.Color.Transparent;
			this.frameRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
			this.frameRateLabel.ForeColor = System.Drawing.Color.Black;
			this.frameRateLabel.Location = new System.Drawing.Point(3, 327);
			this.frameRateLabel.Name = "frameRateLabel";
			this.frameRateLabel.Size = new System.Drawing.Size(35, 23);
			this.frameRateLabel.TabIndex = 6;
			// 
			// sensorResetButton
			// 
			this.sensorResetButton.BackColor = System.Drawing.Color.Transparent;
			this.sensorResetButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sensorResetButton.BackgroundImage")));
			this.sensorResetButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.sensorResetButton.Location = new System.Drawing.Point(4, 131);
			this.sensorResetButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sensorResetButton.Name = "sensorResetButton";
			this.sensorResetButton.Size = new System.Drawing.Size(56, 34);
			this.sensorResetButton.TabIndex = 10;
			this.sensorResetButton.TabStop = false;
			this.sensorResetButton.Text = "Reset";
			this.sensorResetButton.TextSwitch = new string[] { "Reset" };
			this.sensorResetButton.Click += new System.EventHandler(this.sensorResetButton_Click);
			this.sensorResetButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.sensorResetButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// headtrackingModeButton
			// 
			this.headtrackingModeButton.BackColor = System.Drawing.Color.Transparent;
			this.headtrackingModeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("headtrackingModeButton.BackgroundImage")));
			this.headtrackingModeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.headtrackingModeButton.Location = new System.Drawing.Point(62, 131);
			this.headtrackingModeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.headtrackingModeButton.Name = "headtrackingModeButton";
			this.headtrackingModeButton.Size = new System.Drawing.Size(153, 34);
			this.headtrackingModeButton.TabIndex = 1;
			this.headtrackingModeButton.TabStop = false;
			this.headtrackingModeButton.Text = "Sensor Mode";
			this.headtrackingModeButton.TextSwitch = new string[] { "Sensor Mode" };
			this.headtrackingModeButton.Click += new System.EventHandler(this.headtrackingModeButton_Click);
			this.headtrackingModeButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.headtrackingModeButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// advancedModeButton
			// 
			this.advancedModeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("advancedModeButton.BackgroundImage")));
			this.advancedModeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.advancedModeButton.Location = new System.Drawing.Point(61, 294);
			this.advancedModeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.advancedModeButton.Name = "advancedModeButton";
			this.advancedModeButton.Size = new System.Drawing.Size(153, 34);
			this.advancedModeButton.TabIndex = 2;
			this.advancedModeButton.TabStop = false;
			this.advancedModeButton.Text = "Advanced Mode";
			this.advancedModeButton.TextSwitch = new string[] { "Advanced Mode" };
			this.advancedModeButton.Click += new System.EventHandler(this.advancedModeButton_Click);
			this.advancedModeButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.advancedModeButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// fake3dButton
			// 
			this.fake3dButton.BackColor = System.Drawing.Color.Transparent;
			this.fake3dButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fake3dButton.BackgroundImage")));
			this.fake3dButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.fake3dButton.Location = new System.Drawing.Point(61, 90);
			this.fake3dButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fake3dButton.Name = "fake3dButton";
			this.fake3dButton.Size = new System.Drawing.Size(153, 34);
			this.fake3dButton.TabIndex = 5;
			this.fake3dButton.TabStop = false;
			this.fake3dButton.Text = "Fake3D Mode";
			this.fake3dButton.TextSwitch = new string[] { "Fake3D Mode" };
			this.fake3dButton.Click += new System.EventHandler(this.fake3dButton_Click);
			this.fake3dButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.fake3dButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// qualityButton
			// 
			this.qualityButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("qualityButton.BackgroundImage")));
			this.qualityButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.qualityButton.Location = new System.Drawing.Point(4, 50);
			this.qualityButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.qualityButton.Name = "qualityButton";
			this.qualityButton.Size = new System.Drawing.Size(56, 34);
			this.qualityButton.TabIndex = 4;
			this.qualityButton.TabStop = false;
			this.qualityButton.Text = "Quality";
			this.qualityButton.TextSwitch = new string[] { "Quality" };
			this.qualityButton.Click += new System.EventHandler(this.qualityButton_Click);
			this.qualityButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.qualityButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// captureModeButton
			// 
			this.captureModeButton.BackColor = System.Drawing.Color.Transparent;
			this.captureModeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("captureModeButton.BackgroundImage")));
			this.captureModeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.captureModeButton.Location = new System.Drawing.Point(61, 9);
			this.captureModeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.captureModeButton.Name = "captureModeButton";
			this.captureModeButton.Size = new System.Drawing.Size(153, 34);
			this.captureModeButton.TabIndex = 0;
			this.captureModeButton.TabStop = false;
			this.captureModeButton.Text = "Capture Mode";
			this.captureModeButton.TextSwitch = new string[] { "Capture Mode" };
			this.captureModeButton.Click += new System.EventHandler(this.captureModeButton_Click);
			this.captureModeButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.captureModeButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// warningPictureBox
			// 
			this.warningPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.warningPictureBox.BackgroundImage = global::tgui.Properties.Resources.warning;
			this.warningPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.warningPictureBox.Location = new System.Drawing.Point(300, 23);
			this.warningPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.warningPictureBox.Name = "warningPictureBox";
			this.warningPictureBox.Size = new System.Drawing.Size(27, 25);
			this.warningPictureBox.TabIndex = 7;
			this.warningPictureBox.TabStop = false;
			this.warningPictureBox.Visible = false;
			this.warningPictureBox.Click += new System.EventHandler(this.warningPictureBox_Click);
			// 
			// trinusPictureBox
			// 
			this.trinusPictureBox.BackColor = System.Drawing.Color.White;
			this.trinusPictureBox.BackgroundImage = global::tgui.Properties.Resources.title;
			this.trinusPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.trinusPictureBox.Location = new System.Drawing.Point(13, 14);
			this.trinusPictureBox.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.trinusPictureBox.Name = "trinusPictureBox";
			this.trinusPictureBox.Size = new System.Drawing.Size(218, 34);
			this.trinusPictureBox.TabIndex = 10;
			this.trinusPictureBox.TabStop = false;
			this.trinusPictureBox.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.trinusPictureBox.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// usbDetectPanel
			// 
			this.usbDetectPanel.BackColor = System.Drawing.Color.Transparent;
			this.usbDetectPanel.BackgroundImage = global::tgui.Properties.Resources.usbInactive;
			this.usbDetectPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.usbDetectPanel.Location = new System.Drawing.Point(341, 9);
			this.usbDetectPanel.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.usbDetectPanel.Name = "usbDetectPanel";
			this.usbDetectPanel.Size = new System.Drawing.Size(42, 41);
			this.usbDetectPanel.TabIndex = 48;
			this.usbDetectPanel.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.usbDetectPanel.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// forcedIPLabel
			// 
			this.forcedIPLabel.AutoSize = true;
			this.forcedIPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.950921F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.forcedIPLabel.Location = new System.Drawing.Point(2, 4);
			this.forcedIPLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.forcedIPLabel.Name = "forcedIPLabel";
			this.forcedIPLabel.Size = new System.Drawing.Size(0, 13);
			this.forcedIPLabel.TabIndex = 51;
			// 
			// networkPanel
			// 
			this.networkPanel.Controls.Add(this.forceMildIPButton);
			this.networkPanel.Controls.Add(this.connectionToggle);
			this.networkPanel.Controls.Add(this.forcedIPLabel);
			this.networkPanel.Location = new System.Drawing.Point(13, 417);
			this.networkPanel.Margin = new System.Windows.Forms.Padding(2);
			this.networkPanel.Name = "networkPanel";
			this.networkPanel.Size = new System.Drawing.Size(218, 73);
			this.networkPanel.TabIndex = 52;
			// 
			// forceMildIPButton
			// 
			this.forceMildIPButton.BackColor = System.Drawing.Color.Transparent;
			this.forceMildIPButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("forceMildIPButton.BackgroundImage")));
			this.forceMildIPButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.forceMildIPButton.Location = new System.Drawing.Point(158, 30);
			this.forceMildIPButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.forceMildIPButton.Name = "forceMildIPButton";
			this.forceMildIPButton.Size = new System.Drawing.Size(56, 34);
			this.forceMildIPButton.TabIndex = 53;
			this.forceMildIPButton.TabStop = false;
			this.forceMildIPButton.Text = "Set IP";
			this.forceMildIPButton.TextSwitch = new string[] { "Set IP" };
			this.forceMildIPButton.Visible = false;
			this.forceMildIPButton.Click += new System.EventHandler(this.forceIPButton_Click);
			this.forceMildIPButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.forceMildIPButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// connectionToggle
			// 
			this.connectionToggle.BackColor = System.Drawing.Color.Transparent;
			this.connectionToggle.BackgroundImage = global::tgui.Properties.Resources.defaultToggleBackground;
			this.connectionToggle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.connectionToggle.Location = new System.Drawing.Point(2, 24);
			this.connectionToggle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.connectionToggle.Name = "connectionToggle";
			this.connectionToggle.Size = new System.Drawing.Size(150, 43);
			this.connectionToggle.TabIndex = 4;
			this.connectionToggle.TabStop = false;
			this.connectionToggle.Click += new System.EventHandler(this.connectionToggle_Click);
			this.connectionToggle.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.connectionToggle.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// quickToolTipButtons
			// 
			this.quickToolTipButtons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("quickToolTipButtons.BackgroundImage")));
			this.quickToolTipButtons.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.quickToolTipButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.quickToolTipButtons.Location = new System.Drawing.Point(231, 377);
			this.quickToolTipButtons.Margin = new System.Windows.Forms.Padding(1);
			this.quickToolTipButtons.Name = "quickToolTipButtons";
			this.quickToolTipButtons.Size = new System.Drawing.Size(333, 112);
			this.quickToolTipButtons.TabIndex = 49;
			// 
			// warningQuickToolTip
			// 
			this.warningQuickToolTip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("warningQuickToolTip.BackgroundImage")));
			this.warningQuickToolTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.warningQuickToolTip.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.warningQuickToolTip.Location = new System.Drawing.Point(102, 48);
			this.warningQuickToolTip.Margin = new System.Windows.Forms.Padding(1);
			this.warningQuickToolTip.Name = "warningQuickToolTip";
			this.warningQuickToolTip.Size = new System.Drawing.Size(217, 74);
			this.warningQuickToolTip.TabIndex = 0;
			// 
			// dynamicQualityButton
			// 
			this.dynamicQualityButton.BackColor = System.Drawing.Color.Transparent;
			this.dynamicQualityButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dynamicQualityButton.BackgroundImage")));
			this.dynamicQualityButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.dynamicQualityButton.Location = new System.Drawing.Point(31, 324);
			this.dynamicQualityButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dynamicQualityButton.Name = "dynamicQualityButton";
			this.dynamicQualityButton.Size = new System.Drawing.Size(56, 34);
			this.dynamicQualityButton.TabIndex = 16;
			this.dynamicQualityButton.TabStop = false;
			this.dynamicQualityButton.Text = "Auto   Quality";
			this.dynamicQualityButton.TextSwitch = new string[] { "Auto   Quality" };
			this.dynamicQualityButton.Visible = false;
			this.dynamicQualityButton.Click += new System.EventHandler(this.dynamicQualityButton_Click);
			this.dynamicQualityButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			// 
			// deadZoneButton
			// 
			this.deadZoneButton.BackColor = System.Drawing.Color.Transparent;
			this.deadZoneButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deadZoneButton.BackgroundImage")));
			this.deadZoneButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.deadZoneButton.Location = new System.Drawing.Point(31, 284);
			this.deadZoneButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.deadZoneButton.Name = "deadZoneButton";
			this.deadZoneButton.Size = new System.Drawing.Size(56, 34);
			this.deadZoneButton.TabIndex = 15;
			this.deadZoneButton.TabStop = false;
			this.deadZoneButton.Text = "Dead Zone";
			this.deadZoneButton.TextSwitch = new string[] { "Dead Zone" };
			this.deadZoneButton.Visible = false;
			this.deadZoneButton.Click += new System.EventHandler(this.deadZoneButton_Click);
			this.deadZoneButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.deadZoneButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// helpButton
			// 
			this.helpButton.BackColor = System.Drawing.Color.Transparent;
			this.helpButton.BackgroundImage = global::tgui.Properties.Resources.helpButton;
			this.helpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.helpButton.Location = new System.Drawing.Point(456, 6);
			this.helpButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(50, 50);
			this.helpButton.TabIndex = 9;
			this.helpButton.TabStop = false;
			this.helpButton.TextSwitch = null;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			this.helpButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.helpButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.Transparent;
			this.closeButton.BackgroundImage = global::tgui.Properties.Resources.closeButton;
			this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.closeButton.Location = new System.Drawing.Point(520, 6);
			this.closeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(50, 50);
			this.closeButton.TabIndex = 5;
			this.closeButton.TabStop = false;
			this.closeButton.TextSwitch = null;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			this.closeButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.closeButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// settingsButton
			// 
			this.settingsButton.BackColor = System.Drawing.Color.Transparent;
			this.settingsButton.BackgroundImage = global::tgui.Properties.Resources.settings;
			this.settingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.settingsButton.Location = new System.Drawing.Point(392, 6);
			this.settingsButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.settingsButton.Name = "settingsButton";
			this.settingsButton.Size = new System.Drawing.Size(50, 50);
			this.settingsButton.TabIndex = 2;
			this.settingsButton.TabStop = false;
			this.settingsButton.TextSwitch = null;
			this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
			this.settingsButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.settingsButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// bigSwitchButton
			// 
			this.bigSwitchButton.BackColor = System.Drawing.Color.Transparent;
			this.bigSwitchButton.BackgroundImage = global::tgui.Properties.Resources.startButton;
			this.bigSwitchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bigSwitchButton.Location = new System.Drawing.Point(98, 159);
			this.bigSwitchButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.bigSwitchButton.Name = "bigSwitchButton";
			this.bigSwitchButton.Size = new System.Drawing.Size(150, 150);
			this.bigSwitchButton.TabIndex = 1;
			this.bigSwitchButton.TabStop = false;
			this.bigSwitchButton.TextSwitch = null;
			this.bigSwitchButton.Click += new System.EventHandler(this.bigSwitchButton_Click);
			this.bigSwitchButton.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.bigSwitchButton.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			// 
			// SimpleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::tgui.Properties.Resources.simpleBackground;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(577, 497);
			this.ControlBox = false;
			this.Controls.Add(this.quickToolTipButtons);
			this.Controls.Add(this.warningQuickToolTip);
			this.Controls.Add(this.dynamicQualityButton);
			this.Controls.Add(this.networkPanel);
			this.Controls.Add(this.deadZoneButton);
			this.Controls.Add(this.usbDetectPanel);
			this.Controls.Add(this.trinusPictureBox);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.warningPictureBox);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.settingsButton);
			this.Controls.Add(this.bigSwitchButton);
			this.Controls.Add(this.settingsPanel);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "SimpleForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trinus VR";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleForm_FormClosing);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SimpleForm_MouseDown);
			this.settingsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.precisionButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compressionSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fakeRollButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.forceIPButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ipdSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.motionBoostButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deviceSizeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lensCalibrateButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headmountButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sensitivitySlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sensorResetButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headtrackingModeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.advancedModeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fake3dButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.captureModeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trinusPictureBox)).EndInit();
			this.networkPanel.ResumeLayout(false);
			this.networkPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.forceMildIPButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.connectionToggle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dynamicQualityButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deadZoneButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.settingsButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bigSwitchButton)).EndInit();
			this.ResumeLayout(false);
		}

		private tgui.forms.SimpleImageButton bigSwitchButton;
		private tgui.forms.SimpleImageButton settingsButton;
		private System.Windows.Forms.Panel settingsPanel;
		internal tgui.forms.SimpleImageButton headtrackingModeButton;
		private tgui.forms.SimpleImageButton advancedModeButton;
		private tgui.forms.SimpleImageButton qualityButton;
		private tgui.forms.SimpleImageButton captureModeButton;
		private tgui.forms.SimpleImageToggle connectionToggle;
		private tgui.forms.SimpleImageButton closeButton;
		private System.Windows.Forms.Label frameRateLabel;
		private System.Windows.Forms.PictureBox warningPictureBox;
		private tgui.forms.SimpleImageButton fake3dButton;
		private tgui.forms.SimpleImageSlider sensitivitySlider;
		private tgui.forms.SimpleImageButton headmountButton;
		private tgui.forms.SimpleImageButton helpButton;
		private tgui.forms.SimpleImageButton lensCalibrateButton;
		private tgui.forms.SimpleImageButton sensorResetButton;
		private System.Windows.Forms.Label versionLabel;
		private tgui.forms.SimpleImageButton deviceSizeButton;
		private tgui.forms.SimpleImageButton motionBoostButton;
		private System.Windows.Forms.Panel usbDetectPanel;
		private tgui.forms.SimpleImageButton deadZoneButton;
		private tgui.forms.SimpleImageButton dynamicQualityButton;
		private tgui.forms.QuickToolTip warningQuickToolTip;
		private tgui.forms.QuickToolTip quickToolTipButtons;
		private tgui.forms.SimpleImageSlider ipdSlider;
		private tgui.forms.SimpleImageButton fakeRollButton;
		private tgui.forms.SimpleImageButton forceIPButton;
		private System.Windows.Forms.Label forcedIPLabel;
		private System.Windows.Forms.Panel networkPanel;
		private tgui.forms.SimpleImageSlider compressionSlider;
		private tgui.forms.SimpleImageButton forceMildIPButton;
		private tgui.forms.SimpleImageButton precisionButton;
		internal System.Windows.Forms.PictureBox trinusPictureBox;
	}
}
