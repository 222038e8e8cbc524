/*
 * Connects the main settings form to the rest of the program. Outside code registers callbacks,
 * drives the start and stop state of the UI, posts messages and frame rates, and pushes lens and
 * IPD values, while event handlers react to user edits. getSettings is the central step: it copies
 * the controls into the shared settings object, resets bad ports and frame rates to defaults, and
 * writes the corrected values back into the text boxes. Rotation edits are debounced by a
 * background thread that waits for 500 ms without further changes before handing sensor scale,
 * order, prediction and dead zone to the registered callback. The network check is stopped when a
 * session starts and restarted with the current port when it stops.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using tgui.utils;
using static tgui.data.UIConsts;
using static tgui.actions.ActionProcessor;
using tgui.actions;
using tgui.lang;
using tgui.data;

namespace tgui.forms
{
  public partial class MainForm : Form
  {
    #region alien functions

    /// <summary>
    /// Stores the callback that delayedParamsChangeCallback invokes; while it is null, sensor edits
    /// schedule no update.
    /// </summary>
    internal void setDynamicParams_Change(ParamsChange paramsChange)
    {
      paramsChangeCallback = paramsChange;
    }

    /// <summary>
    /// Stores the callback that the four action-button handlers below call with the clicked button
    /// and its action; while it is null those clicks only move focus.
    /// </summary>
    internal void setGrabAction_Click(GrabAction grabAction)
    {
      grabActionCallback = grabAction;
    }

    /// <summary>
    /// Reads the controls into the form's settings field and returns that same object rather than a
    /// copy, so every caller shares it. Out-of-range input is replaced with a default, and the
    /// default is written back into the control so the form shows what was stored.
    /// </summary>
    public UISettings getSettings()
    {
      this.UIThread(() =>
        {
          // Ports outside 1025–65535 and unparsable text both fall back to 7777 with an error
          // message; for example "80" parses but is below 1025, so 7777 is stored.
          try
          {
            settings.videoPort = int.Parse(videoPortTextBox.Text);
            if (settings.videoPort > 65535 || settings.videoPort < 1025)
            {
              message(MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("errInvalidParam"), "video port"));
              settings.videoPort = 7777;
              videoPortTextBox.Text = "7777";
            }
          }
          catch (Exception)
          {
            message(MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("errInvalidParam"), "video port"));
            settings.videoPort = 7777;
            videoPortTextBox.Text = "7777";
          }

          // Same rule as the video port, with 5555 as the fallback.
          try
          {

            settings.sensorPort = int.Parse(sensorPortTextBox.Text);
            if (settings.sensorPort > 65535 || settings.sensorPort < 1025)
            {
              message(MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("errInvalidParam"), "sensor port"));
              settings.sensorPort = 5555;
              sensorPortTextBox.Text = "5555";
            }
          }
          catch (Exception)
          {
            message(MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("errInvalidParam"), "sensor port"));
            settings.sensorPort = 5555;
            sensorPortTextBox.Text = "5555";
          }

          settings.hotspotActive = wifiHotspotCheckBox.Checked;
          settings.hotspotSsid = hotspotSsidTextBox.Text;
          settings.hotspotPwd = hotspotPwdTextBox.Text;

          settings.forcedIP = ipSelector.selectedIP();
          settings.captureCursor = captureCursorCheckBox.Checked;
          settings.motionBoost = motionBoostCheckBox.Checked;
          settings.fake3dMode = fake3DComboBox.SelectedIndex;
          settings.fakeRoll = fakeRollCheckBox.Checked;
          settings.captureMode = UISettings.CaptureMode.getCaptureMode(captureModeComboBox.SelectedIndex);
          settings.qualitySize = sizeComboBox.SelectedIndex;
          settings.bilinearScaling = !fastScalingCheckBox.Checked;
          // -1 marks dynamic compression; otherwise the track bar value, for example 80, is stored
          // as is.
          settings.qualityCompression = (dynamicCompressionQualityCheckBox.Checked ? -1 : compressionTrackBar.Value);
          // Values of 0 or less, or above 90, are clamped to 90 without a message; only text that
          // fails to parse reports an error, and it also stores 90.
          try
          {
            settings.maxFps = int.Parse(maxFrameRateTextBox.Text);
            if (settings.maxFps <= 0 || settings.maxFps > 90)
            {
              settings.maxFps = 90;
              maxFrameRateTextBox.UIThread(() => { maxFrameRateTextBox.Text = settings.maxFps.ToString(); });
            }
          }
          catch (Exception)
          {
            message(MSG_LEVEL.INFO_ERROR, string.Format(Localisation.getInstance().getMsg("errInvalidParam"), "max frame rate"));
            settings.maxFps = 90;
            maxFrameRateTextBox.UIThread(() => { maxFrameRateTextBox.Text = settings.maxFps.ToString(); });
          }

          settings.dynamicQuality = dynamicSizeQualityCheckBox.Checked;

          settings.sensorType = UISettings.SensorMode.getSensorMode(sensorTypeComboBox.SelectedIndex);
          settings.TIRFix = trackIRFixCheckBox.Checked;

          // A track bar value v becomes v+1, negated when inverted, so 4 gives 5, or -5 when
          // inverted. The one exception is an inverted value of 0, which stores -100000 instead of
          // -1.
          int yaw = (scaleYawTrackBar.Value + 1) * (invertYawCheckBox.Checked ? -1 : 1);
          if (invertYawCheckBox.Checked && scaleYawTrackBar.Value == 0)
          {
            yaw = -100000;
          }
          int pitch = (scalePitchTrackBar.Value + 1) * (invertPitchCheckBox.Checked ? -1 : 1);
          if (invertPitchCheckBox.Checked && scalePitchTrackBar.Value == 0)
          {
            pitch = -100000;
          }
          int roll = (scaleRollTrackBar.Value + 1) * (invertRollCheckBox.Checked ? -1 : 1);
          if (invertRollCheckBox.Checked && scaleRollTrackBar.Value == 0)
          {
            roll = -100000;
          }
          // The array is created once and then overwritten in place; indices 0–2 hold the position
          // scales and 3–5 hold yaw, pitch and roll.
          if (settings.sensorScale == null)
          {
            settings.sensorScale = new int[6];
          }
          settings.sensorScale[0] = positionScaleXTrackBar.Value;
          settings.sensorScale[1] = positionScaleYTrackBar.Value;
          settings.sensorScale[2] = positionScaleZTrackBar.Value;
          settings.sensorScale[3] = yaw;
          settings.sensorScale[4] = pitch;
          settings.sensorScale[5] = roll;

          // The position axes keep a fixed order of 0, 1, 2; only the three rotation axes take
          // their order from the combo boxes.
          settings.sensorOrder = new int[] { 0, 1, 2, orderYawComboBox.SelectedIndex, orderPitchComboBox.SelectedIndex, orderRollComboBox.SelectedIndex };

          // A rotation order index above 2 (index 3 is the "none" entry, per sensorOrderChanged)
          // zeroes that axis's scale, discarding the value computed above.
          if (settings.sensorOrder[3] > 2)
          {
            settings.sensorScale[3] = 0;
          }
          if (settings.sensorOrder[4] > 2)
          {
            settings.sensorScale[4] = 0;
          }
          if (settings.sensorOrder[5] > 2)
          {
            settings.sensorScale[5] = 0;
          }

          settings.predictiveRotation = predictiveTrackBar.Value;

          settings.doPreview = previewCheckBox.Checked;

          // Plugin index 0 counts as no plugin and stores null, while a device is stored for any
          // index from 0 up.
          if (positionPluginNameComboBox.SelectedIndex > 0)
          {
            settings.positionPluginName = (string)positionPluginNameComboBox.Items[positionPluginNameComboBox.SelectedIndex];
          }
          else
          {
            settings.positionPluginName = null;
          }
          if (positionPluginDeviceComboBox.SelectedIndex >= 0)
          {
            settings.positionDevice = (string)positionPluginDeviceComboBox.Items[positionPluginDeviceComboBox.SelectedIndex];
          }
          else
          {
            settings.positionDevice = null;
          }
          // Always set to false here, whatever was loaded before.
          settings.positionalKeys = false;
          settings.positionScale = simplePositionSensitivityTrackBar.Value;

          settings.borderFixLeft = borderFixLeftTrackBar.Value;
          settings.borderFixRight = borderFixRightTrackBar.Value;
          settings.borderFixTop = borderFixTopTrackBar.Value;
          settings.borderFixBottom = borderFixBottomTrackBar.Value;

          // The zoom track bar is centred on 100: 150 gives 0.5 and 80 gives -0.2.
          float scale = (zoomTrackBar.Value - 100) / 100f;

          settings.displayScaleStart = 0;
          settings.displayScaleEnd = scale;

          // Without the pivot, the whole scale is applied at the end; with it, the scale is split
          // evenly, so 0.5 becomes 0.25 at both start and end. The sum is the same either way.
          if (zoomCenterPivotCheckBox.Checked)
          {
            settings.displayScaleStart = scale / 2;
            settings.displayScaleEnd = scale / 2;
          }

          settings.deadZone = deadZoneTrackBar.Value;

          settings.dpiFix = dpiFixCheckBox.Checked;

          settings.hudFixes = loadHudFix();
          settings.precisionMouse = precisionMouseCheckBox.Checked;
          settings.bruteCheck = bruteCheckCheckBox.Checked;
          settings.queueFrames = queueFramesCheckBox.Checked;
          settings.fastCompression = nvidiaOptimizedCheckBox.Checked;
          settings.extSteamVR = extSteamVRComboBox.SelectedIndex;
          // An empty selection (-1) is stored as 0.
          if (settings.extSteamVR == -1)
            settings.extSteamVR = 0;
          settings.lowColor = lowColorButton.BackColor;
          settings.highColor = highColorButton.BackColor;
          settings.steamVRSource = steamVRSourceCheckBox.Checked;
          settings.leftTriggerAction = ((ComboBoxData.TriggerAction)leftTriggerComboBox.SelectedItem).value;
          settings.centerTriggerAction = ((ComboBoxData.TriggerAction)centerTriggerComboBox.SelectedItem).value;
          settings.rightTriggerAction = ((ComboBoxData.TriggerAction)rightTriggerComboBox.SelectedItem).value;
          settings.useMoonlight = useMoonlightCheckBox.Checked;
          settings.brightness = brightnessTrackBar.Value;
          settings.nsdCheck = nsdCheckCheckBox.Checked;
          settings.driftCompensation = driftCompensationCheckBox.Checked;
          settings.steamVRSync = steamVRSyncCheckBox.Checked;
          // The track bar is in ten-thousandths, so 640 becomes 0.064.
          settings.steamVRIPD = steamVRIPDtrackBar.Value / 10000f;
          settings.steamVRHookCapture = steamVRHookCaptureCheckBox.Checked;
        });

      return settings;
    }

    /// <summary>
    /// Puts the UI into the state shown while a session is starting. The big button shows the
    /// transition image, run-locked controls and the profile menu are disabled, and conditional
    /// controls are evaluated as not stopped. The network check is stopped after the UI work is
    /// queued.
    /// </summary>
    public void setFormTransition()
    {
      bigSwitchButton.UIThread(() =>
        {
          // When forced IP is checked, externalSetUsb(true) is called before the other UI changes.
          if (forcedIPCheckBox.Checked)
          {
            externalSetUsb(true);
          }

          bigSwitchButton.BackgroundImage = (Image)Customize.getTransitionBigButton();
          if (simpleForm != null)
          {
            simpleForm.bigButtonImage(Customize.getTransitionBigButton(), false);
          }
          foreach (Control control in disableWhileRunning)
          {
            control.Enabled = false;
          }
          foreach (ControlCondition control in enableOnCondition)
          {
            control.conditionDelegate(control.control, false);
          }
          profilesToolStripMenuItem.Enabled = false;
        });
      netCheck.stop();
    }

    /// <summary>
    /// Running state: locks the same controls as setFormTransition, but shows the stop image on
    /// both forms.
    /// </summary>
    public void setFormStarted()
    {
      bigSwitchButton.UIThread(() =>
        {
          bigSwitchButton.BackgroundImage = (Image)Properties.Resources.stopButton;
          if (simpleForm != null)
          {
            simpleForm.bigButtonImage(Customize.getStopBigButton(), false);
          }
          foreach (Control control in disableWhileRunning)
          {
            control.Enabled = false;
          }
          foreach (ControlCondition control in enableOnCondition)
          {
            control.conditionDelegate(control.control, false);
          }
          profilesToolStripMenuItem.Enabled = false;
        });
      netCheck.stop();
    }

    /// <summary>
    /// Stopped state: re-enables run-locked controls, evaluates conditional controls as stopped,
    /// disposes any open lens calibration window and re-enables the profile menu.
    /// </summary>
    public void setFormStopped(string msg = null, Bitmap bmp = null, bool showAgainCheckBox = false)
    {
      bigSwitchButton.UIThread(() =>
        {
          bigSwitchButton.BackgroundImage = (Image)Properties.Resources.startButton;
          if (simpleForm != null)
          {
            simpleForm.bigButtonImage(Customize.getStartBigButton(), true);
          }
          foreach (Control control in disableWhileRunning)
          {
            control.Enabled = true;
          }
          foreach (ControlCondition control in enableOnCondition)
          {
            control.conditionDelegate(control.control, true);
          }
          if (lensCalibration != null)
          {
            lensCalibration.UIThread(() =>
              {
                lensCalibration.Dispose();
                lensCalibration = null;
              });
          }
          profilesToolStripMenuItem.Enabled = true;
        });

      // Settings are refreshed before the network check starts, because netCheck.start takes the
      // video port and both check flags from them.
      getSettings();

      ipSelector.clear();
      // The exitSignaled test, made under a lock on the form, keeps the network check from
      // restarting once exit has been signalled.
      lock (this)
      {
        if (!exitSignaled)
        {
          netCheck.start(settings.videoPort, settings.bruteCheck, settings.nsdCheck);
        }
      }
    }

    /// <summary>
    /// Routes a message by level. High and low info go to their labels; errors go to the high
    /// label, the simple form and a tray balloon. When log is true, the text is also appended with
    /// a timestamp to the debug console, if one exists, and written to the mini log, whatever the
    /// level.
    /// </summary>
    internal void message(MSG_LEVEL level, string msg, bool log = true)
    {
      switch (level)
      {
        case MSG_LEVEL.INFO_HIGH:
          {
            notificationHighLabel.UIThread(() =>
              {
                notificationHighLabel.Text = msg;
              });
            break;
          }
        case MSG_LEVEL.INFO_LOW:
          {
            notificationLowLabel.UIThread(() =>
               {
                 notificationLowLabel.Text = msg;
               });
            break;
          }
        case MSG_LEVEL.INFO_ERROR:
          {
            // A blank error leaves the high label unchanged, but the simple form still receives
            // it.
            if (!string.IsNullOrWhiteSpace(msg))
            {
              notificationHighLabel.UIThread(() =>
                 {
                   notificationHighLabel.Text = msg;
                 });
            }
            simpleForm.warningMessage(msg);
            // The balloon is shown for 15000 ms; any exception from the tray icon is swallowed so
            // the logging below still runs.
            if (!string.IsNullOrEmpty(msg))
            {
              try
              {
                notifyIcon.Visible = true;
                notifyIcon.Icon = Properties.Resources.ic_launcher;
                notifyIcon.BalloonTipText = msg;
                notifyIcon.ShowBalloonTip(15000);
              }
              catch (Exception)
              {
              }
            }
            break;
          }
      }

      if (log)
      {
        if (debugConsole != null)
        {
          debugConsole.appendText(DateTime.Now + ":" + msg);
        }
        Utils.miniLog(msg);
      }
    }

    /// <summary>
    /// Writes the three rates after the localized label, for example "60/58/120", and appends +EXT
    /// when extSteamVR is above 0. The simple form receives only the first and third values.
    /// </summary>
    internal void updateFrameRate(int cfps, int dfps, int sps)
    {
      statsLabel.UIThread(() =>
        {
          if (settings.extSteamVR > 0)
          {
            statsLabel.Text = Localisation.getInstance().getLabel("ratesLabel") + string.Format(" {0}/{1}/{2}+EXT", cfps, dfps, sps);
          }
          else
          {
            statsLabel.Text = Localisation.getInstance().getLabel("ratesLabel") + string.Format(" {0}/{1}/{2}", cfps, dfps, sps);
          }
        });
      simpleForm.updateFramerate(cfps, sps);

    }

    #endregion alien functions

    #region delayed callback

    /// <summary>
    /// Entry point of the debounce: each call sets delayCount, and a worker thread is started only
    /// when none is running, so a burst of edits produces a single callback.
    /// </summary>
    private void delayedSensorParamsUpdate()
    {
      if (paramsChangeCallback != null)
      {
        delayCount = true;
        if (delayedSensorParamsUpdateThread == null)
        {
          delayedSensorParamsUpdateThread = new Thread(delayedParamsChangeCallback);
          delayedSensorParamsUpdateThread.Start();
        }
      }
    }

    /// <summary>
    /// Loops while edits keep arriving: each pass clears the flag and sleeps 500 ms, so the loop
    /// ends only after a full 500 ms with no new edit. Edits at 0, 200 and 400 ms keep it running
    /// for one extra pass, and the callback fires at about 1000 ms.
    /// </summary>
    private void delayedParamsChangeCallback()
    {
      while (delayCount)
      {
        delayCount = false;
        Thread.Sleep(500);
      }
      // Settings are read at fire time, so the callback gets the latest values; the fourth
      // argument is always 0.
      this.UIThread(() =>
        {
          UISettings temp = getSettings();
          paramsChangeCallback(temp.sensorScale, temp.sensorOrder, temp.predictiveRotation, 0, temp.deadZone);
        });
      // Clearing the field lets the next edit start a new worker.
      delayedSensorParamsUpdateThread = null;
    }

    #endregion delayed calback

    #region event handlers

    /// <summary>
    /// Moves focus to the label first, then hands the button and the LEFT action to the grab
    /// callback; the next three handlers follow the same pattern with their own action.
    /// </summary>
    private void leftActionButton_Click(object sender, EventArgs e)
    {
      leftActionLabel.Focus();
      if (grabActionCallback != null)
      {
        grabActionCallback(leftActionButton, ACTION.LEFT);
      }
    }

    private void rightActionButton_Click(object sender, EventArgs e)
    {
      rightActionLabel.Focus();
      if (grabActionCallback != null)
      {
        grabActionCallback(rightActionButton, ACTION.RIGHT);
      }
    }

    private void ignoreActionButton_Click(object sender, EventArgs e)
    {
      ignoreActionLabel.Focus();
      if (grabActionCallback != null)
      {
        grabActionCallback(ignoreActionButton, ACTION.IGNORE);
      }
    }

    private void sensorResetActionButton_Click(object sender, EventArgs e)
    {
      sensorResetActionLabel.Focus();
      if (grabActionCallback != null)
      {
        grabActionCallback(sensorResetActionButton, ACTION.SENSOR_RESET);
      }
    }

    /// <summary>
    /// Applies the hotspot change at once: the checkbox is disabled during Utils.setHotspot, and sb
    /// collects its error text.
    /// </summary>
    private void wifiHotspotCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      StringBuilder sb = new StringBuilder();
      wifiHotspotCheckBox.Enabled = false;
      bool success = Utils.setHotspot(wifiHotspotCheckBox.Checked, hotspotSsidTextBox.Text, hotspotPwdTextBox.Text, sb);
      wifiHotspotCheckBox.Enabled = true;
      // On success, the SSID and password boxes are enabled only while the hotspot is off, and the
      // stored flag follows the checkbox.
      if (success)
      {
        EnableConditionally(hotspotSsidTextBox, !wifiHotspotCheckBox.Checked);
        EnableConditionally(hotspotPwdTextBox, !wifiHotspotCheckBox.Checked);
        settings.hotspotActive = wifiHotspotCheckBox.Checked;
        if (settings.hotspotActive)
        {
          wifiHotspotCheckBox.BackColor = Color.LightGreen;
          message(MSG_LEVEL.INFO_HIGH, "Trinus hotspot created (ssid: " + hotspotSsidTextBox.Text + ", password: " + hotspotPwdTextBox.Text + ")", false);
          Utils.miniLog("Trinus hotspot created (ssid: " + hotspotSsidTextBox.Text + ")");
        }
        else
        {
          wifiHotspotCheckBox.BackColor = Color.WhiteSmoke;
        }

      }
      else
      {
        // On failure, the checkbox is forced back to unchecked; the "Hotspot error" prefix is
        // added only when switching on failed.
        if (wifiHotspotCheckBox.Checked)
        {
          message(MSG_LEVEL.INFO_LOW, "Hotspot error " + sb.ToString());
        }
        else
        {
          message(MSG_LEVEL.INFO_LOW, sb.ToString());
        }
        wifiHotspotCheckBox.BackColor = Color.WhiteSmoke;
        wifiHotspotCheckBox.Checked = false;
      }
      // Active only when the last setHotspot call switched the hotspot on.
      simpleForm.setHotspotActive(success && settings.hotspotActive);
    }

    /// <summary>
    /// Returns the stored flag, which this code updates in wifiHotspotCheckBox_CheckedChanged and
    /// getSettings; it does not query the system.
    /// </summary>
    internal bool isHotspotOn()
    {
      return settings.hotspotActive;
    }

    /// <summary>
    /// Re-evaluates the enabled state of the two options that depend on the sensor type.
    /// </summary>
    private void sensorTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      EnableConditionally(trackIRFixCheckBox, true);
      EnableConditionally(precisionMouseCheckBox, true);
    }

    /// <summary>
    /// When the selected capture mode's text matches the literal below, the install call runs with
    /// an empty path, and the path it returns by reference is shown as a low-level message.
    /// </summary>
    private void captureModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      EnableConditionally(captureCursorCheckBox, true);
      if (captureModeComboBox.SelectedItem.ToString() == "SteamVR")
      {
        string path = "";
        SteamVR.install(ref path, false, false);
        message(MSG_LEVEL.INFO_LOW, path);
      }
    }

    /// <summary>
    /// When forced IP is checked, the simple form gets null instead of the text box address.
    /// </summary>
    private void forcedIPCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      EnableConditionally(forcedIPTextBox, true);
      if (simpleForm != null)
      {
        simpleForm.setShownIP(forcedIPCheckBox.Checked ? null : forcedIPTextBox.Text, forcedIPCheckBox.Checked);
      }
    }

    /// <summary>
    /// Help text is looked up by the hovered control's Name; a null result leaves the current help
    /// text in place.
    /// </summary>
    private void mouseEnter(object sender, EventArgs e)
    {
      string txt = Localisation.getInstance().getHelp(((Control)sender).Name);
      if (txt != null)
      {
        this.UIThread(() =>
          {
            helpLabel.Text = txt;
          });
      }
    }

    /// <summary>
    /// Restores the default hover hint.
    /// </summary>
    private void mouseLeave(object sender, EventArgs e)
    {
      this.UIThread(() =>
        {
          helpLabel.Text = Localisation.getInstance().getHelp("hoverMessage");
        });
    }

    /// <summary>
    /// Toggles the debug console; a disposed console is replaced by a new DebugForm before it is
    /// shown.
    /// </summary>
    private void consoleImage_Click(object sender, EventArgs e)
    {
      this.UIThread(() =>
        {
          if (debugConsole.Visible)
          {
            debugConsole.Hide();
          }
          else
          {
            if (debugConsole.IsDisposed)
            {
              debugConsole = new DebugForm();
            }
            debugConsole.showConsole();
          }
        });
    }

    /// <summary>
    /// Opens the page with the system's default handler; if Process.Start throws, the address is
    /// shown in a message box instead.
    /// </summary>
    private void forumsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        Process.Start("http://vrstudio.example/?page_id=208");
      }
      catch
      {
        MessageBox.Show("Visit http://vrstudio.example/?page_id=208");
      }
    }

    private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      new AboutBox().Show();
    }

    /// <summary>
    /// Rebuilds the device list for the chosen position plugin; index 0 means no plugin, so no
    /// lookup is made and the list stays empty.
    /// </summary>
    private void positionTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      positionPluginDeviceComboBox.Items.Clear();
      if (positionPluginNameComboBox.SelectedIndex > 0)
      {
        message(MSG_LEVEL.INFO_LOW, Localisation.getInstance().getMsg("msgSearchingDevices"));

        this.UIThread(() =>
          {
            // Devices come from trackersWithDevices, keyed by the plugin's item text; when some
            // are found, the first one is selected and the count is reported.
            if (trackersWithDevices != null && trackersWithDevices.ContainsKey((string)positionPluginNameComboBox.Items[positionPluginNameComboBox.SelectedIndex]))
            {
              string[] devices = trackersWithDevices[(string)positionPluginNameComboBox.Items[positionPluginNameComboBox.SelectedIndex]];
              if (devices != null && devices.Length > 0)
              {
                foreach (string dev in devices)
                {
                  positionPluginDeviceComboBox.Items.Add(dev);
                }
                positionPluginDeviceComboBox.SelectedIndex = 0;
                message(MSG_LEVEL.INFO_LOW, string.Format(Localisation.getInstance().getMsg("msgDevicesFound"), devices.Length));
              }
              else
              {
                message(MSG_LEVEL.INFO_LOW, Localisation.getInstance().getMsg("msgDevicesNoFound"));
              }
            }
            else
            {
              message(MSG_LEVEL.INFO_LOW, Localisation.getInstance().getMsg("msgDevicesNoFound"));
            }
            // The instructions link is enabled whenever any tracker has an entry, whichever plugin
            // is selected.
            instructionsLinkLabel.Enabled = trackersWithDevices != null && trackersWithDevices.Count > 0;
          });
      }
      // The extra settings panel is shown only for plugin index 2.
      camBallSettingsPanel.Visible = positionPluginNameComboBox.SelectedIndex == 2;
    }

    /// <summary>
    /// Shows a preview frame only while preview is checked and the picture box is visible; a null
    /// frame keeps the previous image, and errors are sent to the console rather than thrown.
    /// </summary>
    public void setPreview(Bitmap pic)
    {
      positionPictureBox.UIThread(() =>
        {
          if (previewCheckBox.Checked && positionPictureBox.Visible)
          {
            try
            {
              if (pic != null)
              {
                positionPictureBox.Image = pic;
              }
            }
            catch (Exception ex)
            {
              UIManager.message(MSG_TYPE.USR_INFO, MSG_LEVEL.CONSOLE, "Error setting preview " + ex);
            }
          }
        });
    }

    /// <summary>
    /// Each position button passes itself and its key id to grabKeyboardKey; the other five
    /// handlers differ only in the id.
    /// </summary>
    private void rightPositionButton_Click(object sender, EventArgs e)
    {
      UIManager.getActionProcessor().grabKeyboardKey((Button)sender, "uiRight");
    }

    private void leftPositionButton_Click(object sender, EventArgs e)
    {
      UIManager.getActionProcessor().grabKeyboardKey((Button)sender, "uiLeft");
    }

    private void upPositionButton_Click(object sender, EventArgs e)
    {
      UIManager.getActionProcessor().grabKeyboardKey((Button)sender, "uiUp");
    }

    private void downPositionButton_Click(object sender, EventArgs e)
    {
      UIManager.getActionProcessor().grabKeyboardKey((Button)sender, "uiDown");
    }

    private void fwdPositionButton_Click(object sender, EventArgs e)
    {
      UIManager.getActionProcessor().grabKeyboardKey((Button)sender, "uiFwd");
    }

    private void bckPositionButton_Click(object sender, EventArgs e)
    {
      UIManager.getActionProcessor().grabKeyboardKey((Button)sender, "uiBack");
    }

    /// <summary>
    /// Keeps yaw, pitch and roll from sharing an order slot. When the changed box matches another,
    /// that other box is set to index 3 and the method returns without scheduling an update; for
    /// example, choosing slot 1 for yaw while pitch is on slot 1 moves pitch to 3. Only the first
    /// clash found is cleared.
    /// </summary>
    private void sensorOrderChanged(object sender, EventArgs e)
    {
      if (sender == orderYawComboBox)
      { //sender is yaw
        if (orderPitchComboBox.SelectedIndex == orderYawComboBox.SelectedIndex)
        {
          orderPitchComboBox.SelectedIndex = 3; //none
          return;
        }
        else if (orderRollComboBox.SelectedIndex == orderYawComboBox.SelectedIndex)
        {
          orderRollComboBox.SelectedIndex = 3; //none
          return;
        }
      }
      else if (sender == orderPitchComboBox)
      { //sender is pitch
        if (orderYawComboBox.SelectedIndex == orderPitchComboBox.SelectedIndex)
        {
          orderYawComboBox.SelectedIndex = 3; //none
          return;
        }
        else if (orderRollComboBox.SelectedIndex == orderPitchComboBox.SelectedIndex)
        {
          orderRollComboBox.SelectedIndex = 3; //none
          return;
        }
      }
      else if (sender == orderRollComboBox)
      { //sender is roll
        if (orderYawComboBox.SelectedIndex == orderRollComboBox.SelectedIndex)
        {
          orderYawComboBox.SelectedIndex = 3; //none
          return;
        }
        else if (orderPitchComboBox.SelectedIndex == orderRollComboBox.SelectedIndex)
        {
          orderPitchComboBox.SelectedIndex = 3; //none
          return;
        }
      }
      delayedSensorParamsUpdate();
    }

    /// <summary>
    /// Forwards to sensorValuesChanged unchanged.
    /// </summary>
    private void sensorValuesChangedGeneral(object sender, EventArgs e)
    {
      sensorValuesChanged(sender, e);
    }

    /// <summary>
    /// Keeps the simple rotation slider and the per-axis sliders in step under a lock on the simple
    /// slider, then schedules the debounced update.
    /// </summary>
    private void sensorValuesChanged(object sender, EventArgs e)
    {
      lock (simpleRotationSensitivityTrackBar)
      {
        // While the per-axis sliders are visible, the simple slider takes the integer average of
        // their absolute values: 4, 5 and 7 give 16 / 3 = 5.
        if (scaleYawTrackBar.Visible)
        {
          simpleRotationSensitivityTrackBar.Value = ((Math.Abs(scaleYawTrackBar.Value) + Math.Abs(scalePitchTrackBar.Value) + Math.Abs(scaleRollTrackBar.Value)) / 3);
        }
        else if (simpleRotationSensitivityTrackBar.Visible || simpleForm.Visible)
        {
          // Otherwise, if the simple slider or the simple form is shown, all three axes copy the
          // simple value.
          scaleYawTrackBar.Value = simpleRotationSensitivityTrackBar.Value;
          scalePitchTrackBar.Value = simpleRotationSensitivityTrackBar.Value;
          scaleRollTrackBar.Value = simpleRotationSensitivityTrackBar.Value;
        }
        delayedSensorParamsUpdate();
      }
    }

    /// <summary>
    /// Refreshes settings, then shows the zoom as (start + end) × 50 + 100 percent: a zoom track
    /// bar of 150 gives a total of 0.5 and shows 125%, with or without the centre pivot. The same
    /// start and end are passed for both pairs of scale arguments.
    /// </summary>
    private void displaySizeChange(object sender, EventArgs e)
    {
      this.UIThread(() =>
        {
          getSettings();
          zoomNumLabel.Text = ((settings.displayScaleStart + settings.displayScaleEnd) * 50 + 100) + "%";
          uiManager.setDisplaySize(settings.borderFixLeft, settings.borderFixRight, settings.borderFixTop, settings.borderFixBottom,
          settings.displayScaleStart, settings.displayScaleEnd, settings.displayScaleStart, settings.displayScaleEnd);

        });
    }

    /// <summary>
    /// The welcome help opens when no welcome marker is stored yet or tutorialTest is set; the
    /// stored marker is the hash of the localized welcome message.
    /// </summary>
    private void MainForm_Shown(object sender, EventArgs e)
    {
      string thisVersion = Localisation.getInstance().getMsg("msgWelcomeMsg");
      if (Properties.Settings.Default.welcomeMessage == 0 || tutorialTest)
      {
        Properties.Settings.Default.welcomeMessage = thisVersion.GetHashCode();
        helpLink();
      }
    }

    /// <summary>
    /// Hands closing to readyToClose; the close is not cancelled here.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      readyToClose();
    }

    /// <summary>
    /// A selection outside the item range, including -1, falls back to item 0 before its name is
    /// passed to setLensDefaults.
    /// </summary>
    private void headmountComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      int currentIndex = headmountComboBox.SelectedIndex;
      if (currentIndex < 0 || currentIndex > headmountComboBox.Items.Count - 1)
        currentIndex = 0;
      string lensName = (string)headmountComboBox.Items[currentIndex];
      setLensDefaults(lensName, true);
    }

    /// <summary>
    /// Maps four brand keys to headmount item prefixes; a null or unknown brand changes nothing.
    /// </summary>
    internal void lockBrand(string brand)
    {
      if (brand != null)
      {
        string headmountStringName = null;
        if (brand.Equals("vrone"))
        {
          headmountStringName = "VR One_";
        }
        if (brand.Equals("freefly"))
        {
          headmountStringName = "Freefly_";
        }
        if (brand.Equals("homido"))
        {
          headmountStringName = "Homido_";
        }
        if (brand.Equals("dive"))
        {
          headmountStringName = "Dive_";
        }
        if (headmountStringName != null)
        {
          this.UIThread(() =>
          {

            // If the current item lacks the prefix, the first item that has it is selected; the
            // combo boxes on both forms are then disabled, even if no item matched.
            if (!headmountComboBox.SelectedItem.ToString().StartsWith(headmountStringName))
            {
              for (int i = 0; i < headmountComboBox.Items.Count; i++)
              {
                string itemName = (string)headmountComboBox.Items[i];
                if (itemName.StartsWith(headmountStringName))
                {
                  headmountComboBox.SelectedIndex = i;
                  break;
                }
              }
            }
            headmountComboBox.Enabled = false;
            if (simpleForm != null)
            {
              simpleForm.headMountComboEnabled(false);
            }
          });
        }
      }
    }

    /// <summary>
    /// Sets the IPD track bar from outside code.
    /// </summary>
    public void externalIpd(int val)
    {
      ipdTrackBar.Value = val;
    }

    /// <summary>
    /// Stores the raw track bar value as absIpd before sending, so later screen-centre-x commands
    /// use the new IPD.
    /// </summary>
    private void ipdTrackBar_ValueChanged(object sender, EventArgs e)
    {
      settings.currentParams.absIpd = ipdTrackBar.Value;
      uiManager.sendIpd(settings.currentParams, ipdTrackBar.Value);
    }

    /// <summary>
    /// Stores each known lens value in currentParams and sends it divided by 1000; unknown command
    /// ids are neither stored nor sent.
    /// </summary>
    internal void externalLensCmd(int cmd, int value, bool updateIpd = true)
    {
      switch (cmd)
      {
        case 17: //cmd == 17 screen center x
          settings.currentParams.absScreenCenterX = value;
          // Screen centre x is shifted by half the IPD's offset from 0.5: a value of 500 with
          // absIpd 600 sends 0.5 + (0.6 - 0.5) / 2 = 0.55.
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f + ((settings.currentParams.absIpd / 1000.0f - 0.5f) / 2));
          break;
        case 18: //cmd == 18 screen center y
          settings.currentParams.absScreenCenterY = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        case 19: //cmd == 19 lens center x
          settings.currentParams.absLensCenterX = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        case 20: //cmd == 20 lens center y
          settings.currentParams.absLensCenterY = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        case 21: //cmd == 21 scale x
          settings.currentParams.absScaleX = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        case 22: //cmd == 22 scale y
          settings.currentParams.absScaleY = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        case 25: //cmd == 25 warp x
          settings.currentParams.absWarpX = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        case 26: //cmd == 26 warp y
          settings.currentParams.absWarpY = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        case 27: //cmd == 27 warp z
          settings.currentParams.absWarpZ = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        case 29:
          settings.currentParams.absChroma = value;
          uiManager.sendAbsLensCmd(cmd, value / 1000.0f);
          break;
        default:
          //IGNORED
          break;
      }
    }
    # endregion event handlers

  }
}
