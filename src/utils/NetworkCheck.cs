/*
 * Searches for a phone to connect to by running several detectors at once and reporting each
 * address found to the main form's IP selector. start launches a USB polling thread, a thread that
 * keeps restarting the PhoneSearch singleton, an optional thread that tries a TCP connect to every
 * host on each local subnet, a zero-conf lookup and a multicast listener. The threads share the
 * networkCheckActive flag, which keeps their loops running, and the detected flag, which any
 * detector sets on a hit and which the subnet scan reads to stop early. The stop methods clear the
 * flag, wake or interrupt the threads and null their fields, so a later start creates fresh
 * threads.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using tgui.data;
using tgui.forms;
using tgui.lang;
using tglib.network;
using tgui.Properties;

namespace tgui.utils {
    class NetworkCheck {

        internal const byte REQ_DATA = 101;

        /// <summary>
        /// Multicast group and port handed to multicastReceiver in start; packets received there
        /// are passed to multicastReceived.
        /// </summary>
        string multicastIP = "224.0.0.7";
        short multicastPort = 11007;
        MulticastReceiver multicastReceiver = new MulticastReceiver();


        private MainForm mainForm;
        /// <summary>
        /// Dot count at which searchNotify's counter wraps back to zero.
        /// </summary>
        private const int SEARCH_COUNT_RANGE = 5;

        /// <summary>
        /// Base port from start: PhoneSearch uses it directly and the subnet scan connects to the
        /// port one above it. It is -1 until start runs.
        /// </summary>
        private int searchPort = -1;
        private ZeroConfCheck zeroConf;
        private Thread networkCheckThread;
        /// <summary>
        /// Run condition for every worker loop. Every stop method clears it, so stopping one
        /// detector also ends the loops of the others.
        /// </summary>
        private bool networkCheckActive = false;
        private Thread bruteCheckThread;
        private Thread udpCheckThread;

        private AutoResetEvent usbCheckSleep = new AutoResetEvent(false);
        /// <summary>
        /// Lets stopUDPCheck cut short phoneSearch's two-second wait so the loop sees the cleared
        /// flag at once.
        /// </summary>
        private AutoResetEvent phoneCheckSleep = new AutoResetEvent(false);

        protected System.Net.IPEndPoint receiveIP;
        protected UdpClient udpClient;


        private int searchCount = 0;
        /// <summary>
        /// Set by whichever detector finds a phone first and reset by start; the subnet scan stops
        /// as soon as it sees it.
        /// </summary>
        private bool detected = false;

        public NetworkCheck(MainForm form) {
            mainForm = form;
        }

        internal void start(int port, bool bruteCheck, bool doNsdCheck) {
            searchPort = port;
            networkCheckActive = true;
            detected = false;
            // The flag is set here before it is tested, so the zero-conf lookup runs on every call
            // and the log line always shows true for it.
            doNsdCheck = true;

            mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, "Network check at port  " + port + " alt. check " + bruteCheck + " alt. check 2 " + doNsdCheck, true);

            if (doNsdCheck) {
                if (zeroConf == null) {
                    zeroConf = new ZeroConfCheck();
                }
                zeroConf.findTrinus(phoneSearchResult);
            }
            // Each thread is created only when its field is null, so calling start again while the
            // threads run starts no duplicates.
            if (networkCheckThread == null) {
                networkCheckThread = new Thread(usbCheck);
                networkCheckThread.Start();
            }
            if (udpCheckThread == null) {
                udpCheckThread = new Thread(phoneSearch);
                udpCheckThread.Start();
            }
            if (bruteCheck && bruteCheckThread == null) {
                bruteCheckThread = new Thread(bruteSearch);
                bruteCheckThread.Start();
            }
            multicastReceiver.start(multicastReceived, multicastIP, multicastPort);
        }


        /// <summary>
        /// Clears the flag, gives usbCheck 200 ms to notice it between its 100 ms sleeps, then
        /// interrupts it; usbCheck catches ThreadInterruptedException and returns without a
        /// message.
        /// </summary>
        internal void stopUSBCheck() {
            networkCheckActive = false;
            if (networkCheckThread != null && networkCheckThread.IsAlive) {
                Thread.Sleep(200);
                if (networkCheckThread != null && networkCheckThread.IsAlive) {
                    networkCheckThread.Interrupt();
                }
            }
            networkCheckThread = null;
        }
        internal void stopUDPCheck() {
            networkCheckActive = false;
            // No join or interrupt here: setting the event ends the current wait, phoneSearch then
            // skips the IP update and stops PhoneSearch on its way out.
            phoneCheckSleep.Set();
            udpCheckThread = null;
        }
        internal void stopBruteCheck() {
            networkCheckActive = false;
            // An interrupt that lands in the connect wait is caught by bruteSearch's per-address
            // catch, which logs it; the next iteration then ends on the cleared flag.
            if (bruteCheckThread != null && bruteCheckThread.IsAlive) {
                Thread.Sleep(200);
                if (bruteCheckThread != null && bruteCheckThread.IsAlive) {
                    bruteCheckThread.Interrupt();
                }
            }
            bruteCheckThread = null;
        }
        internal void stopNsdCheck() {
            if (zeroConf != null) {
                zeroConf.stop();
            }
        }
        internal void stop() {
            stopUSBCheck();
            stopUDPCheck();
            stopBruteCheck();
            stopNsdCheck();
            multicastReceiver.stop();
        }

        private void bruteSearch() {
            string[] subNets = Utils.getSubNets();
            if (subNets.Length == 0) {
                return;
            }
            // Shows the first searching message right away unless another detector has already
            // found a phone.
            if (!detected) {
                searchNotify();
            }
            foreach (string netPart in subNets) {
                for (int i = 1; i < 255; i++) {
                    if (!networkCheckActive || detected) {
                        break;
                    }
                    string testAddr = netPart + "." + i;
                    try {
                        if (!networkCheckActive) {
                            break;
                        }
                        using (TcpClient tcpClient = new TcpClient()) {
                            IAsyncResult result = tcpClient.BeginConnect(testAddr, searchPort+1, null, null);
                            // A refused connect also ends the wait, so only a connected client counts.
                            var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(500)) && tcpClient.Connected;
                            // Checked again after the wait, because another thread may have found
                            // the phone or stop may have run during the blocking wait of up to 500
                            // ms.
                            if (detected || !networkCheckActive) {
                                break;
                            }
                            if (!success) {
                                // Each miss advances the dot count, so the status line changes
                                // once per host tried.
                                searchNotify();
                            } else {
                                detected = true;
                                mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, "Detected phone at " + netPart, true);
                                mainForm.ipSelector.setDetectedOtherIP(testAddr);
                                break;
                            }
                        }
                    } catch (Exception) {
                        // A connect error only logs this line, and the scan goes on with the next
                        // host.
                        mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, "No result for " + netPart, true);
                    }
                }
                if (detected) {
                    break;
                }
            }
            if (detected) {
                mainForm.message(UIConsts.MSG_LEVEL.CONSOLE, "Detected phone", true);
            }
        }

        /// <summary>
        /// Polls Utils.getUsbAddress every 100 ms. A non-blank address is sent to the selector
        /// again on every pass, not only the first time.
        /// </summary>
        public void usbCheck() {
            try {
                while (networkCheckActive) {
                    string usbAddr = Utils.getUsbAddress();
                    if (!string.IsNullOrWhiteSpace(usbAddr)) {
                        detected = true;
                        mainForm.ipSelector.setDetectedUsbIP(usbAddr);
                    }
                    Thread.Sleep(100);
                }
            } catch (ThreadInterruptedException) {
            } catch (Exception) {
                // Any other exception ends the polling thread after telling the user that
                // autodetect could not start.
                UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_ERROR, "(USB) " + Localisation.getInstance().getMsg("errStartAutodetect"));
            }
        }

        /// <summary>
        /// Each round restarts the PhoneSearch singleton with the current port, waits up to two
        /// seconds, then copies its current IP to the selector. Results also arrive through
        /// phoneSearchResult as a callback.
        /// </summary>
        private void phoneSearch() {
            while (networkCheckActive) {
                PhoneSearch.getInstance().start(searchPort, phoneSearchResult);
                phoneCheckSleep.WaitOne(2000);
                if (networkCheckActive) {
                    mainForm.ipSelector.setDetectedOtherIP(PhoneSearch.getInstance().getCurrentIP());
                }
            }
            // Reached only once the flag is cleared, so the singleton is stopped whenever this
            // thread exits.
            PhoneSearch.getInstance().stop();
        }
        /// <summary>
        /// Callback shared by PhoneSearch, zero-conf and the multicast listener, and called from
        /// their threads. NOT_FOUND and ADDR_ALREADY_USED both clear the selector's other IP; the
        /// latter also reports both ports as busy, for example "7777/7778 ...".
        /// </summary>
        public void phoneSearchResult(PhoneSearch.Result r, string ip) {
            switch (r) {
                case PhoneSearch.Result.SUCCESS:
                    detected = true;
                    mainForm.ipSelector.setDetectedOtherIP(ip);
                    break;
                case PhoneSearch.Result.ADDR_ALREADY_USED:
                    UIManager.message(UIConsts.MSG_TYPE.DEBUG, UIConsts.MSG_LEVEL.CONSOLE, "Unable to start connection detection " + mainForm.ipSelector);
                    UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_ERROR, searchPort + "/" + (searchPort+1) + " " + Localisation.getInstance().getMsg("errStartAutodetect"));
                    mainForm.ipSelector.setDetectedOtherIP(null);
                    break;
                case PhoneSearch.Result.NOT_FOUND:
                    mainForm.ipSelector.setDetectedOtherIP(null);
                    break;
            }
        }
        public void multicastReceived(byte[] bytes) {
            var dev = MulticastReceiver.parseBytes(bytes);
            // Every received packet counts as a found phone, using the ip parsed from its bytes.
            phoneSearchResult(PhoneSearch.Result.SUCCESS, dev.ip);
        }

        /// <summary>
        /// Skipped once the selector holds an IP. The counter runs 1 to 5 and the sixth call wraps
        /// it to 0, so the message shows 1 to 5 dots and then none.
        /// </summary>
        private void searchNotify() {
            if (mainForm.ipSelector.ipDetected()) {
                return;
            }
            System.Text.StringBuilder checkStr = new System.Text.StringBuilder();
            checkStr.Append("Searching for phone ");
            if (++searchCount > SEARCH_COUNT_RANGE) { searchCount = 0; }
            for (int i = 0; i < searchCount; i++) { checkStr.Append("."); }
            mainForm.message(UIConsts.MSG_LEVEL.INFO_LOW, checkStr.ToString(), false);
        }

    }
}
