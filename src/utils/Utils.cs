using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace tgui.utils
{
    public static class Utils
    {
        private const string VERSION = "2.1.5";
        /// <summary>The oldest phone app version this server works with.</summary>
        private const string MIN_CLIENT_VERSION = "2.1";
        /// <summary>The phone's address on the USB tethering network (192.168.42.0/24).</summary>
        private const string USB_PHONE_ADDRESS = "192.168.42.129";
        private const long MAX_LOG_SIZE = 1024 * 1024;

        private static readonly string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR", "log.txt");

        /// <summary>
        /// Appends a timestamped line to the log; a log grown past 1 MB starts over. Never throws.
        /// </summary>
        public static void miniLog(string msg)
        {
            try
            {
                lock (logFile)
                {
                    FileInfo file = new FileInfo(logFile);
                    file.Directory.Create();
                    bool append = !file.Exists || file.Length < MAX_LOG_SIZE;
                    using (StreamWriter writer = new StreamWriter(logFile, append))
                    {
                        writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg);
                    }
                }
            }
            catch
            {
                // Logging must never break the caller
            }
        }

        /// <summary>
        /// An id of this machine: the same on every call and run.
        /// </summary>
        public static string getUniqueId()
        {
            string machine = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.Platform;
            using (SHA1Managed sha = new SHA1Managed())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(machine))).Replace("-", "").Substring(0, 16);
            }
        }

        public static string[] getJTokenValues(JToken tokens, string key)
        {
            if (tokens == null)
            {
                return new string[0];
            }
            return tokens.Select(token => (string)token[key]).ToArray();
        }

        public static JToken getJToken(this JToken tokens, string key, string value)
        {
            return tokens?.FirstOrDefault(token => (string)token[key] == value);
        }

        /// <summary>
        /// {title, body}: the first line, and the rest.
        /// </summary>
        public static string[] splitTitleBody(string text)
        {
            int lineEnd = text.IndexOf('\n');
            if (lineEnd < 0)
            {
                return new string[] { text, "" };
            }
            return new string[] { text.Substring(0, lineEnd).Trim(), text.Substring(lineEnd + 1) };
        }

        public static bool isIPValid(string ip)
        {
            return ip != null && Regex.IsMatch(ip, @"^\d{1,3}(\.\d{1,3}){3}$") && IPAddress.TryParse(ip, out IPAddress address);
        }

        private static IPAddress[] localAddresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(ni => ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(ni => ni.GetIPProperties().UnicastAddresses)
                .Select(ua => ua.Address)
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                .ToArray();
        }

        /// <summary>
        /// The phone's address when a USB tethering network is up on this machine, else null.
        /// </summary>
        public static string getUsbAddress()
        {
            return localAddresses().Any(a => a.ToString().StartsWith("192.168.42.")) ? USB_PHONE_ADDRESS : null;
        }

        /// <summary>
        /// The "a.b.c" prefixes of this machine's networks.
        /// </summary>
        public static string[] getSubNets()
        {
            return localAddresses().Select(a => a.ToString().Substring(0, a.ToString().LastIndexOf('.'))).Distinct().ToArray();
        }

        private static bool netsh(string arguments, StringBuilder sb)
        {
            using (Process process = Process.Start(new ProcessStartInfo("netsh", arguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true }))
            {
                sb?.AppendLine(process.StandardOutput.ReadToEnd().Trim());
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }

        /// <summary>
        /// Starts or stops this machine's hosted Wifi network through netsh. The tool's answer, or
        /// the error, goes into sb.
        /// </summary>
        public static bool setHotspot(bool active, string ssid = null, string pwd = null, StringBuilder sb = null)
        {
            try
            {
                if (active)
                {
                    return netsh("wlan set hostednetwork mode=allow ssid=" + ssid + " key=" + pwd, sb) && netsh("wlan start hostednetwork", sb);
                }
                return netsh("wlan stop hostednetwork", sb);
            }
            catch (Exception e)
            {
                sb?.AppendLine(e.Message);
                return false;
            }
        }

        public static string httpRequest(string url)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// Posts form parameters over HTTPS, trusting the server only when its certificate's name
        /// or SHA-1 thumbprint is one of cert.
        /// </summary>
        public static string postRequest(string url, string parameters, string[] cert)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
            {
                X509Certificate2 serverCert = new X509Certificate2(certificate);
                return cert.Any(entry => entry.Equals(serverCert.Thumbprint, StringComparison.OrdinalIgnoreCase)
                    || entry.Equals(serverCert.GetNameInfo(X509NameType.DnsName, false), StringComparison.OrdinalIgnoreCase));
            };
            byte[] body = Encoding.UTF8.GetBytes(parameters);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private static Version parseVersion(string version)
        {
            Version.TryParse(version?.Trim(), out Version parsed);
            return parsed;
        }

        /// <summary>
        /// Whether the dotted version given is newer than this program's.
        /// </summary>
        public static bool isNewerVersion(string version)
        {
            Version parsed = parseVersion(version);
            return parsed != null && parsed > parseVersion(VERSION);
        }

        /// <summary>
        /// Whether the phone app's dotted version is one this server works with.
        /// </summary>
        public static bool isClientVersionValid(string version)
        {
            Version parsed = parseVersion(version);
            return parsed != null && parsed >= parseVersion(MIN_CLIENT_VERSION);
        }
    }
}
