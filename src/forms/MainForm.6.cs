/*
 * Chooses which phone IP address the program uses, from a forced address typed into the form, a
 * USB-detected address, another detected address or a manually set one. The detection setters
 * store the address and refresh the shown IP and USB indicator on the UI thread. When the address
 * is non-blank, they also post a user message and stop the main form's network check. The file
 * also declares callback delegates for hotspot state, grab actions and parameter changes, plus a
 * pairing of a control with the delegate that enables it.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using tgui.data;
using tgui.lang;
using tgui.actions;
using Microsoft.Win32;
using tglib.data;
namespace tgui.forms {
    public partial class MainForm : Form {
        internal delegate void HotspotActivity(bool active, string ssid = null, string pwd = null);
        internal delegate void GrabAction(Button button, ActionProcessor.ACTION action);
        public delegate void ParamsChange(int[] sensorScale, int[] sensorOrder, int predictiveRotation, int predictivePosition, int deadZone);

        internal class IPSelector {
            private MainForm mainForm;
            private SimpleForm simpleForm;

            private string detectedUsbIP;
            private string detectedOtherIP;
            private string manualIP;

            internal IPSelector(MainForm mainForm, SimpleForm simpleForm) {
                this.mainForm = mainForm;
                this.simpleForm = simpleForm;
            }

            /// <summary>
            /// Only the two detected addresses count here, so a manual or forced address alone
            /// still reports false.
            /// </summary>
            internal bool ipDetected() {
                return detectedUsbIP != null || detectedOtherIP != null;
            }

            /// <summary>
            /// The manual address is kept, so after clearing, selectedIP can still fall back to it.
            /// </summary>
            internal void clear() {
                detectedUsbIP = null;
                detectedOtherIP = null;
                setShownIP();
            }

            /// <summary>
            /// Unlike the detection setters, this does not refresh the shown IP, so the display
            /// changes only on the next setShownIP call.
            /// </summary>
            internal void setManualIP(string ip) {
                manualIP = ip;
                if (!String.IsNullOrWhiteSpace(ip)) {
                    UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_LOW, Localisation.getInstance().getMsg("msgManualIP") + " " + ip);
                    mainForm.netCheck.stop();
                }
            }

            internal void setDetectedUsbIP(string ip) {
                detectedUsbIP = ip;
                setShownIP();
                if (!String.IsNullOrWhiteSpace(ip)) {
                    // This one address adds a high-priority msgUSBDriver message through the main
                    // form, before the usual detection message.
                    if (ip == "192.168.42.129") {
                        mainForm.message(UIConsts.MSG_LEVEL.INFO_HIGH, Localisation.getInstance().getMsg("msgUSBDriver"), true);
                    }
                    UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_LOW, Localisation.getInstance().getMsg("msgPhoneDetected") + " USB: " + ip);
                    mainForm.netCheck.stop();
                }
            }

            internal void setDetectedOtherIP(string ip) {
                // The first detected address wins, and later calls are ignored until clear()
                // resets it to null. Passing null or blank leaves the slot open, and a blank
                // string fills it without a message.
                if (detectedOtherIP == null) {
                    detectedOtherIP = ip;
                    setShownIP();
                    if (!String.IsNullOrWhiteSpace(ip)) {
                        UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_LOW, Localisation.getInstance().getMsg("msgPhoneDetected") + " " + ip);
                        mainForm.netCheck.stop();
                    }
                }
            }

            private void setShownIP() {
                // All control reads and writes happen inside UIThread, because the detection
                // setters may be called from other threads.
                mainForm.UIThread(() => {
                    simpleForm.setShownIP(selectedIP(), mainForm.forcedIPCheckBox.Checked);
                    //check usb state first
                    if (detectedUsbIP != null) {
                        mainForm.usbDetectPanel.Visible = true;
                        mainForm.usbDetectPanel.BackgroundImage = Properties.Resources.usbActive;
                        simpleForm.setUsbStatus(true, String.Format(Localisation.getInstance().getMsg("msgUsbDetected")));
                    } else {
                        mainForm.usbDetectPanel.Visible = false;
                        simpleForm.setUsbStatus(false, Localisation.getInstance().getMsg("msgUsbNotDetected"));
                    }
                });
            }

            /// <summary>
            /// Priority is forced, then USB, then other, then manual, then null. For example, with
            /// the box unchecked, a USB address and another address, the USB address is returned.
            /// With an invalid forced text, this call returns null and unchecks and empties the
            /// box, so the next call falls through to the detected addresses.
            /// </summary>
            internal string selectedIP() {
                String ip = null;
                mainForm.UIThread(() => {
                    // While the text box has focus, the forced address is skipped entirely and
                    // detection is used instead.
                    if (mainForm.forcedIPCheckBox.Checked && !mainForm.forcedIPTextBox.Focused) { //do not check while typing
                        IPAddress address;
                        if (!IPAddress.TryParse(mainForm.forcedIPTextBox.Text, out address)) {
                            if (!String.IsNullOrEmpty(mainForm.forcedIPTextBox.Text)) {
                                UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_ERROR, Localisation.getInstance().getMsg("errInvalidIP"));
                            }
                            mainForm.forcedIPCheckBox.Checked = false;
                            mainForm.forcedIPTextBox.Text = "";
                        } else {
                            ip = mainForm.forcedIPTextBox.Text;
                        }
                    } else if (detectedUsbIP != null) {
                        ip = detectedUsbIP;
                    } else if (detectedOtherIP != null) {
                        ip = detectedOtherIP;
                    } else if (manualIP != null) {
                        ip = manualIP;
                    } else {
                        ip = null;
                    }
                });
                return ip;
            }
        }

        /// <summary>
        /// Pairs a control with the delegate that enables or disables it.
        /// </summary>
        private struct ControlCondition {
            internal Control control;
            internal EnableOnCondition conditionDelegate;
        }
        internal delegate void EnableOnCondition(Control control, bool enable);
    }
}
