// Stand-in for the streaming engine's phone search: a small working replacement that only listens.
// A UDP datagram on the search port means a phone at the sender's address.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace tglib.network
{
    public class PhoneSearch
    {
        public enum Result { SUCCESS, ADDR_ALREADY_USED, NOT_FOUND }

        public delegate void SearchCallback(Result result, string ip);

        private static readonly PhoneSearch instance = new PhoneSearch();

        private UdpClient listener;
        private SearchCallback callback;
        private string currentIP;

        public static PhoneSearch getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Listens on the port; repeated calls keep the one listener and only take the new callback.
        /// </summary>
        public void start(int port, SearchCallback callback)
        {
            lock (this)
            {
                this.callback = callback;
                if (listener != null)
                {
                    return;
                }
                try
                {
                    listener = new UdpClient(new IPEndPoint(IPAddress.Any, port));
                }
                catch (SocketException)
                {
                    callback(Result.ADDR_ALREADY_USED, null);
                    return;
                }
                UdpClient client = listener;
                new Thread(() => listen(client)) { IsBackground = true }.Start();
            }
        }

        private void listen(UdpClient client)
        {
            try
            {
                while (true)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    client.Receive(ref sender);
                    currentIP = sender.Address.ToString();
                    callback?.Invoke(Result.SUCCESS, currentIP);
                }
            }
            catch (Exception)
            {
                // Closed by stop()
            }
        }

        public string getCurrentIP()
        {
            return currentIP;
        }

        public void stop()
        {
            lock (this)
            {
                listener?.Close();
                listener = null;
            }
        }
    }

    /// <summary>
    /// Stand-in for the engine's zero-conf phone discovery, which needs the phone: reports
    /// NOT_FOUND once.
    /// </summary>
    public class ZeroConfCheck
    {
        public void findTrinus(PhoneSearch.SearchCallback callback)
        {
            callback(PhoneSearch.Result.NOT_FOUND, null);
        }

        public void stop()
        {
        }
    }
}
