/*
 * Holds MainForm's event handlers and the "external" methods through which other components set
 * this form's controls, lens settings, HUD fix presets, update checks, position-tracker colours,
 * shutdown and licensing. Most external setters wrap their control change in UIThread, so the
 * control is touched on its own thread and any change handlers attached to it run as if the user
 * had made the change. HUD fix presets are .hud files in a TrinusVR folder under the user's
 * Personal folder; each line is a JSON float array that is handed to uiManager. License state
 * lives in Properties.Settings.Default across starts: checkLicensed and
 * activateLicenseButton_Click start requests, and licensingResponse records their outcome in
 * validated, validationDate and validationAttempts.
 */
using System;
using System.Windows.Forms;
using tgui.data;
using tgui.lang;
using tgui.sensor;
using tgui.utils;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace tgui.forms {
    public partial class MainForm : Form {

        private void adjustLensButton_Click(object sender, EventArgs e) {
            externalStartLensCalibration();
        }

        /// <summary>
        /// Only offers sharing once absolute lens values exist. It builds a text block from each
        /// absolute parameter divided by 10 and shows it in a ShareLensForm for the user to copy.
        /// </summary>
        private void shareLensButton_Click(object sender, EventArgs e) {
            if (settings.currentParams.absoluteValues) {
                var form = new ShareLensForm(
                    "Post the lens configuration details below on the forum. Thanks!",
                     "[Head mount model (e.g. Homido)] [Phone display size (e.g. 5.1')]\r\nScreen X: " + (settings.currentParams.absScreenCenterX / 10) + "\r\nScreen Y: " + (settings.currentParams.absScreenCenterY / 10) + "\r\nLens X: " + (settings.currentParams.absLensCenterX / 10) + "\r\nLens Y: " + (settings.currentParams.absLensCenterY / 10) + "\r\nScale X: " + (settings.currentParams.absScaleX / 10) + "\r\nScale Y: " + (settings.currentParams.absScaleY / 10) + "\r\nWarp X: " + (settings.currentParams.absWarpX / 10) + "\r\nWarp Y: " + (settings.currentParams.absWarpY / 10) + "\r\nWarp Z: " + (settings.currentParams.absWarpZ / 10) + "\r\nChroma: " + (settings.currentParams.absChroma / 10) + "\r\n"
                 );
                form.ShowDialog();
            } else {
                MessageBox.Show("You need to customize your lens parameters first!");
            }
        }

        /// <summary>
        /// Opens the lens calibration window on the current frame, switching the head mount to the
        /// custom entry in this form and, when it is shown, in the simple form.
        /// </summary>
        internal void externalStartLensCalibration() {
            // adjustCustomLens is only raised when absolute values are already stored. Otherwise
            // the calibration starts from whatever the custom entry produces.
            if (settings.currentParams.absoluteValues) {
                adjustCustomLens = true;
            }
            headmountComboBox.SelectedItem = CUSTOM_HEADMOUNT_NAME;
            if (simpleForm != null && simpleForm.Visible) {
                simpleForm.setSelectedHeadmountAndSize(CUSTOM_HEADMOUNT_NAME);
            }

            // Reuses the existing calibration window unless it was never created or has been
            // closed and disposed. init is called in both cases, so a reused window still gets the
            // current frame and fake 3D mode.
            if (lensCalibration == null || lensCalibration.IsDisposed) {
                lensCalibration = new LensCalibration();
            }
            lensCalibration.init(this, settings, uiManager.getBitmapCopy(), settings.fake3dMode);


            // The window is placed relative to whichever form the user is looking at: the simple
            // form when it is visible, otherwise this form. It opens 100 pixels right of and below
            // that form's corner.
            Control c = simpleForm != null && simpleForm.Visible ? simpleForm : (Control)this;
            c.UIThread(delegate {
                lensCalibration.Show();
                lensCalibration.Location = new Point(c.Location.X + 100, c.Location.Y + 100);
            });

        }

        internal void externalSensorReset() {
            uiManager.sendCmd(14, 0);
        }

        /// <summary>
        /// Selects a head mount by its display name. A name that is not in the list leaves the
        /// selection unchanged.
        /// </summary>
        internal void externalHeadmount(string name) {
            this.UIThread(delegate {
                this.headmountComboBox.SelectedItem = name;
            });
        }

        /// <summary>
        /// Selects a head mount by list position. The index must be within the combo box's item
        /// range.
        /// </summary>
        internal void externalHeadmount(int index) {
            this.UIThread(delegate {
                this.headmountComboBox.SelectedIndex = index;
            });
        }


        internal void externalMotionBoost(bool active) {
            this.UIThread(delegate {
                this.motionBoostCheckBox.Checked = active;
            });
        }

        internal void externalDynamicQuality(bool active) {
            this.UIThread(delegate {
                this.dynamicSizeQualityCheckBox.Checked = active;
            });
        }

        /// <summary>
        /// The dead zone is a slider, so this on/off switch maps to slider value 3 when on and 0
        /// when off.
        /// </summary>
        internal void externalDeadZone(bool active) {
            this.UIThread(delegate {
                this.deadZoneTrackBar.Value = active ? 3 : 0;
            });
        }

        internal void externalPrecisionMouse(bool active) {
            this.UIThread(delegate {
                this.precisionMouseCheckBox.Checked = active;
            });
        }

        internal void externalFakeRoll(bool active) {
            this.UIThread(delegate {
                this.fakeRollCheckBox.Checked = active;
            });
        }

        internal void externalBigSwitchClick() {
            uiManager.bigSwitchClick();
        }

        internal void externalCaptureMode(UISettings.CaptureMode captureMode) {
            this.UIThread(delegate {
                this.captureModeComboBox.SelectedIndex = captureMode.formIndex;
            });
        }

        /// <summary>
        /// withFix defaults to false, so a call that passes only the mode also clears the fix
        /// checkbox.
        /// </summary>
        internal void externalSensorMode(UISettings.SensorMode sensorMode, bool withFix = false) {
            this.UIThread(delegate {
                this.sensorTypeComboBox.SelectedIndex = sensorMode.formIndex;
                this.trackIRFixCheckBox.Checked = withFix;
            });
        }

        internal void externalQuality(int formIndex) {
            this.UIThread(delegate {
                this.sizeComboBox.SelectedIndex = formIndex;
            });
        }

        internal void externalFake3d(int formIndex) {
            this.UIThread(delegate {
                this.fake3DComboBox.SelectedIndex = formIndex;
            });
        }

        internal void externalSetHotspot(bool on = true) {
            this.UIThread(delegate {
                this.wifiHotspotCheckBox.Checked = on;
            });
        }

        /// <summary>
        /// Only the "on" case does anything. Passing false leaves the IP selector as it is. If no
        /// USB address is detected, nothing is changed or logged.
        /// </summary>
        internal void externalSetUsb(bool on = true) {
            this.UIThread(delegate {
                if (on) {
                    String detected = Utils.getUsbAddress();
                    if (detected != null) {
                        message(UIConsts.MSG_LEVEL.CONSOLE, "Setting IP to " + detected, true);
                        this.ipSelector.setDetectedUsbIP(detected);
                    }
                }
            });
        }

        /// <summary>
        /// Hides this window, if it is visible, before showForm(true) brings up the basic form, so
        /// only one of the two is on screen.
        /// </summary>
        private void basicModeButton_Click(object sender, EventArgs e) {
            if (this.Visible) {
                this.Hide();
            }
            showForm(true);
        }

        /// <summary>
        /// Shutdown sequence, guarded by lock(this) and exitSignaled so that a second call does
        /// nothing. Errors while disposing the tray icon are ignored so that shutdown continues.
        /// Streaming stops first, then an active hotspot is turned off, then network checks stop
        /// and settings are saved.
        /// </summary>
        internal void readyToClose() {
            lock (this) {
                try {
                    notifyIcon.Dispose();
                }
                catch {
                    
                }
                if (!exitSignaled) {
                    uiManager.stop(true, true);
                    if (wifiHotspotCheckBox.Checked) {
                        Utils.setHotspot(false);
                    }

                    exitSignaled = true;
                    netCheck.stop();
                    // An empty or whitespace config path falls back to default.cfg in the app's
                    // Personal subfolder, creating that folder if needed. A custom path is only
                    // saved to if its folder still exists.
                    String file = Properties.Settings.Default.configFile;
                    if (file.Trim().Equals("")) {
                        file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR", "default.cfg");
                        FileInfo fi = new FileInfo(file);
                        if (!fi.Directory.Exists) {
                            fi.Directory.Create();
                        }
                    }
                    if (new FileInfo(file).Directory.Exists) {
                        saveSettings(file);
                    }
                    // Application-level properties are saved even when the config file could not
                    // be written.
                    Properties.Settings.Default.Save();
                    // For power users the feedback form is shown instead of exiting. In this
                    // branch Application.Exit is not called here.
                    if (Analytics.getInstance().powerUser()) {
                        FeedbackForm feedbackForm = new FeedbackForm();
                        feedbackForm.show("Hi, I am Sam, the creator of Trinus. I am glad you are enjoying my work.\r\n" +
                            "I have prepared a quick survey to learn about your experience with Trinus.\r\nYour input will help me greatly to further develop the software and make it better. \r\n\r\n" +
                            "Thank you for your support!", "http://surveynuts.com/surveys/take?id=40404&c=373332977VLRP");
                    } else {
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// getSettings is called before updatedQuality so uiManager reads the newly selected
        /// quality. The null check skips events raised while the form is still being built.
        /// </summary>
        private void qualityComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (uiManager != null) {
                getSettings();
                uiManager.updatedQuality();
            }
        }

        private void compressionTrackBar_ValueChanged(object sender, EventArgs e) {
            if (uiManager != null) {
                getSettings();
                uiManager.updatedQuality();
            }
        }

        /// <summary>
        /// Sets the compression from a quality of 0-100
        /// </summary>
        internal void externalCompression(int c) {
            // Inverts a 0–100 quality into a 0–9 compression level. For example, 100 gives 9−9=0,
            // 50 gives 9−(int)4.5=5, and 0 gives 9. The input should stay within 0–100 so the
            // result fits the track bar.
            c = 9 - (int)((float)c / 100f * 9f);
            compressionTrackBar.Value = c;
        }

        internal void externalSensitivity(int p) {
            simpleRotationSensitivityTrackBar.UIThread(delegate {
                simpleRotationSensitivityTrackBar.Value = p;
            });
        }

        /// <summary>
        /// A null argument turns the forced IP off and clears its text. Any other string turns it
        /// on and shows that address.
        /// </summary>
        internal void setForceIP(string ipText = null) {
            if (ipText != null) {
                forcedIPCheckBox.Checked = true;
                forcedIPTextBox.Text = ipText;
            } else {
                forcedIPCheckBox.Checked = false;
                forcedIPTextBox.Text = "";
            }
        }

        /// <summary>
        /// Copies every bundled .hud preset from the working directory's huds folder into the
        /// user's folder. Existing files are never overwritten, so edited presets survive. Any
        /// exception, such as a missing source folder, ends the copying without a message.
        /// </summary>
        private void copyHudFiles() {
            try {
                String source = Path.Combine(Environment.CurrentDirectory, "huds");
                string[] files = Directory.GetFiles(source, "*.hud");
                for (int i = 0; i < files.Length; i++) {
                    string file = Path.GetFileName(files[i]);
                    string dest = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR", file);
                    if (!File.Exists(dest)) {
                        File.Copy(files[i], dest);
                    }
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Returns the float arrays of the selected HUD fix preset. The result is an empty list for
        /// "&lt;Disabled&gt;", for no selection, or for a missing file.
        /// </summary>
        private List<float[]> loadHudFix() {
            List<float[]> list = new List<float[]>();
            String text = null;
            // The selection is read through UIThread so the combo box is accessed on its own
            // thread. The ?. gives null when nothing is selected.
            hudFixComboBox.UIThread(() => text = hudFixComboBox.SelectedItem?.ToString());
            // "<Disabled>" is the sentinel entry that refreshHudFixes always puts first.
            if ("<Disabled>".Equals(text)) {
                return list;
            }
            if (!String.IsNullOrWhiteSpace(text)) {
                // The combo box lists names without the extension, so ".hud" is added back to find
                // the file. For example, "racing" reads racing.hud.
                text += ".hud";
                String file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR", text);
                if (File.Exists(file)) {
                    try {
                        using System.IO.StreamReader r = new System.IO.StreamReader(file);
                        String line = r.ReadLine();
                        while (line != null) {
                            // Each line is parsed as its own JSON array, so a line such as [1,2,3]
                            // becomes one float[3] entry.
                            float[] item = JsonConvert.DeserializeObject<float[]>(line);
                            list.Add(item);
                            line = r.ReadLine();
                        }
                        r.Close();
                    }
                    catch (Exception e) {
                        // If a line fails to parse, the arrays read before it stay in the list
                        // that is returned, and the error is only logged.
                        message(UIConsts.MSG_LEVEL.CONSOLE, "Failed to load " + text + ": " + e, true);
                    }
                }
            }
            return list;
        }

        private void hudEditButton_Click(object sender, EventArgs e) {
            var bmp = uiManager.getBitmapCopy();
            if (bmp != null) {
                new HudFixEditorForm().show(bmp, this, true);
            }
        }

        /// <summary>
        /// Rebuilds the preset list from the .hud files on disk, always starting with
        /// "&lt;Disabled&gt;". If the folder is missing, only that entry remains and an info
        /// message explains why.
        /// </summary>
        internal void refreshHudFixes() {
            this.UIThread(
            () => {
                hudFixComboBox.Items.Clear();
                hudFixComboBox.Items.Add("<Disabled>");
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR");
                if (!Directory.Exists(folder)) {
                    message(UIConsts.MSG_LEVEL.INFO_LOW, "Unable to load HUD Fix presets, could not find " + folder, true);
                    return;
                }
                string[] files = Directory.GetFiles(folder, "*.hud");
                foreach (String file in files) {
                    string entry = Path.GetFileName(file);
                    // Only the last extension is stripped, so "a.b.hud" is listed as "a.b", which
                    // loadHudFix turns back into the same file name.
                    if (entry.Contains(".")) {
                        entry = entry.Substring(0, entry.LastIndexOf("."));
                    }
                    hudFixComboBox.Items.Add(entry);
                }
            });
        }

        /// <summary>
        /// Every text change re-reads the preset file and pushes the new arrays to uiManager, so
        /// edits take effect as soon as a preset is chosen.
        /// </summary>
        private void hudFixComboBox_TextChanged(object sender, EventArgs e) {
            uiManager.updatedHudFix(loadHudFix());
        }

        /// <summary>
        /// Shares the full path of the selected preset file rather than its contents. The user is
        /// asked to upload that file themselves.
        /// </summary>
        private void shareHudButton_Click(object sender, EventArgs e) {
            String text = null;
            hudFixComboBox.UIThread(() => text = hudFixComboBox.SelectedItem?.ToString());
            if (!String.IsNullOrWhiteSpace(text) && !"<Disabled>".Equals(text)) {
                text += ".hud";
                String file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR", text);
                var form = new ShareLensForm(
                    "Upload the following file online.\r\nThen post the link at the forum. Thanks!",
                     file
                 );
                form.ShowDialog();
            } else {
                MessageBox.Show("You need to select a HUD Fix preset first!");
            }

        }

        private void precisionMouseCheckBox_CheckedChanged(object sender, EventArgs e) {
            settings.precisionMouse = precisionMouseCheckBox.Checked;
        }

        /// <summary>
        /// The help address comes from the localised messages. If it cannot be opened, a message
        /// box shows a fixed address instead.
        /// </summary>
        private void helpLink() {
            try {
                Process.Start(Localisation.getInstance().getMsg("msgHelpLink"));
            }
            catch {
                MessageBox.Show("Visit " + "https://www.vrstream.example/vr-help/");
            }
        }

        private void howToToolStripMenuItem_Click(object sender, EventArgs e) {
            helpLink();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e) {
            checkUpdates(true);
        }

        /// <summary>
        /// Stores a time seven days ahead in lastCheck, then checks on a new thread so the UI stays
        /// responsive. All results are reported through UIManager.message rather than direct
        /// control access.
        /// </summary>
        private void checkUpdates(bool notifyUpToDate) {
            Properties.Settings.Default.lastCheck = DateTime.Now.AddDays(7);
            new Thread(new ThreadStart(() => {
                UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.CONSOLE, "Checking for updates");
                try {
                    String response = Utils.httpRequest("https://www.vrstream.example/version/trinusvr");
                    // When a newer version exists, the trimmed response string is stored and the
                    // website is opened. A failure to open a browser is ignored, and the notice is
                    // still posted.
                    if (Utils.isNewerVersion(response)) {
                        // Kept for the next start's new-version message.
                        Properties.Settings.Default.latestVersion = response.Trim();
                        try {
                            Process.Start("http://www.vrstream.example");
                        }
                        catch {
                            // No browser available
                        }
                        UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_ERROR, Localisation.getInstance().getMsg("msgNewVersionAvailable"));
                    } else {
                        UIManager.message(UIConsts.MSG_TYPE.DEBUG, UIConsts.MSG_LEVEL.CONSOLE, Localisation.getInstance().getMsg("msgUpToDate") + "(2.1.5)");
                        // The user-visible "up to date" notice appears only for manual checks. The
                        // menu item passes true, and otherwise only a debug line is logged.
                        if (notifyUpToDate) {
                            UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_ERROR, Localisation.getInstance().getMsg("msgUpToDate"));
                        }
                    }
                }
                catch (Exception) {
                    UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.CONSOLE, "Unable to check for available update");
                }
            })).Start();
        }

        private void positionPluginNameComboBox_Click(object sender, EventArgs e) {
            uiManager.initPositionTrackers();
        }

        private void instructionsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Looks up instructions by the selected tracker's name. A null result means there is
            // nothing to open, and if the link cannot be opened it is shown as text.
            var instructions = uiManager.getPositionTrackerInstructions(positionPluginNameComboBox.Items[positionPluginNameComboBox.SelectedIndex] as string);
            if (instructions != null) {
                try {
                    Process.Start(instructions);
                }
                catch {
                    MessageBox.Show("Visit " + instructions);
                }
            }
        }

        /// <summary>
        /// Leaving the port box restarts network detection on the new port. netCheck is stopped
        /// before getSettings reads the port so that start uses the updated value.
        /// </summary>
        private void videoPortTextBox_Leave(object sender, EventArgs e) {
            try {
                if (netCheck != null) {
                    netCheck.stop();
                    getSettings();
                    netCheck.start(settings.videoPort, settings.bruteCheck, settings.nsdCheck);
                }
            }
            catch (Exception c) {
                UIManager.message(UIConsts.MSG_TYPE.DEBUG, UIConsts.MSG_LEVEL.CONSOLE, "Error while changing the port " + c);
            }
        }

        private void lowColorButton_Click(object sender, EventArgs e) {
            DialogResult dr = lowColorDialog.ShowDialog();
            if (dr == DialogResult.OK) {
                lowColorButton.BackColor = lowColorDialog.Color;
                // The colour is sent as three floats in 0–255, in R, G, B order, under the
                // "lowRange" key that the picture-box picker also uses.
                uiManager.setTrackerParameter("lowRange", new float[] { lowColorDialog.Color.R, lowColorDialog.Color.G, lowColorDialog.Color.B });
            }
        }

        private void highColorButton_Click(object sender, EventArgs e) {
            DialogResult dr = highColorDialog.ShowDialog();
            if (dr == DialogResult.OK) {
                highColorButton.BackColor = highColorDialog.Color;
                uiManager.setTrackerParameter("highRange", new float[] { highColorDialog.Color.R, highColorDialog.Color.G, highColorDialog.Color.B });
            }
        }


        /// <summary>
        /// Picks a tracker colour by clicking on the preview. The image is first rescaled to the
        /// box size so that the click coordinates address the pixel as it is displayed. A left
        /// click sets the low range and any other button sets the high range.
        /// </summary>
        private void positionPictureBox_Click(object sender, EventArgs e) {
            var pictureBox = positionPictureBox;
            if (pictureBox.Image != null) {
                using (var pic = new Bitmap(pictureBox.Image, new Size(pictureBox.Width, pictureBox.Height))) {
                    MouseEventArgs me = (MouseEventArgs)e;
                    var position = me.Location;
                    var color = pic.GetPixel(position.X, position.Y);
                    var button = me.Button;
                    if (button == System.Windows.Forms.MouseButtons.Left) {
                        lowColorButton.BackColor = color;
                        uiManager.setTrackerParameter("lowRange", new float[] { color.R, color.G, color.B });
                    } else {
                        highColorButton.BackColor = color;
                        uiManager.setTrackerParameter("highRange", new float[] { color.R, color.G, color.B });
                    }
                }
            }
        }

        private void simplePositionSensitivityTrackBar_ValueChanged(object sender, EventArgs e) {
            settings.positionScale = simplePositionSensitivityTrackBar.Value;
        }

        private void brightnessTrackBar_ValueChanged(object sender, EventArgs e) {
            // The slider is scaled by 1000 for the lens command. For example, 250 sends 0.25 as
            // command 30, while the raw slider value is what is stored in settings.
            uiManager.sendAbsLensCmd(30, brightnessTrackBar.Value / 1000f);
            settings.brightness = brightnessTrackBar.Value;
        }

        private void contrastTrackBar_ValueChanged(object sender, EventArgs e) {
            // Same scaling as brightness: the slider value divided by 1000 is sent as command 31,
            // and the raw value is stored.
            uiManager.sendAbsLensCmd(31, contrastTrackBar.Value / 1000f);
            settings.contrast = contrastTrackBar.Value;
        }

        private void steamVRDriverInstallButton_Click(object sender, EventArgs e) {
            String res = "";
            // res is filled in by the installer and shown to the user whether the install
            // succeeded or not.
            SteamVR.install(ref res, true, false);
            message(UIConsts.MSG_LEVEL.INFO_LOW, res, true);
        }

        private void headZOffsetTrackBar_ValueChanged(object sender, EventArgs e) {
            this.headZOffsetValueLabel.Text = this.headZOffsetTrackBar.Value.ToString();
            // The offset is the slider's fraction of its maximum, halved and negated. For example,
            // value 50 with maximum 100 gives −0.25.
            SteamVRSensorReceive.setZoom(-((float)headZOffsetTrackBar.Value / (float)headZOffsetTrackBar.Maximum) / 2);
        }

        private void headYOffsetTrackBar_ValueChanged(object sender, EventArgs e) {
            this.headYOffsetValueLabel.Text = this.headYOffsetTrackBar.Value.ToString();
            // Same scaling as the Z offset but without the sign flip, so 50 of 100 gives 0.25.
            SteamVRSensorReceive.setHeight((float)headYOffsetTrackBar.Value / (float)headYOffsetTrackBar.Maximum / 2);
        }

        public static void debug(String s) {
        }

        private void resetNoloControllersButton_Click(object sender, EventArgs e) {
            uiManager.resetNolo();
        }


        private void pitchOffsetTrackBar_ValueChanged(object sender, EventArgs e) {
            settings.pitchOffset = pitchOffsetTrackBar.Value;
            this.pitchOffsetValueLabel.Text = pitchOffsetTrackBar.Value.ToString();
        }

        private void yawOffsetTrackBar_ValueChanged(object sender, EventArgs e) {
            settings.yawOffset = yawOffsetTrackBar.Value;
            this.yawOffsetValueLabel.Text = yawOffsetTrackBar.Value.ToString();
        }

        private void screenshotButton_Click(object sender, EventArgs e) {
            uiManager.takeScreenshot();
        }

        private void steamVRIPDtrackBar_ValueChanged(object sender, EventArgs e) {
            // The label shows the slider value divided by 10 and the sent value divides by 10000.
            // For example, 640 displays as 64 and sends 0.064, which is also what settings stores.
            this.steamVRIPDValueLabel.Text = (steamVRIPDtrackBar.Value / 10f).ToString();
            uiManager.setSteamVRIPD(steamVRIPDtrackBar.Value / 10000f);
            settings.steamVRIPD = steamVRIPDtrackBar.Value / 10000f;
        }

        private void purchaseLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                Process.Start(Localisation.getInstance().getMsg("msgPurchaseLink"));
            }
            catch {
                MessageBox.Show(Localisation.getInstance().getMsg("msgPurchaseAt") + " " + Localisation.getInstance().getMsg("msgPurchaseLink"));
            }
        }

        /// <summary>
        /// Treats the license as valid only if the stored validated string equals the one
        /// recomputed from the stored license and this machine's id, so settings copied to another
        /// machine do not match. Only then is the purchase tab hidden.
        /// </summary>
        void checkLicensed() {
            Utils.miniLog("Stored id: " + Properties.Settings.Default.id + ", current id " + Utils.getUniqueId());
            Utils.miniLog("Additional info: " + !String.IsNullOrWhiteSpace(Properties.Settings.Default.validated) + " / " + (Properties.Settings.Default.validated == Licensing.getValidatedLicenseString(Properties.Settings.Default.license, Utils.getUniqueId())));
            if (!String.IsNullOrWhiteSpace(Properties.Settings.Default.validated)
                && !String.IsNullOrWhiteSpace(Properties.Settings.Default.license)
                && Properties.Settings.Default.validated == Licensing.getValidatedLicenseString(Properties.Settings.Default.license, Utils.getUniqueId())) {
                tabs.TabPages.Remove(this.purchaseTab);
                // Once validationDate has passed, the license is revalidated in the background.
                // After a success, attempts is −1, and each expired start adds one and sends a
                // request, while each failed response adds one more. For example, −1→0, then fail
                // →1, next start 1→2, then fail →3, next start 3>2 clears validated.
                if (Properties.Settings.Default.validationDate.CompareTo(DateTime.Now) < 0) {
                    // retest
                    if (Properties.Settings.Default.validationAttempts > 2) {
                        Properties.Settings.Default.validated = null;
                        // Clearing validated makes the equality check fail on later starts, so the
                        // purchase tab stays visible. attempts returns to −1 for any later
                        // activation.
                        Properties.Settings.Default.validationAttempts = -1;
                        Properties.Settings.Default.Save();
                    } else {
                        Properties.Settings.Default.validationAttempts++;
                        Properties.Settings.Default.Save();
                        Licensing.activateValidateLicense(Properties.Settings.Default.license, false, Utils.getUniqueId(), this.licensingResponse);
                    }
                }
            }
        }

        private void activateLicenseButton_Click(object sender, EventArgs e) {
            // The true flag marks this as a user activation. A false return is reported as a bad
            // license format and no response is expected.
            bool proceed = Licensing.activateValidateLicense(this.licenseTextBox.Text, true, Utils.getUniqueId(), this.licensingResponse);
            proceedLicenseValidation(proceed);
        }

        /// <summary>
        /// While a request is pending, the inputs are disabled and the typed key is saved as the
        /// license. licensingResponse re-enables the inputs and derives the validated string from
        /// this saved key.
        /// </summary>
        private void proceedLicenseValidation(bool proceed) {
            if (proceed) {
                licenseTextBox.Enabled = false;
                activateLicenseButton.Enabled = false;
                Properties.Settings.Default.license = licenseTextBox.Text;
                Properties.Settings.Default.Save();
            } else {
                licenseTextBox.Enabled = true;
                activateLicenseButton.Enabled = true;
                message(UIConsts.MSG_LEVEL.INFO_HIGH, Localisation.getInstance().getMsg("errBadLicenseFormat"));
            }
        }

        /// <summary>
        /// The callback is wrapped in UIThread because it touches controls and settings. A success
        /// needs both success and the "valid" result. Activation success and background success
        /// both renew validationDate seven days ahead and reset attempts to −1.
        /// </summary>
        public void licensingResponse(Licensing.Result result) {
            this.UIThread(delegate {
                if (result.success && result.license.Equals("valid")) {
                    if (result.isActivation) {
                        String id = Utils.getUniqueId();
                        Properties.Settings.Default.validated = Licensing.getValidatedLicenseString(Properties.Settings.Default.license, id);
                        Properties.Settings.Default.id = id;
                        Properties.Settings.Default.Save();
                        message(UIConsts.MSG_LEVEL.INFO_HIGH, Localisation.getInstance().getMsg("msgLicenseValidationSuccess"));
                        tabs.TabPages.Remove(this.purchaseTab);
                        this.activateLicenseButton.Enabled = true;
                        this.licenseTextBox.Enabled = true;
                    }
                    Properties.Settings.Default.validationDate = DateTime.Now.AddDays(7);
                    Properties.Settings.Default.validationAttempts = -1;
                    Properties.Settings.Default.Save();
                } else {
                    // A failed activation only informs the user and re-enables the inputs. Stored
                    // validation state is left untouched.
                    if (result.isActivation) {
                        message(UIConsts.MSG_LEVEL.INFO_HIGH, Localisation.getInstance().getMsg("errLicenseValidationFail") + ": " + result.license + ">" + result.error + " " + result.otherError);
                        Utils.miniLog("Stored id: " + Properties.Settings.Default.id + ", current id " + Utils.getUniqueId());
                        Utils.miniLog("Additional info: " + !String.IsNullOrWhiteSpace(Properties.Settings.Default.validated) + " : " + (Properties.Settings.Default.validated == Licensing.getValidatedLicenseString(Properties.Settings.Default.license, Utils.getUniqueId())));
                        this.activateLicenseButton.Enabled = true;
                        this.licenseTextBox.Enabled = true;
                    } else {
                        // "site_inactive" jumps attempts to 5, so the next expired start in
                        // checkLicensed clears validation at once. Other background failures add
                        // one attempt.
                        if (result.license.Equals("site_inactive")) { // Invalidated remotely
                            Properties.Settings.Default.validationAttempts = 5;
                        } else {
                            Properties.Settings.Default.validationAttempts++;
                        }
                        Properties.Settings.Default.Save();
                    }
                }
            });
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
