/*
 * Listens on a UDP multicast group for one announcement datagram and hands it to a delegate. start
 * runs a background loop that binds a fresh client each round and waits up to 500 ms for a
 * datagram. The loop stops after the first datagram whose first two bytes match MG1 and MG2.
 * parseBytes decodes such a datagram into a version, an IPv4 address and a port.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading.Tasks;
namespace tgui.utils
{
    class MulticastReceiver
    {
        const byte MG1 = 43;
        const byte MG2 = 78;

        
        bool active;
        UdpClient client;

        internal void start(receivedBytes receivedBytesDelegate, String mcIP, int port)
        {
            active = true;
            IPEndPoint endpoint = new IPEndPoint(IPAddress.Any, port);
            IPAddress mcGroup = IPAddress.Parse(mcIP);

            Task t =
            new Task(() =>
            {
                while (active)
                {

                    // stop takes this same lock, so it waits out a receive already in progress, up
                    // to 500 ms; the loop then ends after its current round.
                    lock (this)
                    {

                        try
                        {
                            client = new UdpClient(port);
                            client.JoinMulticastGroup(mcGroup);
                            client.Client.ReceiveTimeout = 500;


                            // A timeout throws, the exception is swallowed, and the loop tries
                            // again; endpoint is overwritten with the sender's address.
                            var data = client.Receive(ref endpoint);
                            // A length above 8 guarantees that every index up to 8 read by
                            // parseBytes exists.
                            if (data.Length > 8)
                            {

                                if (data[0] == MG1 && data[1] == MG2)
                                {
                                    receivedBytesDelegate(data);
                                    active = false;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                  
                        }
                    }
                    Task.Delay(500).Wait();
                    if (client != null)
                    {
                        try
                        {
                            // Closing frees the port so that the next round can bind a new client
                            // to it.
                            client.Close();
                        }
                        catch(Exception e)
                        {

                        }
                        
                    }
                }


            }, TaskCreationOptions.AttachedToParent);
            t.Start();
        }

        internal delegate void receivedBytes(byte[] bytes);

        internal class DeviceFound
        {
            public int version = -1;
            public string ip = null;
            public int port = -1;

            public override string ToString()
            {
                return this.version + " " + this.ip + ":" + this.port;
            }
        }

        internal void stop()
        {
            lock (this)
            {
                active = false;
            }
        }

        internal static DeviceFound parseBytes(byte[] bytes)
        {
            DeviceFound df = new DeviceFound();
            df.version = bytes[2];
            df.ip = new IPAddress(new byte[] { bytes[3], bytes[4], bytes[5], bytes[6] }).ToString();
            // Bytes 7 and 8 are swapped before conversion, so on a little-endian machine byte 7
            // becomes the high byte: 0x1F, 0x90 gives 0x1F90, which is port 8080.
            df.port = BitConverter.ToUInt16(new Byte[] { bytes[8], bytes[7] },0);
            return df;
        }


    }
}
