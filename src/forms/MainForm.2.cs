/*
 * Turns the main form's controls and lens calibration into a saved settings profile and back, and
 * applies headset lens presets. serialiseJson reads the settings on the UI thread into a flat
 * string-to-string dictionary and writes it as one JSON object. deserialiseJson parses the same
 * keys and pushes them back into the controls and settings.currentParams, so the key names in the
 * two methods must stay in step. The Save, Save As and Load menu handlers go through saveSettings
 * and loadSettings, which add file I/O, a status message and updateLastFilePath around them.
 * setLensDefaults fills settings.defaultParams from the headmounts table and can reset calibration
 * through uiManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tgui.actions;
using System.IO;
using tgui.utils;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using tgui.data;
using System.Drawing.Imaging;
using Newtonsoft.Json.Linq;
using static tgui.data.UIConsts;
using static tgui.Program;
using tgui.lang;
using System.Runtime.InteropServices;

namespace tgui.forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sets the lens calibration parameters, depending custom / presets, reset, etc
        /// </summary>
        /// <param name="hmdName"></param>
        /// <param name="reset"></param>
        void setLensDefaults(string hmdName, bool reset)
        {
            // Starts at -1, and that is what resetCalibration receives when the IPD slider sits at
            // 500, the value deserialiseJson loads when no absolute IPD was saved. Example: a
            // slider at 520 gives ipdValue 520, while a slider at 500 keeps -1.
            int ipdValue = -1;
            // The slider is a control, so it is read inside UIThread. ipdValue is captured by the
            // lambda and used later in the reset branch.
            this.UIThread(() =>
            {
                if (ipdTrackBar.Value != 500)
                {
                    ipdValue = ipdTrackBar.Value;
                }
            });
            // Custom headset path: it is taken only when adjustCustomLens was set and the name is
            // the custom one. It skips the preset lookup and the reset branch entirely.
            if (adjustCustomLens && CUSTOM_HEADMOUNT_NAME.Equals(hmdName))
            {
                // currentParams.copy is called with defaultParams. On this path defaultParams is
                // not refreshed from the preset table.
                settings.currentParams.copy(settings.defaultParams);
            } else
            {
                // Preset path: the lookup and the optional reset run together as one UIThread
                // delegate.
                this.UIThread(() =>
                {
                    if (headmounts != null)
                    {
                        // getJToken picks the entry whose "name" equals hmdName. When no entry
                        // matches, defaultParams keeps its previous values, but a requested reset
                        // still runs below.
                        var headmountSettings = headmounts.getJToken("name", hmdName);
                        if (headmountSettings != null)
                        {
                            // Reported only when a matching preset entry was found.
                            tgui.utils.Analytics.getInstance().headmount(hmdName);
                            try
                            {
                                // absValues decides which set of fields the preset fills. Any
                                // exception while reading it falls back to the relative set.
                                settings.defaultParams.absoluteValues = headmountSettings.Value<bool>("absValues");
                            }
                            catch
                            {
                                // Backwards compatibility
                                settings.defaultParams.absoluteValues = false;
                            }
                            // Absolute presets fill only the abs fields and relative presets only
                            // the plain fields, so the other set in defaultParams keeps whatever
                            // it held before. Each key is read as an int from the same preset
                            // entry.
                            if (settings.defaultParams.absoluteValues)
                            {
                                settings.defaultParams.absScaleX = headmountSettings.Value<int>("scaleX");
                                settings.defaultParams.absScaleY = headmountSettings.Value<int>("scaleY");
                                settings.defaultParams.absScaleInX = headmountSettings.Value<int>("scaleInX");
                                settings.defaultParams.absScaleInY = headmountSettings.Value<int>("scaleInY");
                                settings.defaultParams.absScreenCenterX = headmountSettings.Value<int>("screenCenterX");
                                settings.defaultParams.absScreenCenterY = headmountSettings.Value<int>("screenCenterY");
                                settings.defaultParams.absLensCenterX = headmountSettings.Value<int>("lensCenterX");
                                settings.defaultParams.absLensCenterY = headmountSettings.Value<int>("lensCenterY");
                                settings.defaultParams.absWarpX = headmountSettings.Value<int>("warpX");
                                settings.defaultParams.absWarpY = headmountSettings.Value<int>("warpY");
                                settings.defaultParams.absWarpZ = headmountSettings.Value<int>("warpZ");
                                settings.defaultParams.absWarpW = headmountSettings.Value<int>("warpW");
                                settings.defaultParams.absChroma = headmountSettings.Value<int>("chroma");
                            }
                            else
                            {
                                settings.defaultParams.scaleX = headmountSettings.Value<int>("scaleX");
                                settings.defaultParams.scaleY = headmountSettings.Value<int>("scaleY");
                                settings.defaultParams.scaleInX = headmountSettings.Value<int>("scaleInX");
                                settings.defaultParams.scaleInY = headmountSettings.Value<int>("scaleInY");
                                settings.defaultParams.screenCenterX = headmountSettings.Value<int>("screenCenterX");
                                settings.defaultParams.screenCenterY = headmountSettings.Value<int>("screenCenterY");
                                settings.defaultParams.lensCenterX = headmountSettings.Value<int>("lensCenterX");
                                settings.defaultParams.lensCenterY = headmountSettings.Value<int>("lensCenterY");
                                settings.defaultParams.warpX = headmountSettings.Value<int>("warpX");
                                settings.defaultParams.warpY = headmountSettings.Value<int>("warpY");
                                settings.defaultParams.warpZ = headmountSettings.Value<int>("warpZ");
                                settings.defaultParams.warpW = headmountSettings.Value<int>("warpW");
                                settings.defaultParams.absChroma = headmountSettings.Value<int>("chroma");
                            }
                        }
                    }
                    // Runs after the preset fields are filled, and also when headmounts is null or
                    // no preset matched.
                    if (reset)
                    {
                        if (uiManager != null && uiManager.actionProcessor != null)
                        {
                            // resetCalibration receives the captured IPD or -1. A false result
                            // falls back to resetting the stored parameters locally. Without a
                            // uiManager or action processor, the local reset is the only path.
                            bool resetCalibration = uiManager.resetCalibration(ipdValue);
                            if (!resetCalibration)
                            {
                                settings.resetLensCalibrationParameters();
                            }
                        }
                        else
                        {
                            settings.resetLensCalibrationParameters();
                        }
                    }
                });
            }
            // Cleared on every call, so the custom path is taken at most once each time
            // adjustCustomLens is set.
            adjustCustomLens = false;
        }

        internal void setLensCalibration(UISettings.LensCalibrationParams lensParams)
        {
            // There is no null check here, so uiManager must already exist.
            this.uiManager.setCalibration(lensParams);
        }

        internal void saveSettings(String path)
        {
            // The file is overwritten, not appended to, and only once the profile is serialised.
            string json = serialiseJson();
            // If creating or writing the file throws, the method leaves before the saved message
            // and updateLastFilePath, so the remembered path only changes after a write that
            // completed.
            StreamWriter textWriter = new StreamWriter(path);
            textWriter.WriteLine(json);
            textWriter.Close();
            // The localised message is a format string whose placeholder receives the path.
            message(MSG_LEVEL.INFO_HIGH, String.Format(Localisation.getInstance().getMsg("msgSaved"), path));
            updateLastFilePath(path);
        }

        private void loadSettings(String path)
        {
            // The whole file is read into memory before any parsing.
            StreamReader textReader = new StreamReader(path);
            string json = textReader.ReadToEnd();
            textReader.Close();

            // deserialiseJson shows its own error for empty or truncated text and returns. The two
            // following lines still run, so the path is recorded and reported as loaded.
            deserialiseJson(json);
            updateLastFilePath(path);
            message(MSG_LEVEL.INFO_HIGH, String.Format(Localisation.getInstance().getMsg("msgLoaded"), path));
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no remembered config path, the menu item does nothing; it does not fall back to
            // Save As.
            if (!Properties.Settings.Default.configFile.Equals(""))
            {
                saveSettings(Properties.Settings.Default.configFile);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.configFile.Equals(""))
            {
                // Starts the dialog in the folder of the last file and preselects that file.
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.configFile);
                saveFileDialog.FileName = Properties.Settings.Default.configFile;
            }
            // Any result other than OK leaves everything unchanged.
            DialogResult res = saveFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                saveSettings(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Builds the profile on the UI thread because every value comes from a control or
        /// settings.currentParams. settingsJson is only assigned inside the delegate, so the method
        /// returns whatever the delegate stored.
        /// </summary>
        public String serialiseJson()
        {
            String settingsJson = null;
            this.UIThread(() =>
            {
                // Every value is a string: check boxes become "1" or "0", combo boxes their
                // SelectedIndex (-1 when nothing is selected), and track bars their integer Value.
                // Add throws on a repeated key, so each key may appear only once.
                Dictionary<String, String> values = new Dictionary<string, string>();
                ActionProcessor inputClient = UIManager.getActionProcessor();
                // Always written as 0. That passes the version >= 0 check in deserialiseJson and
                // so enables the block of settings read there.
                values.Add("settingsVersion", 0.ToString());
                values.Add("videoPortTextBox", this.videoPortTextBox.Text);
                values.Add("sensorPortTextBox", this.sensorPortTextBox.Text);
                values.Add("hotspotSsidTextBox", this.hotspotSsidTextBox.Text);
                values.Add("hotspotPwdTextBox", this.hotspotPwdTextBox.Text);
                // Saved as checked even with a custom address. On load, deserialiseJson clears it
                // again unless the address matches its fixed literal.
                values.Add("forcedIPCheckBox", this.forcedIPCheckBox.Checked ? "1" : "0");
                values.Add("forcedIPTextBox", this.forcedIPTextBox.Text);
                values.Add("fake3DComboBox", this.fake3DComboBox.SelectedIndex.ToString());
                values.Add("fakeRollCheckBox", this.fakeRollCheckBox.Checked ? "1" : "0");
                values.Add("motionBoostCheckBox", this.motionBoostCheckBox.Checked ? "1" : "0");
                // Several keys differ from their control names: qualityComboBox holds
                // sizeComboBox, dynamicQualityCheckBox holds dynamicSizeQualityCheckBox, and
                // scaleX/Y/ZTrackBar hold the position scale bars. deserialiseJson reads these
                // same keys, so renaming one side alone loses the value.
                values.Add("qualityComboBox", this.sizeComboBox.SelectedIndex.ToString());
                values.Add("fastScalingCheckBox", this.fastScalingCheckBox.Checked ? "1" : "0");
                values.Add("dynamicQualityCheckBox", this.dynamicSizeQualityCheckBox.Checked ? "1" : "0");
                values.Add("compressionTrackBar", this.compressionTrackBar.Value.ToString());
                values.Add("dynamicCompressionQualityCheckBox", this.dynamicCompressionQualityCheckBox.Checked ? "1" : "0");
                // The V2 key is the only capture mode key deserialiseJson reads; a file without it
                // loads as index 0.
                values.Add("captureModeComboBoxV2", this.captureModeComboBox.SelectedIndex.ToString());
                values.Add("captureCursorCheckBox", this.captureCursorCheckBox.Checked ? "1" : "0");
                values.Add("maxFrameRateTextBox", this.maxFrameRateTextBox.Text);
                values.Add("headmountComboBox", this.headmountComboBox.SelectedIndex.ToString());
                values.Add("sensorTypeComboBox", this.sensorTypeComboBox.SelectedIndex.ToString());
                values.Add("trackIRFixCheckBox", this.trackIRFixCheckBox.Checked ? "1" : "0");
                // Action keys are named after the buttons because deseraliseAction looks them up
                // by button.Name. Unassigned actions are left out, and loading then leaves that
                // action unchanged.
                if (inputClient.getAction(ActionProcessor.ACTION.LEFT) != null)
                {
                    values.Add("leftActionButton", serialiseAction(inputClient.getAction(ActionProcessor.ACTION.LEFT)));
                }
                if (inputClient.getAction(ActionProcessor.ACTION.IGNORE) != null)
                {
                    values.Add("ignoreActionButton", serialiseAction(inputClient.getAction(ActionProcessor.ACTION.IGNORE)));
                }
                if (inputClient.getAction(ActionProcessor.ACTION.RIGHT) != null)
                {
                    values.Add("rightActionButton", serialiseAction(inputClient.getAction(ActionProcessor.ACTION.RIGHT)));
                }
                if (inputClient.getAction(ActionProcessor.ACTION.SENSOR_RESET) != null)
                {
                    values.Add("sensorResetActionButton", serialiseAction(inputClient.getAction(ActionProcessor.ACTION.SENSOR_RESET)));
                }
                values.Add("orderYawComboBox", this.orderYawComboBox.SelectedIndex.ToString());
                values.Add("orderPitchComboBox", this.orderPitchComboBox.SelectedIndex.ToString());
                values.Add("orderRollComboBox", this.orderRollComboBox.SelectedIndex.ToString());
                values.Add("predictiveTrackBar", this.predictiveTrackBar.Value.ToString());
                // Both the relative and the absolute lens sets are saved from currentParams,
                // whatever mode is active. On load, the relative set only applies when scaleX is
                // present.
                values.Add("scaleX", settings.currentParams.scaleX.ToString());
                values.Add("scaleY", settings.currentParams.scaleY.ToString());
                values.Add("scaleInX", settings.currentParams.scaleInX.ToString());
                values.Add("scaleInY", settings.currentParams.scaleInY.ToString());
                values.Add("screenCenterX", settings.currentParams.screenCenterX.ToString());
                values.Add("screenCenterY", settings.currentParams.screenCenterY.ToString());
                values.Add("lensCenterX", settings.currentParams.lensCenterX.ToString());
                values.Add("lensCenterY", settings.currentParams.lensCenterY.ToString());
                values.Add("warpX", settings.currentParams.warpX.ToString());
                values.Add("warpY", settings.currentParams.warpY.ToString());
                values.Add("warpZ", settings.currentParams.warpZ.ToString());
                values.Add("warpW", settings.currentParams.warpW.ToString());

                values.Add("absScaleX", settings.currentParams.absScaleX.ToString());
                values.Add("absScaleY", settings.currentParams.absScaleY.ToString());
                values.Add("absScaleInX", settings.currentParams.absScaleInX.ToString());
                values.Add("absScaleInY", settings.currentParams.absScaleInY.ToString());
                values.Add("absScreenCenterX", settings.currentParams.absScreenCenterX.ToString());
                values.Add("absScreenCenterY", settings.currentParams.absScreenCenterY.ToString());
                values.Add("absLensCenterX", settings.currentParams.absLensCenterX.ToString());
                values.Add("absLensCenterY", settings.currentParams.absLensCenterY.ToString());
                values.Add("absWarpX", settings.currentParams.absWarpX.ToString());
                values.Add("absWarpY", settings.currentParams.absWarpY.ToString());
                values.Add("absWarpZ", settings.currentParams.absWarpZ.ToString());
                values.Add("absWarpW", settings.currentParams.absWarpW.ToString());
                values.Add("absChroma", settings.currentParams.absChroma.ToString());
                values.Add("absIpd", settings.currentParams.absIpd.ToString());

                values.Add("scaleYawTrackBar", this.scaleYawTrackBar.Value.ToString());
                values.Add("scalePitchTrackBar", this.scalePitchTrackBar.Value.ToString());
                values.Add("scaleRollTrackBar", this.scaleRollTrackBar.Value.ToString());
                values.Add("invertYawCheckBox", this.invertYawCheckBox.Checked ? "1" : "0");
                values.Add("invertPitchCheckBox", this.invertPitchCheckBox.Checked ? "1" : "0");
                values.Add("invertRollCheckBox", this.invertRollCheckBox.Checked ? "1" : "0");
                values.Add("previewCheckBox", this.previewCheckBox.Checked ? "1" : "0");
                previewCheckBox.Checked = values["previewCheckBox"].Equals("1");
                values.Add("scaleXTrackBar", this.positionScaleXTrackBar.Value.ToString());
                values.Add("scaleYTrackBar", this.positionScaleYTrackBar.Value.ToString());
                values.Add("scaleZTrackBar", this.positionScaleZTrackBar.Value.ToString());
                values.Add("positionPluginNameComboBox", this.positionPluginNameComboBox.SelectedIndex.ToString());
                values.Add("borderFixLeftTrackBar", this.borderFixLeftTrackBar.Value.ToString());
                values.Add("borderFixRightTrackBar", this.borderFixRightTrackBar.Value.ToString());
                values.Add("borderFixTopTrackBar", this.borderFixTopTrackBar.Value.ToString());
                values.Add("borderFixBottomTrackBar", this.borderFixBottomTrackBar.Value.ToString());
                values.Add("zoomTrackBar", this.zoomTrackBar.Value.ToString());
                values.Add("zoomCenterPivotCheckBox", this.zoomCenterPivotCheckBox.Checked ? "1" : "0");
                values.Add("wifiHotspotCheckBox", this.wifiHotspotCheckBox.Checked ? "1" : "0");
                // Records whether the simple form is showing. On load this only sets
                // usingSimpleMode.
                values.Add("simpleMode", simpleForm != null && simpleForm.Visible ? "1" : "0");
                values.Add("deadZoneTrackBar", this.deadZoneTrackBar.Value.ToString());
                values.Add("dpiFixCheckBox", this.dpiFixCheckBox.Checked ? "1" : "0");
                values.Add("precisionMouseCheckBox", this.precisionMouseCheckBox.Checked ? "1" : "0");
                values.Add("queueFramesCheckBox", this.queueFramesCheckBox.Checked ? "1" : "0");
                values.Add("bruteCheckCheckBox", this.bruteCheckCheckBox.Checked ? "1" : "0");
                values.Add("nvidiaOptimizedCheckBox", this.nvidiaOptimizedCheckBox.Checked ? "1" : "0");
                // Colours are stored as HTML colour strings, which ColorTranslator.FromHtml turns
                // back into a Color on load.
                values.Add("lowColorButton", ColorTranslator.ToHtml(this.lowColorButton.BackColor));
                values.Add("highColorButton", ColorTranslator.ToHtml(this.highColorButton.BackColor));
                values.Add("steamVRSourceCheckBox", this.steamVRSourceCheckBox.Checked ? "1" : "0");
                // SelectedItem is cast to TriggerAction, so each trigger combo must have a
                // selection or this throws. The stored value is the item's value, not its index,
                // and setSelection matches on it when loading.
                values.Add("leftTriggerComboBox", ((ComboBoxData.TriggerAction)this.leftTriggerComboBox.SelectedItem).value.ToString());
                values.Add("centerTriggerComboBox", ((ComboBoxData.TriggerAction)this.centerTriggerComboBox.SelectedItem).value.ToString());
                values.Add("rightTriggerComboBox", ((ComboBoxData.TriggerAction)this.rightTriggerComboBox.SelectedItem).value.ToString());
                values.Add("useMoonlightCheckBox", this.useMoonlightCheckBox.Checked ? "1" : "0");
                values.Add("brightnessTrackBar", this.brightnessTrackBar.Value.ToString());
                values.Add("contrastTrackBar", this.contrastTrackBar.Value.ToString());
                values.Add("nsdCheckCheckBox", this.nsdCheckCheckBox.Checked ? "1" : "0");
                values.Add("extSteamVRComboBox", this.extSteamVRComboBox.SelectedIndex.ToString());
                values.Add("headZOffsetTrackBar", this.headZOffsetTrackBar.Value.ToString());
                values.Add("headYOffsetTrackBar", this.headYOffsetTrackBar.Value.ToString());
                values.Add("driftCompensationCheckBox", this.driftCompensationCheckBox.Checked ? "1" : "0");
                values.Add("yawOffsetTrackBar", this.yawOffsetTrackBar.Value.ToString());
                values.Add("pitchOffsetTrackBar", this.pitchOffsetTrackBar.Value.ToString());
                values.Add("steamVRSyncCheckBox", this.steamVRSyncCheckBox.Checked ? "1" : "0");
                values.Add("steamVRIPDtrackBar", this.steamVRIPDtrackBar.Value.ToString());
                values.Add("steamVRHookCaptureCheckBox", this.steamVRHookCaptureCheckBox.Checked ? "1" : "0");

                // Produces one flat JSON object of string values. The action entries are
                // themselves JSON text, so they appear as escaped strings inside it.
                settingsJson = JsonConvert.SerializeObject(values);
            });
            return settingsJson;
        }


        private String serialiseAction(ActionProcessor.ActionData actionData)
        {
            // Only actionName and deviceId are kept; these two keys are exactly what
            // deseraliseAction reads back.
            return JsonConvert.SerializeObject(new Dictionary<String, String>() { { "actionName", actionData.actionName }, { "deviceId", actionData.deviceId } });
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.configFile.Equals(""))
            {
                // Opens in the folder of the last file; unlike Save As, the file name is not
                // preselected.
                openFileDialog.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.configFile);
            }
            DialogResult res = openFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                loadSettings(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Restores the controls and currentParams from text written by serialiseJson. Keys read
        /// with a bare indexer are required: a missing one or a bad number throws out of the UI
        /// delegate, and every control set before it stays changed. Keys inside try blocks or
        /// behind ContainsKey are optional.
        /// </summary>
        public void deserialiseJson(String input)
        {
            // Cheap sanity check: empty text, or text not ending in a closing brace such as a
            // truncated file, is rejected with an error message and nothing is changed.
            if (String.IsNullOrWhiteSpace(input) || !input.Trim().EndsWith("}"))
            {
                message(MSG_LEVEL.INFO_ERROR, String.Format(Localisation.getInstance().getMsg("errSettingsLoad"), ": Bad config, using defaults"));
                return;
            }
            this.UIThread(() =>
            {
                // Every value must convert to a string, which matches what serialiseJson writes.
                Dictionary<String, String> values = JsonConvert.DeserializeObject<Dictionary<String, String>>(input);
                ActionProcessor inputClient = UIManager.getActionProcessor();
                // The port, hotspot and address texts are copied verbatim, with no validation
                // here.
                this.videoPortTextBox.Text = values["videoPortTextBox"];
                this.sensorPortTextBox.Text = values["sensorPortTextBox"];
                this.hotspotSsidTextBox.Text = values["hotspotSsidTextBox"];
                this.hotspotPwdTextBox.Text = values["hotspotPwdTextBox"];
                // The saved check state is held back until the address text is known.
                bool tmpIPCheck = values["forcedIPCheckBox"].Equals("1");
                this.forcedIPTextBox.Text = values["forcedIPTextBox"];
                // The check box is restored only when the address equals the fixed literal. Any
                // other text leaves it unchecked, even if it was saved checked.
                if (!this.forcedIPTextBox.Text.Equals("192.168.42.129"))
                {
                    // Must be a custom IP
                    this.forcedIPCheckBox.Checked = false;
                } else
                {
                    this.forcedIPCheckBox.Checked = tmpIPCheck;
                }
                // A SelectedIndex outside the combo's items throws, and this one has no range
                // guard.
                this.fake3DComboBox.SelectedIndex = int.Parse(values["fake3DComboBox"]);
                try
                {
                    this.fakeRollCheckBox.Checked = values["fakeRollCheckBox"].Equals("1");
                } catch
                {
                    // Backwards compatibility
                }
                this.motionBoostCheckBox.Checked = values["motionBoostCheckBox"].Equals("1");
                // These try blocks let files that lack a key load anyway; the control simply keeps
                // its current value.
                try
                {
                    sizeComboBox.SelectedIndex = int.Parse(values["qualityComboBox"]);
                }
                catch
                {
                    // New version
                }
                try
                {
                    dynamicSizeQualityCheckBox.Checked = values["dynamicQualityCheckBox"].Equals("1");
                }
                catch
                {
                    // New version
                }
                // Both settings share one try, so a file without compressionTrackBar also skips
                // the dynamic compression box. A track bar value outside its minimum and maximum
                // throws as well and is swallowed here.
                try
                {
                    compressionTrackBar.Value = int.Parse(values["compressionTrackBar"]);
                    dynamicCompressionQualityCheckBox.Checked = values["dynamicCompressionQualityCheckBox"].Equals("1");
                }
                catch
                {
                    // New version
                }
                // A missing key resets the mode to the first entry instead of keeping the current
                // one.
                if (values.ContainsKey("captureModeComboBoxV2"))
                {
                    captureModeComboBox.SelectedIndex = int.Parse(values["captureModeComboBoxV2"]);
                }
                else
                {
                    captureModeComboBox.SelectedIndex = 0;
                }
                // Logging failures are ignored so they cannot stop the load.
                try
                {
                    Utils.miniLog("Capture mode " + captureModeComboBox.SelectedIndex + " " + captureModeComboBox.SelectedText + " " + captureModeComboBox.SelectedValue);
                } catch
                {
                }
                this.captureCursorCheckBox.Checked = values["captureCursorCheckBox"].Equals("1");
                this.maxFrameRateTextBox.Text = values["maxFrameRateTextBox"];
                // Guarded so that a sensor index beyond this list's item count is ignored rather
                // than throwing. The value is parsed twice.
                if (int.Parse(values["sensorTypeComboBox"]) < this.sensorTypeComboBox.Items.Count) {
                    this.sensorTypeComboBox.SelectedIndex = int.Parse(values["sensorTypeComboBox"]);
                }
                this.trackIRFixCheckBox.Checked = values["trackIRFixCheckBox"].Equals("1");
                this.orderYawComboBox.SelectedIndex = int.Parse(values["orderYawComboBox"]);
                this.orderPitchComboBox.SelectedIndex = int.Parse(values["orderPitchComboBox"]);
                this.orderRollComboBox.SelectedIndex = int.Parse(values["orderRollComboBox"]);
                // Each call restores one button's action, and only if its key is present.
                deseraliseAction(inputClient, values, this.leftActionButton, ActionProcessor.ACTION.LEFT);
                deseraliseAction(inputClient, values, this.ignoreActionButton, ActionProcessor.ACTION.IGNORE);
                deseraliseAction(inputClient, values, this.rightActionButton, ActionProcessor.ACTION.RIGHT);
                deseraliseAction(inputClient, values, this.sensorResetActionButton, ActionProcessor.ACTION.SENSOR_RESET);
                if (values.ContainsKey("headmountComboBox"))
                {
                    int vv = int.Parse(values["headmountComboBox"]);
                    // Same guard as the sensor type: an index beyond the preset list keeps the
                    // current headset.
                    if (vv < this.headmountComboBox.Items.Count)
                    {
                        this.headmountComboBox.SelectedIndex = vv;
                    }
                }
                // scaleX acts as the marker for the relative set; once it is present, all twelve
                // keys are required.
                if (values.ContainsKey("scaleX"))
                {
                    settings.currentParams.scaleX = int.Parse(values["scaleX"]);
                    settings.currentParams.scaleY = int.Parse(values["scaleY"]);
                    settings.currentParams.scaleInX = int.Parse(values["scaleInX"]);
                    settings.currentParams.scaleInY = int.Parse(values["scaleInY"]);
                    settings.currentParams.screenCenterX = int.Parse(values["screenCenterX"]);
                    settings.currentParams.screenCenterY = int.Parse(values["screenCenterY"]);
                    settings.currentParams.lensCenterX = int.Parse(values["lensCenterX"]);
                    settings.currentParams.lensCenterY = int.Parse(values["lensCenterY"]);
                    settings.currentParams.warpX = int.Parse(values["warpX"]);
                    settings.currentParams.warpY = int.Parse(values["warpY"]);
                    settings.currentParams.warpZ = int.Parse(values["warpZ"]);
                    settings.currentParams.warpW = int.Parse(values["warpW"]);
                }

                // The abs values are applied one by one. A failure part way through keeps the ones
                // already set and then resets only absIpd to 500. Example: a file with absScaleX
                // but no absIpd sets the scales, centres and warps, then absIpd becomes 500.
                try
                {
                    settings.currentParams.absScaleX = int.Parse(values["absScaleX"]);
                    settings.currentParams.absScaleY = int.Parse(values["absScaleY"]);
                    // Scale-in is fixed at 900 on every load; the saved absScaleInX and
                    // absScaleInY are never read.
                    settings.currentParams.absScaleInX = 900;
                    settings.currentParams.absScaleInY = 900;
                    settings.currentParams.absScreenCenterX = int.Parse(values["absScreenCenterX"]);
                    settings.currentParams.absScreenCenterY = int.Parse(values["absScreenCenterY"]);
                    settings.currentParams.absLensCenterX = int.Parse(values["absLensCenterX"]);
                    settings.currentParams.absLensCenterY = int.Parse(values["absLensCenterY"]);
                    settings.currentParams.absWarpX = int.Parse(values["absWarpX"]);
                    settings.currentParams.absWarpY = int.Parse(values["absWarpY"]);
                    settings.currentParams.absWarpZ = int.Parse(values["absWarpZ"]);
                    settings.currentParams.absWarpW = int.Parse(values["absWarpW"]);
                    settings.currentParams.absChroma = int.Parse(values["absChroma"]);
                    settings.currentParams.absIpd = int.Parse(values["absIpd"]);
                }
                catch 
                {
                    // Normal if they didnt already adjust for absolute mode
                    settings.currentParams.absIpd = 500;
                }
                // 500 is the value setLensDefaults treats as no IPD override, passing -1 to
                // resetCalibration.
                ipdTrackBar.Value = settings.currentParams.absIpd;
                // The three rotation scales and the combined slider are set while holding the lock
                // on simpleRotationSensitivityTrackBar, so code locking the same control sees them
                // change together.
                lock (simpleRotationSensitivityTrackBar)
                {
                    scaleYawTrackBar.Value = int.Parse(values["scaleYawTrackBar"]);
                    scalePitchTrackBar.Value = int.Parse(values["scalePitchTrackBar"]);
                    scaleRollTrackBar.Value = int.Parse(values["scaleRollTrackBar"]);
                    // The combined slider shows their integer mean. For example, 100, 100 and 101
                    // give 301 / 3 = 100. The result must lie inside that slider's range.
                    simpleRotationSensitivityTrackBar.Value = (scaleYawTrackBar.Value + scalePitchTrackBar.Value + scaleRollTrackBar.Value) / 3;
                }
                invertYawCheckBox.Checked = values["invertYawCheckBox"].Equals("1");
                invertPitchCheckBox.Checked = values["invertPitchCheckBox"].Equals("1");
                invertRollCheckBox.Checked = values["invertRollCheckBox"].Equals("1");
                // Missing or invalid keys fall back to fixed defaults: precision mouse and brute
                // check default to on, and the others in this run default to off.
                try
                {
                    dpiFixCheckBox.Checked = values["dpiFixCheckBox"].Equals("1");
                }
                catch
                {
                    // Backwards compatibility, default value
                    dpiFixCheckBox.Checked = false;
                }
                try
                {
                    precisionMouseCheckBox.Checked = values["precisionMouseCheckBox"].Equals("1");
                }
                catch
                {
                    // Backwards compatibility, default value
                    precisionMouseCheckBox.Checked = true;
                }
                try
                {
                    queueFramesCheckBox.Checked = values["queueFramesCheckBox"].Equals("1");
                }
                catch
                {
                    // Backwards compatibility, default value
                    queueFramesCheckBox.Checked = false;
                }
                try
                {
                    bruteCheckCheckBox.Checked = values["bruteCheckCheckBox"].Equals("1");
                }
                catch
                {
                    // Backwards compatibility, default value
                    bruteCheckCheckBox.Checked = true;
                }
                try
                {
                    nvidiaOptimizedCheckBox.Checked = values["nvidiaOptimizedCheckBox"].Equals("1");
                }
                catch
                {
                    // Backwards compatibility, default value
                    nvidiaOptimizedCheckBox.Checked = false;
                }
                try
                {
                    fastScalingCheckBox.Checked = values["fastScalingCheckBox"].Equals("1");
                }
                catch
                {
                    // Backwards compatibility, default value
                    fastScalingCheckBox.Checked = false;
                }
                try
                {
                    // serialiseJson always writes version 0, so this block runs for any file it
                    // produced; files without the key skip it.
                    if (values.ContainsKey("settingsVersion"))
                    {
                        int version = int.Parse(values["settingsVersion"]);
                        if (version >= 0) {
                            var predictive = int.Parse(values["predictiveTrackBar"]);
                            predictiveTrackBar.Value = predictive;
                            // Preview and the settings below it are only restored through this
                            // versioned block.
                            previewCheckBox.Checked = values["previewCheckBox"].Equals("1");
                            positionScaleXTrackBar.Value = int.Parse(values["scaleXTrackBar"]);
                            positionScaleYTrackBar.Value = int.Parse(values["scaleYTrackBar"]);
                            positionScaleZTrackBar.Value = int.Parse(values["scaleZTrackBar"]);
                            // The saved plugin index is always kept in loadedPositionPluginIndex,
                            // but the combo is only set when it already has that many items.
                            loadedPositionPluginIndex = int.Parse(values["positionPluginNameComboBox"]);
                            if (this.positionPluginNameComboBox.Items.Count > loadedPositionPluginIndex)
                            {
                                this.positionPluginNameComboBox.SelectedIndex = loadedPositionPluginIndex;
                            }
                            borderFixLeftTrackBar.Value = int.Parse(values["borderFixLeftTrackBar"]);
                            borderFixRightTrackBar.Value = int.Parse(values["borderFixRightTrackBar"]);
                            borderFixTopTrackBar.Value = int.Parse(values["borderFixTopTrackBar"]);
                            borderFixBottomTrackBar.Value = int.Parse(values["borderFixBottomTrackBar"]);
                            zoomTrackBar.Value = int.Parse(values["zoomTrackBar"]);
                            zoomCenterPivotCheckBox.Checked = values["zoomCenterPivotCheckBox"].Equals("1");
                            // Even inside the versioned block, the hotspot flag is optional.
                            if (values.ContainsKey("wifiHotspotCheckBox"))
                            {
                                wifiHotspotCheckBox.Checked = values["wifiHotspotCheckBox"].Equals("1");
                            }
                        }
                    }
                } catch (IOException e)
                {
                    message(MSG_LEVEL.INFO_ERROR, String.Format(Localisation.getInstance().getMsg("errSettingsLoad"), e.Message));
                }
                if (values.ContainsKey("simpleMode"))
                {
                    // Only the flag is set; the simple form itself is not shown here.
                    usingSimpleMode = values["simpleMode"].Equals("1");
                }
                if (values.ContainsKey("deadZoneTrackBar"))
                {
                    this.deadZoneTrackBar.Value = int.Parse(values["deadZoneTrackBar"]);
                }
                // A bad or missing colour is ignored. If the first parses and the second fails,
                // only the low colour changes.
                try
                {
                    lowColorButton.BackColor = ColorTranslator.FromHtml(values["lowColorButton"]);
                    highColorButton.BackColor = ColorTranslator.FromHtml(values["highColorButton"]);
                }
                catch (Exception)
                {
                }
                if (values.ContainsKey("steamVRSourceCheckBox"))
                {
                    steamVRSourceCheckBox.Checked = values["steamVRSourceCheckBox"].Equals("1");
                }
                // Only the left key is checked; once it exists, the center and right keys are
                // required too.
                if (values.ContainsKey("leftTriggerComboBox"))
                {
                    ComboBoxData.TriggerAction.setSelection(this.leftTriggerComboBox, values["leftTriggerComboBox"]);
                    ComboBoxData.TriggerAction.setSelection(this.centerTriggerComboBox, values["centerTriggerComboBox"]);
                    ComboBoxData.TriggerAction.setSelection(this.rightTriggerComboBox, values["rightTriggerComboBox"]);
                }
                if (values.ContainsKey("useMoonlightCheckBox"))
                {
                    useMoonlightCheckBox.Checked = values["useMoonlightCheckBox"].Equals("1");
                }
                if (values.ContainsKey("brightnessTrackBar"))
                {
                    brightnessTrackBar.Value = int.Parse(values["brightnessTrackBar"]);
                }
                if (values.ContainsKey("contrastTrackBar"))
                {
                    contrastTrackBar.Value = int.Parse(values["contrastTrackBar"]);
                }
                if (values.ContainsKey("nsdCheckCheckBox"))
                {
                    nsdCheckCheckBox.Checked = values["nsdCheckCheckBox"].Equals("1");
                }
                // From here on, newer keys get fixed defaults when absent: zero for the offsets
                // and the first entry for extSteamVR. The remaining check boxes and the SteamVR
                // IPD keep their current values.
                if (values.ContainsKey("extSteamVRComboBox"))
                {
                    extSteamVRComboBox.SelectedIndex = int.Parse(values["extSteamVRComboBox"]);
                } else
                {
                    // In case this is the first time using the new options
                    extSteamVRComboBox.SelectedIndex = 0;
                }
                if (values.ContainsKey("headZOffsetTrackBar"))
                {
                    headZOffsetTrackBar.Value = int.Parse(values["headZOffsetTrackBar"]);
                }
                else
                {
                    headZOffsetTrackBar.Value = 0;
                }
                if (values.ContainsKey("headYOffsetTrackBar"))
                {
                    headYOffsetTrackBar.Value = int.Parse(values["headYOffsetTrackBar"]);
                }
                else
                {
                    headYOffsetTrackBar.Value = 0;
                }

                if (values.ContainsKey("driftCompensationCheckBox"))
                {
                    driftCompensationCheckBox.Checked = values["driftCompensationCheckBox"].Equals("1");
                }
                if (values.ContainsKey("yawOffsetTrackBar"))
                {
                    yawOffsetTrackBar.Value = int.Parse(values["yawOffsetTrackBar"]);
                }
                else
                {
                    yawOffsetTrackBar.Value = 0;
                }
                if (values.ContainsKey("pitchOffsetTrackBar"))
                {
                    pitchOffsetTrackBar.Value = int.Parse(values["pitchOffsetTrackBar"]);
                }
                else
                {
                    pitchOffsetTrackBar.Value = 0;
                }

                if (values.ContainsKey("steamVRSyncCheckBox"))
                {
                    steamVRSyncCheckBox.Checked = values["steamVRSyncCheckBox"].Equals("1");
                }
                if (values.ContainsKey("steamVRIPDtrackBar"))
                {
                    steamVRIPDtrackBar.Value = int.Parse(values["steamVRIPDtrackBar"]);
                }
                if (values.ContainsKey("steamVRHookCaptureCheckBox"))
                {
                    steamVRHookCaptureCheckBox.Checked = values["steamVRHookCaptureCheckBox"].Equals("1");
                }
            });
        }

        /// <summary>
        /// Restores a position action from the nested JSON stored under the button's name. Only
        /// actionName is used; deviceId is ignored. The button caption is set to the action name
        /// through button.UIThread.
        /// </summary>
        private void deseralisePositioAction(ActionProcessor inputClient, Dictionary<String, String> values, String actionUiName, Button button)
        {
            if (values.ContainsKey(button.Name))
            {
                Dictionary<String, String> actionValues = JsonConvert.DeserializeObject<Dictionary<String, String>>(values[button.Name]);
                inputClient.setPositionAction(button, actionUiName, actionValues["actionName"]);
                button.UIThread(() => {
                    button.Text = actionValues["actionName"];
                });
            }
        }

        /// <summary>
        /// Parses the nested JSON written by serialiseAction and hands the device and action names
        /// to grabAction. A missing key leaves the current action in place, while an entry lacking
        /// deviceId or actionName throws.
        /// </summary>
        private void deseraliseAction(ActionProcessor inputClient, Dictionary<String, String> values, Button button, ActionProcessor.ACTION action)
        {
            if (values.ContainsKey(button.Name))
            {
                Dictionary<String, String> actionValues = JsonConvert.DeserializeObject<Dictionary<String, String>>(values[button.Name]);
                inputClient.grabAction(button, action, actionValues["deviceId"], actionValues["actionName"]);
            }
        }

        /// <summary>
        /// Each call adds another subscription, so calling it twice makes the handler run twice per
        /// click.
        /// </summary>
        public void setBigSwitch_Click(EventHandler clickEvent)
        {
            this.bigSwitchButton.Click += new EventHandler(clickEvent);
        }

        /// <summary>
        /// The EventHandler is wrapped as a FormClosingEventHandler, so it receives the
        /// FormClosingEventArgs typed as plain EventArgs.
        /// </summary>
        internal void setFormClose(EventHandler clickEvent)
        {
            this.FormClosing += new FormClosingEventHandler(clickEvent);
        }
    }
}
