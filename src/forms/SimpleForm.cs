/*
 * A borderless, image-based control window that mirrors the settings held by a MainForm and
 * forwards every user change back to it through its external* methods. The constructor only builds
 * the controls; init must then be called with the MainForm, because it reads the UISettings, seeds
 * each switching button and slider, builds the lens-to-size map from the MainForm's headmount
 * combo box and sets the tooltips. Click, slider and wheel handlers turn control state into values
 * for MainForm. Update methods such as setUsbStatus, warningMessage, updateFramerate and
 * setShownIP run their control changes through UIThread. The lens-to-size map and the last shown
 * IP are shared between the headmount and IP handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using tgui.data;
using tgui.lang;
using tgui.utils;
using tgui.Properties;
using SharpDX;
using tgui.dx11;
using System.Collections.Generic;
using System.Linq;

namespace tgui.forms
{
	public partial class SimpleForm : Form
	{
		/// <summary>
		/// Sentinel symbol in the headtracking button's value list. When clicked() returns it, the
		/// handler sends sensor mode 3 with the changed flag set.
		/// </summary>
		private const int TRACK_IR_WITH_FIX = -1;
		/// <summary>
		/// Together with HT_CAPTION, this is sent by SimpleForm_MouseDown so that a left drag
		/// anywhere on the borderless form moves the window as if its title bar were dragged.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 161;
		public const int HT_CAPTION = 2;

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ReleaseCapture();

		/// <summary>
		/// Reused by showHelp, and created again only when it is null or has been disposed.
		/// </summary>
		private TabbedHelpForm tabbedHelpForm = null;
		private MainForm mainForm;
		private UISettings settings;
		/// <summary>
		/// Maps each lens name (the text before the first underscore of a headmount entry) to its
		/// size names. It is rebuilt by initHeadmount and indexed without key checks by the
		/// headmount and size handlers.
		/// </summary>
		private Dictionary<String, List<String>> headmountProfiles = new Dictionary<String, List<String>>();

		/// <summary>
		/// Last IP shown by setShownIP. It is pre-filled in the IP dialog, and cleared first if it
		/// no longer validates.
		/// </summary>
		private string currentIP;
		private ToolTip warningToolTip = new ToolTip();
		private ToolTip infoToolTip = new ToolTip();
		private QuickHelp quickHelp = new QuickHelp();
		private QuickTip quickTip = new QuickTip();
		private QuickVisualHelp quickVisualHelp = new QuickVisualHelp();
		/// <summary>
		/// Handlers dereference mainForm and settings, so init must run before the form is used.
		/// </summary>
		public SimpleForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Order matters here: settings are read before the buttons are seeded, and the headmount
		/// map is built before the lens and size buttons take their values.
		/// </summary>
		internal void init(MainForm mainForm)
		{
			WindowState = FormWindowState.Minimized;
			WindowState = FormWindowState.Normal;
			this.mainForm = mainForm;
			settings = mainForm.getSettings();
			this.warningToolTip.ShowAlways = true;
			this.warningQuickToolTip.Visible = false;
			this.infoToolTip.ShowAlways = true;
			this.MouseWheel += new MouseEventHandler(this.form_MouseWheel);

			// Each setValuesInit gets the localized labels, the symbols that clicked() returns per
			// position, and the starting position. For capture mode, position 2 holds symbol 1,
			// the case disableForMoonlight checks.
			captureModeButton.setValuesInit(Localisation.getInstance().getMultiLabel(captureModeButton.Name), new int[] { 3, 0, 1, 4 }, settings.captureMode.formIndex, settings.captureMode.name);
			headtrackingModeButton.setValuesInit(Localisation.getInstance().getMultiLabel(headtrackingModeButton.Name), new int[] { 8, 0, 10, 11, 9, 1, 3, TRACK_IR_WITH_FIX }, settings.sensorType.formIndex, settings.sensorType.name);
			qualityButton.setValuesInit(Localisation.getInstance().getMultiLabel(qualityButton.Name), new int[] { 6, 4, 2, 0 }, settings.qualitySize, "Q" + settings.qualitySize);
			// The toggle starts on the Wifi side when no forced IP is saved or the hotspot is on, as
			// USB is set opposite to the hotspot.
			connectionToggle.setValues("Wifi", "Usb", String.IsNullOrEmpty(settings.forcedIP) || settings.hotspotActive);
            // USB is always set opposite to the saved hotspot flag.
            mainForm.externalSetUsb(!settings.hotspotActive);


            // Buttons seeded with the single symbol 0 only show a label; their handlers ignore the
            // value.
            fake3dButton.setValuesInit(Localisation.getInstance().getMultiLabel(fake3dButton.Name), new int[] { 0, 1, 2 }, settings.fake3dMode);
			advancedModeButton.setValuesInit(Localisation.getInstance().getMultiLabel(advancedModeButton.Name), new int[] { 0 }, 0);
			sensorResetButton.setValuesInit(Localisation.getInstance().getMultiLabel(sensorResetButton.Name), new int[] { 0 }, 0);
			lensCalibrateButton.setValuesInit(Localisation.getInstance().getMultiLabel(lensCalibrateButton.Name), new int[] { 0 }, 0);
			motionBoostButton.setButtonActive(settings.motionBoost);
			motionBoostButton.setTexts(Localisation.getInstance().getMultiLabel(motionBoostButton.Name));
			dynamicQualityButton.setButtonActive(settings.dynamicQuality);
			dynamicQualityButton.setTexts(Localisation.getInstance().getMultiLabel(dynamicQualityButton.Name));
			deadZoneButton.setButtonActive(settings.deadZone > 0);
			deadZoneButton.setTexts(Localisation.getInstance().getMultiLabel(deadZoneButton.Name));
			precisionButton.setButtonActive(settings.precisionMouse);
			precisionButton.setTexts(Localisation.getInstance().getMultiLabel(precisionButton.Name));
			fakeRollButton.setButtonActive(settings.fakeRoll);
			fakeRollButton.setTexts(Localisation.getInstance().getMultiLabel(fakeRollButton.Name));
			forceMildIPButton.setTexts(Localisation.getInstance().getMultiLabel(forceIPButton.Name));
			forceIPButton.setTexts(Localisation.getInstance().getMultiLabel(forceIPButton.Name));

			// Builds the lens and size lists from the MainForm combo box and selects the entry it
			// currently has selected.
			initHeadmount(mainForm.headmountComboBox);

			// old buttons
			infoToolTip.SetToolTip(captureModeButton, Localisation.getInstance().getHelp("captureModeButtonToolTip"));
			infoToolTip.SetToolTip(headtrackingModeButton, Localisation.getInstance().getHelp("headtrackingModeToolTip"));
			infoToolTip.SetToolTip(qualityButton, Localisation.getInstance().getHelp("qualityButtonToolTip"));
			infoToolTip.SetToolTip(fake3dButton, Localisation.getInstance().getHelp("fake3dButtonToolTip"));
			infoToolTip.SetToolTip(headmountButton, Localisation.getInstance().getHelp("headmountButtonToolTip"));
			infoToolTip.SetToolTip(sensitivitySlider, Localisation.getInstance().getHelp("sensitivitySliderToolTip"));
			infoToolTip.SetToolTip(sensorResetButton, Localisation.getInstance().getHelp("sensorResetToolTip"));
			infoToolTip.SetToolTip(lensCalibrateButton, Localisation.getInstance().getHelp("lensCalibrateToolTip"));
			infoToolTip.SetToolTip(deviceSizeButton, Localisation.getInstance().getHelp("deviceSizeToolTip"));

			// The toggle's off side is USB. It shows a tooltip popup at once and uses the USB
			// texts; the Wifi side formats the hotspot SSID and password into its tooltip.
			if (!connectionToggle.isOn())
			{
				showToolTip(infoToolTip, connectionToggle, Localisation.getInstance().getHelp("connectionToggleUsbToolTip"));
				infoToolTip.SetToolTip(connectionToggle, Localisation.getInstance().getHelp("connectionToggleUsbToolTip"));
				infoToolTip.SetToolTip(bigSwitchButton, Localisation.getInstance().getHelp("bigButtonUsbToolTip"));
			}
			else
			{
				infoToolTip.SetToolTip(connectionToggle, String.Format(Localisation.getInstance().getHelp("connectionToggleWifiHotspotToolTip"), settings.hotspotSsid, settings.hotspotPwd));
				infoToolTip.SetToolTip(bigSwitchButton, Localisation.getInstance().getHelp("bigButtonWifiToolTip"));
			}

			// The slider starts at the mean of sensorScale elements 3 to 5, truncated. For
			// example, 10, 20 and 30 give 20.
			float scale = (settings.sensorScale[3] + settings.sensorScale[4] + settings.sensorScale[5]) / 3;
			sensitivitySlider.setValue((int)scale, false);
			sensitivitySlider.setText(Localisation.getInstance().getMultiLabel(sensitivitySlider.Name)[0]);

			// new quality slider
			compressionSlider.setValue((int)(100f - settings.qualityCompression / 9f * 100f), false);
			// The call above maps qualityCompression inversely onto 0 to 100. Here 0 gives 100, 9
			// gives 0, and 3 gives 100 - 33.3, truncated to 66.
			compressionSlider.setText(Localisation.getInstance().getMultiLabel(compressionSlider.Name)[0]);

			// new IPD slider
			ipdSlider.setValue((int)(settings.currentParams.absIpd / 10), false);
			// The call above shows absIpd divided by 10, so 635 becomes 63.
			// ipdSlider_OnSliderChange multiplies by 10 again and sends 630.
			ipdSlider.setText(Localisation.getInstance().getMultiLabel(ipdSlider.Name)[0]);

			// quick support
			quickHelp.Location = new Point(40, 120);
			// The three help panels are added hidden as child controls. Only quickVisualHelp is
			// shown here, with the startup help.
			quickHelp.Visible = false;
			this.Controls.Add(quickHelp);
			quickTip.Location = new Point(40, 120);
			quickTip.Visible = false;
			this.Controls.Add(quickTip);
			quickVisualHelp.Location = new Point(40, trinusPictureBox.Location.Y + trinusPictureBox.Height);
			quickVisualHelp.Visible = false;
			this.Controls.Add(quickVisualHelp);
			this.quickToolTipButtons.Visible = false;
			// While the stored value is 0, it is replaced by the hash code of the localized
			// welcome text, so this branch does not run again once it is nonzero.
			if (tgui.Properties.Settings.Default.welcomeMessage == 0)
			{
				var x = Localisation.getInstance().getMsg("msgSimpleWelcomeMsg");
				tgui.Properties.Settings.Default.welcomeMessage = x.GetHashCode();
			}
			quickVisualHelp.show("startupHelp", null, this);

			// These two start disabled; controlsState enables them only when the other controls
			// are disabled.
			sensorResetButton.setEnabled(false);
			lensCalibrateButton.setEnabled(false);

			versionLabel.Text = "v 2.1.5";

			// Applies the capture-mode rule using the capture button's current enabled state.
			disableForMoonlight(captureModeButton.getEnabled());

			// Pins the network panel 20 pixels above the bottom edge. A height of 497 with the
			// panel's 73 gives Y = 404.
			networkPanel.Location = new Point(networkPanel.Location.X, this.Size.Height - networkPanel.Size.Height - 20);

			// Overrides the location given to quickVisualHelp earlier in this method.
			quickVisualHelp.Location = new Point(40, 20);

			// Called last, after all values, tooltips and help controls are in place.
			Customize.customize(this);
		}

		private void SimpleForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Mouse capture is released first so that Windows can start its own caption drag
				// loop from the sent message.
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}

		/// <summary>
		/// Lets other forms trigger the same action as the help button.
		/// </summary>
		internal void externalClick(Object sender, EventArgs e)
		{
			helpButton_Click(sender, e);
		}

		/// <summary>
		/// A disabled state also blanks the frame rate label, through the negative value passed to
		/// updateFramerate.
		/// </summary>
		internal void bigButtonImage(Image image, bool enabled)
		{
			bigSwitchButton.BackgroundImage = image;
			controlsState(enabled);
			if (!enabled)
			{
				updateFramerate(-1, -1);
			}
		}

		/// <summary>
		/// Most controls follow enabled, but sensor reset and lens calibration get the opposite
		/// state, so they work only while the others are locked. The quality, headmount and size
		/// buttons are left to disableForMoonlight.
		/// </summary>
		private void controlsState(bool enabled)
		{
			captureModeButton.setEnabled(enabled);
			headtrackingModeButton.setEnabled(enabled);
			connectionToggle.setEnabled(enabled);
			fake3dButton.setEnabled(enabled);
			sensorResetButton.setEnabled(!enabled);
			lensCalibrateButton.setEnabled(!enabled);
			motionBoostButton.setEnabled(enabled);
			dynamicQualityButton.setEnabled(enabled);
			fakeRollButton.setEnabled(enabled);
			forceIPButton.setEnabled(enabled);
		}


		/// <summary>
		/// The warning state is cleared before MainForm is told, so a new warning raised during the
		/// switch is not wiped out.
		/// </summary>
		private void bigSwitchButton_Click(object sender, EventArgs e)
		{
			quickVisualHelp.stop();
			warningPictureBox.UIThread(delegate
			{
				warningQuickToolTip.setMessage(null);
				warningPictureBox.Visible = false;
				warningPictureBox.Invalidate();
				warningToolTip.Hide(warningPictureBox);
			});
			mainForm.externalBigSwitchClick();
		}

		private void settingsButton_Click(object sender, EventArgs e)
		{
			settingsPanel.Visible = !settingsPanel.Visible;
		}

		/// <summary>
		/// clicked() advances to the next position and returns its symbol (3, 0, 1 or 4), which is
		/// mapped to a CaptureMode. The dependent controls are then re-evaluated.
		/// </summary>
		private void captureModeButton_Click(object sender, EventArgs e)
		{
			int index = captureModeButton.clicked();
			mainForm.externalCaptureMode(UISettings.CaptureMode.getCaptureMode(index));
			disableForMoonlight(captureModeButton.getEnabled());
		}

		/// <summary>
		/// When the capture button is at position 2, seven controls are forced off whatever enabled
		/// says; otherwise they follow it.
		/// </summary>
		private void disableForMoonlight(bool enabled)
		{
			bool isMoonlight = captureModeButton.getSwitchingValueIndex() == 2;
			fake3dButton.setEnabled(isMoonlight ? false : enabled);
			motionBoostButton.setEnabled(isMoonlight ? false : enabled);
			dynamicQualityButton.setEnabled(isMoonlight ? false : enabled);
			qualityButton.setEnabled(isMoonlight ? false : enabled);
			headmountButton.setEnabled(isMoonlight ? false : enabled);
			deviceSizeButton.setEnabled(isMoonlight ? false : enabled);
			fakeRollButton.setEnabled(isMoonlight ? false : enabled);
		}

		/// <summary>
		/// Symbols other than the sentinel pass through with changed false. The sentinel at the
		/// last position becomes mode 3 with changed true.
		/// </summary>
		private void headtrackingModeButton_Click(object sender, EventArgs e)
		{
			int index = headtrackingModeButton.clicked();
			bool changed = false;
			if (index == TRACK_IR_WITH_FIX)
			{
				index = 3;
				changed = true;
			}
			mainForm.externalSensorMode(UISettings.SensorMode.getSensorMode(index), changed);
		}

		/// <summary>
		/// Hides this window rather than closing it, so it keeps its state.
		/// </summary>
		private void advancedModeButton_Click(object sender, EventArgs e)
		{
			mainForm.Show();
			Hide();
		}

		/// <summary>
		/// The symbol (6, 4, 2 or 0) goes to MainForm unchanged.
		/// </summary>
		private void qualityButton_Click(object sender, EventArgs e)
		{
			int value = qualityButton.clicked();
			mainForm.externalQuality(value);
		}

		/// <summary>
		/// toggle() returns the new state. On true, the hotspot is turned on and USB off; on false,
		/// the reverse. The tooltips change to match.
		/// </summary>
		private void connectionToggle_Click(object sender, EventArgs e)
		{
			bool active = connectionToggle.toggle();
			mainForm.externalSetHotspot(active);
            mainForm.externalSetUsb(!active);
			if (!active)
			{
				showToolTip(infoToolTip, connectionToggle, Localisation.getInstance().getHelp("connectionToggleUsbToolTip"));
				infoToolTip.SetToolTip(connectionToggle, Localisation.getInstance().getHelp("connectionToggleUsbToolTip"));
				infoToolTip.SetToolTip(bigSwitchButton, Localisation.getInstance().getHelp("bigButtonUsbToolTip"));
			}
			else
			{
				infoToolTip.SetToolTip(connectionToggle, String.Format(Localisation.getInstance().getHelp("connectionToggleWifiHotspotToolTip"),settings.hotspotSsid, settings.hotspotPwd));
				infoToolTip.SetToolTip(bigSwitchButton, Localisation.getInstance().getHelp("bigButtonWifiToolTip"));
			}
		}

		/// <summary>
		/// Detected USB puts the toggle on its USB (off) side, and the icon and tooltip follow the
		/// flag.
		/// </summary>
		internal void setUsbStatus(bool active, string msg)
		{
			// this is called from another thread, so we need to use the UI thread
			usbDetectPanel.UIThread(delegate
			{
				connectionToggle.setValue(!active);
				if (active)
				{
					usbDetectPanel.BackgroundImage = Resources.usbActive; 
				}
				else
				{
					usbDetectPanel.BackgroundImage = Resources.usbInactive;
				}
				infoToolTip.SetToolTip(usbDetectPanel, msg);
			});
		}

		/// <summary>
		/// The tip is hidden first so that each call restarts it. It is placed on the parent at the
		/// target's location and lasts 5000 ms.
		/// </summary>
		private void showToolTip(ToolTip tt, Control target, string msg)
		{
			target.UIThread(delegate
			{
				var container = target.Parent;
				tt.Hide(container);
				var point = new Point(target.Location.X, target.Location.Y);
				tt.Show(msg, container, point, 5000);
			});
		}

		/// <summary>
		/// Closing is left to MainForm; the FormClosing handler does the same.
		/// </summary>
		private void closeButton_Click(object sender, EventArgs e)
		{
			mainForm.readyToClose();
		}

		/// <summary>
		/// Only fr is displayed. Any negative fr blanks the label.
		/// </summary>
		internal void updateFramerate(int fr, int sr)
		{
			frameRateLabel.UIThread(() => frameRateLabel.Text = fr < 0 ? "" : fr.ToString());
		}

		/// <summary>
		/// A null or whitespace message hides the icon and leaves its old tooltip text; any other
		/// message shows the icon and sets the tooltip.
		/// </summary>
		internal void warningMessage(string msg)
		{
			this.UIThread(delegate
			{
				this.warningQuickToolTip.setMessage(msg);
				var active = !String.IsNullOrWhiteSpace(msg);
				warningPictureBox.Visible = active;
				if (active)
				{
					warningToolTip.SetToolTip(warningPictureBox, msg);
				}
			});
		}

		/// <summary>
		/// The icon only toggles the detailed warning panel, whose text warningMessage set.
		/// </summary>
		private void warningPictureBox_Click(object sender, EventArgs e)
		{
			this.UIThread(delegate
			{
				warningQuickToolTip.Visible = !warningQuickToolTip.Visible;
			});
		}

		private void settingsPanel_MouseLeave(object sender, EventArgs e)
		{

		}

		private void SimpleForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			mainForm.readyToClose();
		}

		/// <summary>
		/// Sends the symbol 0, 1 or 2 for the new position.
		/// </summary>
		private void fake3dButton_Click(object sender, EventArgs e)
		{
			var mode = fake3dButton.clicked();
			mainForm.externalFake3d(mode);
		}

		/// <summary>
		/// Advancing the lens resets the size list to that lens's sizes at position 0, with symbols
		/// 0 to n-1. The combined name is sent, such as "A_Default" for lens A.
		/// </summary>
		private void headmountButton_Click(object sender, EventArgs e)
		{
			headmountButton.clicked();
			var profile = headmountButton.getValue();
			var symbols = new int[headmountProfiles[profile].Count];
			for (int i = 0; i < headmountProfiles[profile].Count; i++)
			{
				symbols[i] = i;
			}
			deviceSizeButton.setValuesInit(headmountProfiles[profile].ToArray(), symbols, 0, null, "Size: ");
			mainForm.externalHeadmount(profile + "_" + deviceSizeButton.getValue());
		}

        /// <summary>
        /// Runs on the UI thread because it rebuilds the lens and size buttons from the combo box.
        /// </summary>
        internal void headMountComboEnabled(bool enabled)
        {
			this.UIThread(delegate
			{
				headmountButton.setEnabled(enabled);
				initHeadmount(mainForm.headmountComboBox);
			});
        }

		/// <summary>
		/// Splits each entry at its first underscore: "Cardboard_Large" gives lens "Cardboard" and
		/// size "Large". With no underscore, or one at position 0, the whole entry is the lens and
		/// the size is "Default". Any exception is reported to the MainForm console.
		/// </summary>
		private void initHeadmount(ComboBox headmountComboBox)
		{
			try
			{
				// init the headmount data structure for handling the split
				headmountProfiles.Clear();
				var len = headmountComboBox.Items.Count;
				for (int i = 0; i < len; i++)
				{
					var str = (String)headmountComboBox.Items[i];
					var index = str.IndexOf("_");
					var left = str;
					var right = "Default";
					if (index > 0)
					{
						left = str.Substring(0, index);
						right = str.Substring(index + 1, str.Length - index - 1);
					}
					if (!headmountProfiles.ContainsKey(left))
					{
						headmountProfiles.Add(left,new List<String>());
					}
					headmountProfiles[left].Add(right);
				}

				// get the currently selected index item coming from UISettings
				var idx = headmountComboBox.SelectedIndex;
				// No selection (-1) falls back to the first entry.
				if (idx < 0 || idx > headmountComboBox.Items.Count)
				{
					idx = 0;
				}
				var str2 = (String)headmountComboBox.Items[idx];
				var index2 = str2.IndexOf("_");
				var left2 = str2;
				var right2 = "Default";
				if (index2 > 0)
				{
					left2 = str2.Substring(0, index2);
					right2 = str2.Substring(index2 + 1, str2.Length - index2 - 1);
				}
				var leftIndex = 0;
				var rightIndex = 0;
				// leftIndex counts keys in the same enumeration order that Keys.ToArray passes to
				// the button. rightIndex is the size's position in its list, and ends at the list
				// count when the size is not found.
				foreach (String left in headmountProfiles.Keys)
				{
					if (left.Equals(left2))
					{
						foreach (String right in headmountProfiles[left])
						{
							if (right.Equals(right2))
							{
								break;
							}
							rightIndex++;
						}
						break;
					}
					leftIndex++;
				}
				int[] symbols = new int[headmountProfiles.Count];
				for (int i = 0; i < headmountProfiles.Count; i++)
				{
					symbols[i] = i;
				}
				// Positions double as symbols, so clicked() on either button returns an index into
				// these arrays.
				headmountButton.setValuesInit(headmountProfiles.Keys.ToArray(), symbols, leftIndex, left2, "Lens: ");
				symbols = new int[headmountProfiles[left2].Count];
				for (int i = 0; i < headmountProfiles[left2].Count; i++)
				{
					symbols[i] = i;
				}
				deviceSizeButton.setValuesInit(headmountProfiles[left2].ToArray(), symbols, rightIndex, right2, "Size: ");
			}
			catch (Exception e)
			{
				mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, "Failed to init headmount options " + e, true);
			}
		}

		// selected externally
		public void setSelectedHeadmountAndSize(string headmountName)
		{
			// Parses the name the same way as initHeadmount. The lens must already be a key in
			// headmountProfiles, because the indexer throws for unknown keys and nothing here
			// catches it.
			var index = headmountName.IndexOf("_");
			var left = headmountName;
			var right = "Default";
			if (index > 0)
			{
				left = headmountName.Substring(0, index);
				right = headmountName.Substring(index + 1, headmountName.Length - index - 1);
			}
			headmountButton.setSelectedValue(left);
			var symbols = new int[headmountProfiles[left].Count];
			for (int i = 0; i < headmountProfiles[left].Count; i++)
			{
				symbols[i] = i;
			}
			deviceSizeButton.setValuesInit(headmountProfiles[left].ToArray(), symbols, 0, right, "Size: ");
		}

		/// <summary>
		/// Sends the lens and size recombined with an underscore.
		/// </summary>
		private void deviceSizeButton_Click(object sender, EventArgs e)
		{
			deviceSizeButton.clicked();
			mainForm.externalHeadmount(headmountButton.getValue() + "_" + deviceSizeButton.getValue());
		}

		/// <summary>
		/// Works before init as well: with settings still null, the hotspot tooltip is formatted
		/// with fixed literal values instead of the saved ones.
		/// </summary>
		internal void setHotspotActive(bool active)
		{
			String msg = null;
			if (settings != null)
			{
				msg = active ? String.Format(Localisation.getInstance().getHelp("connectionToggleWifiHotspotToolTip"), settings.hotspotSsid, settings.hotspotPwd) : Localisation.getInstance().getHelp("connectionToggleWifiRouterToolTip");
			}
			else
			{
				msg = active ? String.Format(Localisation.getInstance().getHelp("connectionToggleWifiHotspotToolTip"), "trinus", "mypassword") : Localisation.getInstance().getHelp("connectionToggleWifiRouterToolTip");
			}
			showToolTip(infoToolTip, connectionToggle, msg);
			infoToolTip.SetToolTip(connectionToggle, msg);
			infoToolTip.SetToolTip(bigSwitchButton, Localisation.getInstance().getHelp("bigButtonWifiToolTip"));
		}

		/// <summary>
		/// Shows the numeric value after a drag ends.
		/// </summary>
		private void sensitivitySlider_MouseUp(object sender, MouseEventArgs e)
		{
			showToolTip(infoToolTip, sensitivitySlider, sensitivitySlider.getValue().ToString());
		}

		/// <summary>
		/// Opens the help page in the default browser. If starting the process throws, the address
		/// is shown in a message box instead.
		/// </summary>
		private void helpButton_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("https://www.vrhelp.example/help/");
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Visit https://www.vrhelp.example/help/");
			}
		}
		
		/// <summary>
		/// Acts as a toggle. With no live form, it opens one and optionally jumps to
		/// troubleshooting. With a live form, a troubleshooting request switches tabs and any other
		/// request closes it. Exceptions are swallowed.
		/// </summary>
		internal void showHelp(bool troubleshooting)
		{
			try
			{
				if (tabbedHelpForm == null || tabbedHelpForm.IsDisposed)
				{
					tabbedHelpForm = new TabbedHelpForm();
					tabbedHelpForm.Show();
					if (troubleshooting)
                    {
						tabbedHelpForm.showTroubleshooting();
					}
				}
				else
				{
					if (troubleshooting)
					{
						tabbedHelpForm.showTroubleshooting();
					}
					else
					{
						tabbedHelpForm.Close();
						tabbedHelpForm = null;
					}
				}
			}
			catch (Exception)
            {
				// no fan of surpressing, however might be a certain issue when the close and open is called to quick, since the form
				// does not have time to render on the screen, but this does happen rarely so ignoring for now
			}
		}

		public void showTips(String msg, Bitmap bmp, bool showNotAgainCheckBox)
        {
			quickTip.show(msg, bmp, showNotAgainCheckBox);
        }

		private void sensorResetButton_Click(object sender, EventArgs e)
		{
			mainForm.externalSensorReset();
		}

		private void lensCalibrateButton_Click(object sender, EventArgs e)
		{
			// Acts only while the button reports itself enabled.
			if (lensCalibrateButton.getEnabled())
			{
				mainForm.externalStartLensCalibration();
			}
		}

		private void motionBoostButton_Click(object sender, EventArgs e)
		{
			// Toggle buttons report their state as a string, compared with true.ToString(). A null
			// value sends nothing.
			if (motionBoostButton.getEnabled())
			{
				motionBoostButton.clicked();
				if (motionBoostButton.getValue() != null)
				{
					mainForm.externalMotionBoost(motionBoostButton.getValue().Equals(true.ToString()));
				}
			}
		}

		private void deadZoneButton_Click(object sender, EventArgs e)
		{
			deadZoneButton.clicked();
			if (deadZoneButton.getValue() != null)
			{
				mainForm.externalDeadZone(deadZoneButton.getValue().Equals(true.ToString()));
			}
		}

		private void fakeRollButton_Click(object sender, EventArgs e)
		{
			fakeRollButton.clicked();
			if (fakeRollButton.getValue() != null)
			{
				mainForm.externalFakeRoll(fakeRollButton.getValue().Equals(true.ToString()));
			}
		}

		/// <summary>
		/// Adds a border, then applies the shared help and highlight behaviour.
		/// </summary>
		private void bigSwitchButton_MouseEnter(object sender, EventArgs e)
		{
			bigSwitchButton.BorderStyle = BorderStyle.FixedSingle;
			this.button_MouseEnter(sender, e);
		}

		private void bigSwitchButton_MouseLeave(object sender, EventArgs e)
		{
			bigSwitchButton.BorderStyle = BorderStyle.None;
			this.button_MouseLeave(sender, e);
		}

		private void dynamicQualityButton_Click(object sender, EventArgs e)
		{
			if (dynamicQualityButton.getEnabled())
			{
				dynamicQualityButton.clicked();
				if (dynamicQualityButton.getValue() != null)
				{
					mainForm.externalDynamicQuality(dynamicQualityButton.getValue().Equals(true.ToString()));
				}
			}
		}

		/// <summary>
		/// Help text is looked up by the control's Name, and the panel is shown only when that text
		/// is non-empty. Each of the three custom control types is highlighted.
		/// </summary>
		private void button_MouseEnter(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				var control = (Control)sender;

				var value = Localisation.getInstance().getHelp(control.Name);
				if (!String.IsNullOrWhiteSpace(value))
				{
					quickToolTipButtons.Visible = true;
					quickToolTipButtons.setMessage(value);
				}

				if (control is SimpleImageButton)
				{
					((SimpleImageButton)control).setHighlight(true);
				}
				if (control is SimpleImageSlider)
				{
					((SimpleImageSlider)control).setHighlight(true);
				}
				if (control is SimpleImageToggle)
				{
					((SimpleImageToggle)control).setHighlight(true);
				}
			}
		}

		/// <summary>
		/// Hides the help panel on every leave, even if enter did not show it.
		/// </summary>
		private void button_MouseLeave(object sender, EventArgs e)
		{
			this.quickToolTipButtons.Visible = false;
			if (sender is Control)
			{
				var control = (Control)sender;

				if (control is SimpleImageButton)
				{
					((SimpleImageButton)control).setHighlight(false);
				}
				if (control is SimpleImageSlider)
				{
					((SimpleImageSlider)control).setHighlight(false);
				}
				if (control is SimpleImageToggle)
				{
					((SimpleImageToggle)control).setHighlight(false);
				}
			}
		}

		private void ipdSlider_OnSliderChange(object sender, int e)
		{
			mainForm.externalIpd(this.ipdSlider.getValue() * 10);
		}

		/// <summary>
		/// Each wheel step goes to the sliders in turn. Compression is tried only if sensitivity
		/// did not handle it, and the IPD slider gets true as its second argument only when neither
		/// did.
		/// </summary>
		private void form_MouseWheel(object sender, MouseEventArgs e)
		{
			// to aim for more equal perception between mouse wheel movements regardless of current value we use a fraction based value change
			var handled = sensitivitySlider.mouseWheel(e.Delta, false, 0.01f);
			if (!handled)
			{
				handled = compressionSlider.mouseWheel(e.Delta, false, 0.01f);
			}
			ipdSlider.mouseWheel(e.Delta, !handled, 0.01f);
		}

		private void compressionSlider_OnSliderChange(object sender, int e)
		{
			// The raw 0 to 100 slider value is passed on as it is.
			var hw = (SimpleImageSlider)sender;
			mainForm.externalCompression(hw.getValue());
		}

		private void sensitivitySlider_OnSliderChange(object sender, int e)
		{
			var hw = (SimpleImageSlider)sender;
			mainForm.externalSensitivity(hw.getValue());
		}

		internal void ipdExternalUpdate(int value)
		{
			// Unlike init, this call passes true as the second argument to setValue.
			this.ipdSlider.setValue(value, true);
		}

		/// <summary>
		/// Shared by both IP buttons; the sender tells which was pressed. Cancel clears the forced
		/// IP, the manual IP and the label. Otherwise the trimmed text must validate: the mild
		/// button only sets a manual IP, while the main button forces it on OK and clears it on any
		/// other result. Text that does not validate raises a warning. The dialog is disposed in
		/// every case.
		/// </summary>
		private void forceIPButton_Click(object sender, EventArgs e)
		{
			var mildButton = sender == forceMildIPButton;
			var frm = new InputDialogForm();
			if (!Utils.isIPValid(currentIP))
			{
				currentIP = null;
			}
			if (currentIP != null)
			{
				frm.TextBox.Text = currentIP;
			}
			var result = frm.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.Cancel)
			{
				mainForm.setForceIP(null);
				mainForm.ipSelector.setManualIP(null);
				setShownIP(null, false);
			}
			else 
			{
				frm.TextBox.Text = frm.TextBox.Text.Trim();
				if (Utils.isIPValid(frm.TextBox.Text))
				{
					// user has tried to force it but it was not to be found, hence the mild button
					if(mildButton)
                    {
						mainForm.ipSelector.setManualIP(frm.TextBox.Text);
					}
					else
                    {
						if (result == System.Windows.Forms.DialogResult.OK)
                        {
							mainForm.setForceIP(frm.TextBox.Text);
						}
						else
                        {
							// we consider null as not set, so the buttons state will allow the user to heavily set the IP
							mainForm.setForceIP(null);
						}
					}
				}
				else
				{
					warningMessage("Entered IP is not valid, ignoring");
				}
			}
			frm.Dispose();
		}

		/// <summary>
		/// A non-empty IP is stored for the dialog and hides the mild button. An empty one clears
		/// it and shows the mild button so the user can enter an address.
		/// </summary>
		internal void setShownIP(string ipText, bool forceChecked)
		{
			this.forcedIPLabel.UIThread(delegate
			{
				if (!String.IsNullOrWhiteSpace(ipText))
				{
					this.forcedIPLabel.Text = forceChecked ? "IP manually set: " + ipText : "Trinus client detected (IP: " + ipText + ")";
					currentIP = ipText;
					forceMildIPButton.Visible = false;
				}
				else
				{
					this.forcedIPLabel.Text = "No Trinus client detected";
					currentIP = null;
					forceMildIPButton.Visible = true;
				}
			});
		}

		private void precisionButton_Click(object sender, EventArgs e)
		{
			precisionButton.clicked();
			if (precisionButton.getValue() != null)
			{
				mainForm.externalPrecisionMouse(precisionButton.getValue().Equals(true.ToString()));
			}
		}
	}
}
