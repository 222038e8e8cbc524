/*
 * Builds and drives the main settings window for a streaming VR server. The window is set up in
 * two steps. The constructor wires up controls, lists, default selections, dialogs and
 * localisation. A caller then runs initForm with a UIManager and an optional config path, which
 * loads key bindings, headmount entries, the saved config and command-line overrides. Afterwards
 * showForm opens either this form or the simpler form, and initFormPositionTracker fills the
 * position-tracker combo boxes once the tracker list is known. The lists disableWhileRunning and
 * enableOnCondition record which controls are locked during a run or enabled by other settings.
 * hidePositionTracking and initFormPositionTracker remove and restore the same tab page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SharpDX.Direct3D11;
using SharpDX.DXGI;

using Newtonsoft.Json.Linq;
using tglib;
using tgui.actions;
using tgui.data;
using tgui.utils;
using Encoding = System.Text.Encoding;
using tgui.Properties;
using tgui.lang;

namespace tgui.forms
{
    public partial class MainForm : Form
    {
        private const bool DISABLED_GENERAL_SENSITIVITY_SLIDER = true;
        /// <summary>
        /// Headmount name constant, exposed publicly so other classes can refer to the custom
        /// headmount entry by name.
        /// </summary>
        public const string CUSTOM_HEADMOUNT_NAME = "Custom_Any";

        /// <summary>
        /// Simple or Advanced view
        /// </summary>
        private bool usingSimpleMode;

        /// <summary>
        /// Supplied by initForm, so it stays null between construction and that call.
        /// </summary>
        private UIManager uiManager;
        /// <summary>
        /// Holds the current parameter set; initForm writes the starting absIpd into
        /// settings.currentParams before any config is loaded.
        /// </summary>
        private UISettings settings = new UISettings();
        /// <summary>
        /// This initial instance is replaced in the constructor before the IPSelector is built, so
        /// the IPSelector and showForm work with the same SimpleForm.
        /// </summary>
        private SimpleForm simpleForm = new SimpleForm();
        /// <summary>
        /// Format string with two slots; the constructor overwrites it with the localised
        /// "uiSpeedRate" message.
        /// </summary>
        private string speedUiText = "F / S {0} {1}";

        /// <summary>
        /// Controls gathered in the constructor, covering ports, hotspot, capture, sensor type,
        /// action buttons and position plugin selectors, which the form locks while streaming is
        /// running.
        /// </summary>
        private LinkedList<Control> disableWhileRunning = new LinkedList<Control>();
        private LinkedList<Control> hoveringHelp = new LinkedList<Control>();
        /// <summary>
        /// Pairs of control and enabling delegate; every entry added in the constructor points at
        /// EnableConditionally, which decides per control whether a requested enable is allowed.
        /// </summary>
        private LinkedList<ControlCondition> enableOnCondition = new LinkedList<ControlCondition>();

        private DebugForm debugConsole = new DebugForm();
        private OpenFileDialog openFileDialog = new OpenFileDialog();
        private SaveFileDialog saveFileDialog = new SaveFileDialog();
        private NotifyIcon notifyIcon = new NotifyIcon();

        /// <summary>
        /// Headmount list from Customize.getHeadmounts; each entry is expected to carry a "name"
        /// value, which initForm copies into headmountComboBox. It is null when no list is
        /// provided.
        /// </summary>
        private JToken headmounts;
        private ParamsChange paramsChangeCallback;
        private GrabAction grabActionCallback;
        private LensCalibration lensCalibration;

        /// <summary>
        /// Index to reselect in positionPluginNameComboBox when the tracker list arrives; 0 is the
        /// "---" placeholder.
        /// </summary>
        private int loadedPositionPluginIndex = 0;
        private bool delayCount = true;
        private Thread delayedSensorParamsUpdateThread = null;

        /// <summary>
        /// Maps each tracker product name to its device names; its keys fill
        /// positionPluginNameComboBox.
        /// </summary>
        private Dictionary<string, string[]> trackersWithDevices;
        internal IPSelector ipSelector;
        private NetworkCheck netCheck;

        Dictionary<string, string> argParams;

        /// <summary>
        /// Set to the newest MainForm at the start of the constructor.
        /// </summary>
        private static MainForm instance;

        bool tutorialTest = false;
        bool adjustCustomLens = false;
        private bool exitSignaled;

        private System.ComponentModel.IContainer components;
        private GroupBox helpGroupLabel;
        private Label helpLabel;
        private GroupBox notificationsGroupLabel;
        private PictureBox consoleImage;
        private Label notificationHighLabel;
        private Label notificationLowLabel;
        private MenuStrip menuStrip;
        private ToolStripMenuItem profilesToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private Label statsLabel;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem forumsToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private TabPage positionTrackerGroupPage;
        private Label positionSensitivityLabel;
        private Label positionPluginNameLabel;
        private PictureBox positionPictureBox;
        private CheckBox previewCheckBox;
        private ComboBox positionPluginDeviceComboBox;
        private Label positionPluginDeviceLabel;
        private TrackBar positionScaleXTrackBar;
        private TrackBar positionScaleYTrackBar;
        private Label positionScaleXLabel;
        private ComboBox positionPluginNameComboBox;
        private Label positionScaleYLabel;
        private TrackBar positionScaleZTrackBar;
        private Label positionScaleZLabel;
        private TabPage sensorsGroupPage;
        private Label sensorTrackingLabel;
        private Button ignoreActionButton;
        private Label ignoreActionLabel;
        private Button sensorResetActionButton;
        private Label sensorResetActionLabel;
        private Label turnLabel;
        private Button leftActionButton;
        private Button rightActionButton;
        private Label leftActionLabel;
        private Label rightActionLabel;
        private Label scaleLabel;
        private TrackBar scaleYawTrackBar;
        private Label orderLabel;
        private TrackBar scalePitchTrackBar;
        private ComboBox orderYawComboBox;
        private Label scaleYawLabel;
        private ComboBox orderRollComboBox;
        private Label scalePitchLabel;
        private ComboBox orderPitchComboBox;
        private TrackBar scaleRollTrackBar;
        private Label inverLabel;
        private Label scaleRollLabel;
        private CheckBox invertRollCheckBox;
        private CheckBox trackIRFixCheckBox;
        private CheckBox invertPitchCheckBox;
        private CheckBox invertYawCheckBox;
        private TabPage videoGroupPage;
        private Label borderFixBottomLabel;
        private Label borderFixTopLabel;
        private Label borderFixRightLabel;
        private Label borderFixLeftLabel;
        private CheckBox zoomCenterPivotCheckBox;
        private TrackBar borderFixBottomTrackBar;
        private TrackBar borderFixTopTrackBar;
        private TrackBar borderFixRightTrackBar;
        private TrackBar borderFixLeftTrackBar;
        private Label zoomNumLabel;
        private TrackBar zoomTrackBar;
        private Label zoomLabel;
        private ComboBox fake3DComboBox;
        private CheckBox captureCursorCheckBox;
        private Label fake3DLabel;
        private Label maxFrameRateLabel;
        private CheckBox motionBoostCheckBox;
        private TextBox maxFrameRateTextBox;
        private Label borderFixLabel;
        private TextBox forcedIPTextBox;
        private TextBox sensorPortTextBox;
        private TextBox videoPortTextBox;
        private TextBox hotspotSsidTextBox;
        private TextBox hotspotPwdTextBox;
        private Label videoPortLabel;
        private CheckBox forcedIPCheckBox;
        private Label sensorPortLabel;
        private Label hotspotSsidLabel;
        private Label hotspotPwdLabel;
        internal TabControl tabs;
        internal CheckBox wifiHotspotCheckBox;
        internal TabPage networkGroupPage;
        private Panel usbDetectPanel;
        private TrackBar deadZoneTrackBar;
        private Label deadZoneLabel;
        private Button shareLensButton;
        private Button adjustLensButton;
        private CheckBox fakeRollCheckBox;
        private CheckBox dpiFixCheckBox;
        private Button hudFixButton;
        private ComboBox hudFixComboBox;
        private Label hudFixLabel;
        private CheckBox precisionMouseCheckBox;
        private Button shareHudButton;
        private ToolStripMenuItem howToToolStripMenuItem;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        internal Button bigSwitchButton;
        private CheckBox queueFramesCheckBox;
        private CheckBox bruteCheckCheckBox;
        private TabPage mainGroupPage;
        private CheckBox dynamicCompressionQualityCheckBox;
        private TrackBar compressionTrackBar;
        private Label imageQualityLabel;
        private CheckBox dynamicSizeQualityCheckBox;
        private Button basicModeButton;
        private Button wizardButton;
        internal ComboBox headmountComboBox;
        private Label headmountLabel;
        private TrackBar simpleRotationSensitivityTrackBar;
        private Label simpleRotationSensitivityLabel;
        private ComboBox captureModeComboBox;
        private Label captureModeLabel;
        private Label sensorTypeLabel;
        private ComboBox sizeComboBox;
        private Label qualityLabel;
        private LinkLabel instructionsLinkLabel;
        private Label predictiveLabel;
        private TrackBar predictiveTrackBar;
        internal CheckBox nvidiaOptimizedCheckBox;
        internal ComboBox sensorTypeComboBox;
        private TrackBar simplePositionSensitivityTrackBar;
        private Label simplePositionSensitivityLabel;
        internal CheckBox fastScalingCheckBox;
        private Panel camBallSettingsPanel;
        private Button highColorButton;
        private Button lowColorButton;
        private ColorDialog lowColorDialog;
        private ColorDialog highColorDialog;
        private Label colorThresholdLabel;
        private Label ipdLabel;
        private TrackBar ipdTrackBar;
        private Label rightTriggerLabel;
        private Label centerTriggerLabel;
        private Label leftTriggerLabel;
        internal ComboBox rightTriggerComboBox;
        internal ComboBox centerTriggerComboBox;
        internal ComboBox leftTriggerComboBox;
        private Label triggersLabel;
        internal CheckBox useMoonlightCheckBox;
        private TrackBar brightnessTrackBar;
        private Label brightnessLabel;
        private TrackBar contrastTrackBar;
        private Label contrastLabel;
        private CheckBox nsdCheckCheckBox;
        private TabPage steamVRGroupPage;
        private Label steamVRDriverInstallLabel;
        private Button steamVRDriverInstallButton;
        private Label headZOffsetValueLabel;
        private Label headZOffsetLabel;
        private TrackBar headZOffsetTrackBar;
        internal CheckBox steamVRSourceCheckBox;
        private Label headYOffsetValueLabel;
        private Label headYOffsetLabel;
        private TrackBar headYOffsetTrackBar;
        private Label extSteamVRLabel;
        private ComboBox extSteamVRComboBox;
        private Label debugLabel;
        private Button noloResetButton;
        private CheckBox driftCompensationCheckBox;
        private Label pitchOffsetValueLabel;
        private Label pitchOffsetLabel;
        private TrackBar pitchOffsetTrackBar;
        private Label yawOffsetValueLabel;
        private Label yawOffsetLabel;
        private TrackBar yawOffsetTrackBar;
        private Button screenshotButton;
        private CheckBox steamVRSyncCheckBox;
        private Label steamVRIPDValueLabel;
        private Label steamVRIPDLabel;
        private TrackBar steamVRIPDtrackBar;
        private CheckBox steamVRHookCaptureCheckBox;
        private TabPage purchaseTab;
        private Label purchaseDescriptionLabel;
        private LinkLabel purchaseLinkLabel;
        private Label licenseLabel;
        private Button activateLicenseButton;
        private TextBox licenseTextBox;

        /// <summary>
        /// Runs InitializeComponent before any control field is used, makes sure the per-user
        /// config folder exists, and records controls in the run-lock and conditional-enable lists.
        /// It then sets default selections, attaches help handlers and translates all text.
        /// initForm must still be called before the form is shown.
        /// </summary>
        public MainForm(Dictionary<string, string> argParams)
        {
            // Assigned before anything else, so the static reference is already in place while the
            // rest of the constructor runs.
            instance = this;
            this.argParams = argParams;

            netCheck = new NetworkCheck(this);

            InitializeComponent();

            // The config folder sits inside the user's Personal (documents) folder.
            string ConfigFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR");
            // Failing to create the folder is reported as a high-level message and does not stop
            // construction.
            try {
                if (!Directory.Exists(ConfigFolder))
                {
                    message(UIConsts.MSG_LEVEL.INFO_LOW, ConfigFolder + " doesn't exist, creating", true);
                    Directory.CreateDirectory(ConfigFolder);
                }
            }
            catch (Exception e)
            {
                message(UIConsts.MSG_LEVEL.INFO_HIGH, "Unable to create TrinusVR folder at " + ConfigFolder + " " + e, true);
            }

            simpleForm = new SimpleForm();
            // The selector receives both this form and the SimpleForm instance just created, so IP
            // updates can reach either view.
            ipSelector = new IPSelector(this, simpleForm);

            speedUiText = Localisation.getInstance().getMsg("uiSpeedRate");

            disableWhileRunning.AddLast(videoPortTextBox);
            disableWhileRunning.AddLast(sensorPortTextBox);
            disableWhileRunning.AddLast(forcedIPCheckBox);
            disableWhileRunning.AddLast(wifiHotspotCheckBox);
            disableWhileRunning.AddLast(hotspotSsidTextBox);
            disableWhileRunning.AddLast(hotspotPwdTextBox);
            disableWhileRunning.AddLast(captureCursorCheckBox);
            disableWhileRunning.AddLast(fake3DComboBox);
            disableWhileRunning.AddLast(captureModeComboBox);
            disableWhileRunning.AddLast(maxFrameRateTextBox);
            disableWhileRunning.AddLast(sensorTypeComboBox);
            disableWhileRunning.AddLast(trackIRFixCheckBox);
            disableWhileRunning.AddLast(leftActionButton);
            disableWhileRunning.AddLast(rightActionButton);
            disableWhileRunning.AddLast(ignoreActionButton);
            disableWhileRunning.AddLast(sensorResetActionButton);
            disableWhileRunning.AddLast(motionBoostCheckBox);
            disableWhileRunning.AddLast(previewCheckBox);
            disableWhileRunning.AddLast(positionPluginNameComboBox);
            disableWhileRunning.AddLast(positionPluginDeviceComboBox);
            disableWhileRunning.AddLast(fakeRollCheckBox);

            // Must follow InitializeComponent, because it walks the control tree that call builds.
            setControlsHelp(this);

            enableOnCondition.AddLast(new ControlCondition(){control = hotspotSsidTextBox, conditionDelegate = EnableConditionally});
            enableOnCondition.AddLast(new ControlCondition(){control = hotspotPwdTextBox, conditionDelegate = EnableConditionally});
            enableOnCondition.AddLast(new ControlCondition(){control = trackIRFixCheckBox, conditionDelegate = EnableConditionally});
            enableOnCondition.AddLast(new ControlCondition(){control = forcedIPTextBox, conditionDelegate = EnableConditionally});

            // Defaults give yaw, pitch and roll the distinct order slots 0, 1 and 2. A config
            // loaded later in initForm can change them.
            orderYawComboBox.SelectedIndex = 0;
            orderPitchComboBox.SelectedIndex = 1;
            orderRollComboBox.SelectedIndex = 2;
            sensorTypeComboBox.SelectedIndex = 0;
            sizeComboBox.SelectedIndex = 2;
            captureModeComboBox.SelectedIndex = 0;
            fake3DComboBox.SelectedIndex = 0;
            wifiHotspotCheckBox.Checked = false;
            motionBoostCheckBox.Checked = true;
            dynamicSizeQualityCheckBox.Checked = false;

            // Load save dialog
            saveFileDialog.DefaultExt = "cfg";
            saveFileDialog.Filter = "Config files (*.cfg)|*.cfg|All files (*.*)|*.*";

            // Load save dialog
            openFileDialog.DefaultExt = "cfg";
            openFileDialog.Filter = "Config files (*.cfg)|*.cfg|All files (*.*)|*.*";

            // Save stays disabled until updateLastFilePath records a usable config path; only Save
            // As is available before that.
            saveToolStripMenuItem.Enabled = false;
            positionPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;

            this.MouseWheel += new MouseEventHandler(this.mouseHandler);

            copyHudFiles();
            refreshHudFixes();
            populateComboBoxes();

            Customize.customize(this);

            // translateMenus also retitles every tab page, and translateLabels then handles
            // labels, check boxes and buttons.
            translateMenus(menuStrip.Items);
            translateLabels(this);

            // The simple rotation slider is always hidden here. The simple position slider stays
            // as the designer set it until hidePositionTracking hides it or
            // initFormPositionTracker shows it.
            simpleRotationSensitivityTrackBar.Visible = false;
            simpleRotationSensitivityLabel.Visible = false;
            debugLabel.Visible = false;

            this.Text = "Trinus VR Server 2.1.5";

            Utils.miniLog("v2.1.5");

            checkLicensed();
        }

        /// <summary>
        /// Fills all three trigger combo boxes with the same action list. Left and center default
        /// to RESET and right defaults to ZOOM, until a loaded config changes them.
        /// </summary>
        private void populateComboBoxes()
        {
            ComboBoxData.TriggerAction.populateComboBox(leftTriggerComboBox);
            ComboBoxData.TriggerAction.populateComboBox(centerTriggerComboBox);
            ComboBoxData.TriggerAction.populateComboBox(rightTriggerComboBox);

            ComboBoxData.TriggerAction.setSelection(leftTriggerComboBox, ComboBoxData.TriggerAction.Action.RESET.ToString());
            ComboBoxData.TriggerAction.setSelection(centerTriggerComboBox, ComboBoxData.TriggerAction.Action.RESET.ToString());
            ComboBoxData.TriggerAction.setSelection(rightTriggerComboBox, ComboBoxData.TriggerAction.Action.ZOOM.ToString());
        }

        /// <summary>
        /// Removes the position tab page and hides the simple-mode position slider.
        /// initFormPositionTracker re-adds both if it is called later.
        /// </summary>
        internal void hidePositionTracking()
        {
            tabs.TabPages.Remove(positionTrackerGroupPage);

            simplePositionSensitivityTrackBar.Visible = false;
            simplePositionSensitivityLabel.Visible = false;
        }

        private void mouseHandler(Object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Recursively attaches mouseEnter and mouseLeave to every descendant control, at any
        /// depth, but not to the form itself. Calling it twice on the same tree would attach the
        /// handlers twice.
        /// </summary>
        private void setControlsHelp(Control control)
        {
            foreach (Control childControl in control.Controls.Cast<Control>())
            {
                childControl.MouseEnter += mouseEnter;
                childControl.MouseLeave += mouseLeave;
                if (childControl.Controls.Count > 0)
                {
                    setControlsHelp(childControl);
                }
            }
        }

        /// <summary>
        /// Applies a requested enabled state to one control, but only when the settings it depends
        /// on allow it. Otherwise it forces the control off. Example: with wifiHotspotCheckBox
        /// checked, a request to enable hotspotSsidTextBox still leaves it disabled. Controls not
        /// matched by any branch are left unchanged.
        /// </summary>
        private void EnableConditionally(Control control, bool enable)
        {
            if (control == hotspotSsidTextBox)
            {
                if (wifiHotspotCheckBox.Checked)
                {
                    hotspotSsidTextBox.Enabled = false;
                    return;
                }

                hotspotSsidTextBox.Enabled = enable;
            }
            else if (control == hotspotPwdTextBox)
            {
                if (wifiHotspotCheckBox.Checked)
                {
                    hotspotPwdTextBox.Enabled = false;
                    return;
                }

                hotspotPwdTextBox.Enabled = enable;
            }
            else if (control == trackIRFixCheckBox)
            {
                // The combo index is mapped to a sensor mode first, so the check uses the mode
                // number rather than the list position.
                var sensorMode = UISettings.SensorMode.getSensorMode(sensorTypeComboBox.SelectedIndex);

                // Only mode 3 lets the request through. For example, with enable true and mode 0,
                // the checkbox still ends up disabled.
                if (sensorMode.mode == 3/*NaturalPoint*/)
                {
                    trackIRFixCheckBox.Enabled = enable;
                }
                else
                {
                    trackIRFixCheckBox.Enabled = false;
                }
            }
            else if (control == precisionMouseCheckBox)
            {
                var sensorMode = UISettings.SensorMode.getSensorMode(sensorTypeComboBox.SelectedIndex);
                if (sensorMode.mode == 0/*Mouse*/ || sensorMode.mode == 0/*Touch*/ || sensorMode.mode == 1/*Razer Hydra*/ || sensorMode.mode == 2/*Space Mouse*/)
                {
                    precisionMouseCheckBox.Enabled = enable;
                }
                else
                {
                    precisionMouseCheckBox.Enabled = false;
                }
            }
            else if (control == forcedIPTextBox)
            {
                // The reverse of the hotspot cases: the forced IP text box can be enabled only
                // while forcedIPCheckBox is checked.
                if (forcedIPCheckBox.Checked)
                {
                    forcedIPTextBox.Enabled = enable;
                    return;
                }

                forcedIPTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Blank or whitespace-only paths are ignored. Otherwise the path becomes the stored
        /// configFile setting, which initForm uses when no path is given, and the Save menu item is
        /// enabled.
        /// </summary>
        private void updateLastFilePath(string path)
        {
            if (!string.IsNullOrWhiteSpace(path))
            {
                Settings.Default.configFile = path;
                saveToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// The order matters. Key bindings and combo contents are prepared first, then the saved
        /// config is loaded, then command-line values override it. Lens defaults for the resulting
        /// headmount are applied next, and the update check runs last.
        /// </summary>
        internal void initForm(string configPath, UIManager uiManager)
        {
            this.uiManager = uiManager;

            // Fallback bindings keyed by button name, one keyboard action per button. They are
            // passed with each button and its ActionProcessor action to deseraliseAction.
            Dictionary<string, string> buttonMapping = new Dictionary<string, string>();
            buttonMapping.Add(leftActionButton.Name, "{\"actionName\":\"D1\",\"deviceId\":\"keyboard\"}");
            buttonMapping.Add(rightActionButton.Name, "{\"actionName\":\"D2\",\"deviceId\":\"keyboard\"}");
            buttonMapping.Add(ignoreActionButton.Name, "{\"actionName\":\"D3\",\"deviceId\":\"keyboard\"}");
            buttonMapping.Add(sensorResetActionButton.Name, "{\"actionName\":\"D4\",\"deviceId\":\"keyboard\"}");
            deseraliseAction(UIManager.getActionProcessor(), buttonMapping, leftActionButton, ActionProcessor.ACTION.LEFT);
            deseraliseAction(UIManager.getActionProcessor(), buttonMapping, rightActionButton, ActionProcessor.ACTION.RIGHT);
            deseraliseAction(UIManager.getActionProcessor(), buttonMapping, ignoreActionButton, ActionProcessor.ACTION.IGNORE);
            deseraliseAction(UIManager.getActionProcessor(), buttonMapping, sensorResetActionButton, ActionProcessor.ACTION.SENSOR_RESET);

            // The "---" placeholder sits at index 0 and means no position plugin;
            // initFormPositionTracker rebuilds the list around the same placeholder.
            positionPluginNameComboBox.Items.Add("---");
            positionPluginNameComboBox.SelectedIndex = 0;

            headmounts = Customize.getHeadmounts();
            // Without a headmount list the combo gets one "Default" entry, so SelectedIndex 0 is
            // valid in both branches.
            if (headmounts != null)
            {
                string[] names = Utils.getJTokenValues(headmounts, "name");
                foreach (string n in names)
                {
                    headmountComboBox.Items.Add(n);
                }
                headmountComboBox.SelectedIndex = 0;
            }
            else
            {
                headmountComboBox.Items.Add("Default");
                headmountComboBox.SelectedIndex = 0;
            }


            // Starting IPD value, assigned before the saved config and command-line values are
            // applied.
            settings.currentParams.absIpd = 500;

            // Only a null path falls back to the stored configFile setting. An empty string passed
            // in does not fall back and simply skips loading.
            if(configPath == null)
            {
                configPath = Settings.Default.configFile;
            }

            // A missing file is skipped silently, leaving the constructor defaults in place.
            if (!string.IsNullOrWhiteSpace(configPath) && File.Exists(configPath))
            {
                loadSettings(configPath);
            }

            // Runs after loadSettings, so values given on the command line take precedence over
            // the loaded file.
            settingsFromArgs();

            // Uses whichever headmount is selected after loading.
            if (headmountComboBox.SelectedIndex >= 0)
            {
                string selectedHeadmount = (string)headmountComboBox.Items[headmountComboBox.SelectedIndex];
                setLensDefaults(selectedHeadmount, false);
            }

            // Only the presence of the "noCheckUpdate" key matters; its value is never read.
            if (!argParams.ContainsKey("noCheckUpdate"))
            {
                checkUpdates(false);
            }
        }

        /// <summary>
        /// Applies the command-line overrides. mainPort is copied into the video port text box as
        /// given, with no check. altCheck checks bruteCheckCheckBox only for the exact,
        /// case-sensitive string "true"; any other value, such as "True" or "1", unchecks it.
        /// </summary>
        private void settingsFromArgs()
        {
            if(argParams.ContainsKey("mainPort"))
            {
                videoPortTextBox.Text = argParams["mainPort"];
            }
            if (argParams.ContainsKey("altCheck"))
            {
                bruteCheckCheckBox.Checked = "true".Equals(argParams["altCheck"]);
            }
        }

        /// <summary>
        /// Sets each menu item's text from a localised label looked up by the item's Name,
        /// recursing into drop-down items. The loop over the tab pages sits inside this method, so
        /// it also runs once for every nested menu level.
        /// </summary>
        public void translateMenus(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items)
            {
                item.Text = Localisation.getInstance().getLabel(item.Name);
                if (item.HasDropDownItems)
                {
                    translateMenus(item.DropDownItems);
                }
            }

            foreach (TabPage page in tabs.TabPages)
            {
                page.Text = Localisation.getInstance().getLabel(page.Name);
            }
        }

        /// <summary>
        /// Labels, check boxes and buttons take their text from the localised label for their Name
        /// and are not searched further. Any other control, such as a panel or tab page, is only
        /// recursed into, so its own text is left alone.
        /// </summary>
        public void translateLabels(Control control)
        {
            if (control is Label)
            {
                Label label = (Label)(control);
                label.Text = Localisation.getInstance().getLabel(label.Name);
            }
            else
                if (control is CheckBox)
                {
                    CheckBox label = (CheckBox)(control);
                    label.Text = Localisation.getInstance().getLabel(label.Name);
                }
                else
                    if (control is Button)
                    {
                        Button label = (Button)(control);
                        label.Text = Localisation.getInstance().getLabel(label.Name);
                    }
                    else
                    {
                        foreach (Control child in control.Controls)
                        {
                            translateLabels(child);
                        }
                    }
        }

        /// <summary>
        /// All control access happens inside the delegate passed to UIThread. Either the simple
        /// form or this form is shown, never both. Afterwards a "What's new" box appears when the
        /// localised updateDetails text differs from the one seen before.
        /// </summary>
        internal void showForm(bool forceSimple = false)
        {
            this.UIThread(() =>
            {
                // forceSimple opens the simple form even when advanced mode is selected. Before it
                // is shown, the simple form receives the forced IP and whether the headmount combo
                // is enabled.
                if (usingSimpleMode || forceSimple)
                {
                    simpleForm.init(this);
                    if (forcedIPCheckBox.Checked)
                    {
                        simpleForm.setShownIP(forcedIPTextBox.Text, true);
                    }
                    simpleForm.headMountComboEnabled(headmountComboBox.Enabled);
                    simpleForm.Show();
                }
                else
                {
                    this.Show();
                }

                string updateDetails = Localisation.getInstance().getMsg("updateDetails");
                // Nothing happens when the stored updateDetailsFlag is null: no box is shown and
                // no flag is stored.
                if (updateDetails != null && tgui.Properties.Settings.Default.updateDetailsFlag != null)
                {
                    // The stored flag is the string form of the message's hash code. Example: if
                    // the message text changes, its hash string no longer matches, the box is
                    // shown once, and the new hash is stored.
                    if (!tgui.Properties.Settings.Default.updateDetailsFlag.Equals(updateDetails.GetHashCode().ToString()))
                    {
                        MessageBox.Show(updateDetails, "What's new");
                        tgui.Properties.Settings.Default.updateDetailsFlag = updateDetails.GetHashCode().ToString();
                    }
                }

            });

            

        }

        /// <summary>
        /// Stores the tracker map, then rebuilds both plugin combo boxes on the UI thread around
        /// the "---" placeholder. It reselects the plugin index remembered from loading and makes
        /// sure the position tab and simple slider are visible again. A null map leaves only the
        /// placeholder.
        /// </summary>
        internal void initFormPositionTracker(Dictionary<string, string[]> trackersWithDevices)
        {
            this.trackersWithDevices = trackersWithDevices;

            this.UIThread(() =>
            {
                positionPluginNameComboBox.Items.Clear();
                positionPluginNameComboBox.Items.Add("---");
                positionPluginNameComboBox.SelectedIndex = 0;
                positionPluginDeviceComboBox.Items.Clear();

                if (trackersWithDevices != null)
                {
                    foreach (string productName in trackersWithDevices.Keys)
                    {
                        positionPluginNameComboBox.Items.Add(productName);
                    }
                }

                // The stored index is applied only if it exists. Example:
                // loadedPositionPluginIndex 2 with two trackers gives three items, so index 2 (the
                // second tracker) is selected. With one tracker there are only two items, so "---"
                // stays selected.
                if (positionPluginNameComboBox.Items.Count > loadedPositionPluginIndex)
                {
                    positionPluginNameComboBox.SelectedIndex = loadedPositionPluginIndex;
                }

                // Checking first keeps the page from being added twice when this runs again, for
                // example after hidePositionTracking removed it.
                if (!tabs.TabPages.Contains(positionTrackerGroupPage))
                {
                    tabs.TabPages.Add(positionTrackerGroupPage);
                    simplePositionSensitivityLabel.Visible = true;
                    simplePositionSensitivityTrackBar.Visible = true;
                }
            });
        }
    }
}
