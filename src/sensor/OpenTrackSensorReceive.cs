using System;
using System.Net;
using System.Net.Sockets;

namespace tgui.sensor
{
    /// <summary>
    /// Sends each pose to FTNoIR/opentrack's "UDP over network" input on this machine: one
    /// datagram of six little-endian doubles, x, y, z in centimetres, yaw, pitch, roll in degrees.
    /// </summary>
    class OpenTrackSensorReceive : SensorReceive
    {
        const int OPENTRACK_PORT = 4242;
        const double CENTIMETRES_PER_METRE = 100;

        UdpClient udpClient;
        readonly byte[] datagram = new byte[6 * sizeof(double)];

        protected override void startInternal()
        {
            UIManager.message("Starting FTNoIR/OpenTrack redirect");
            udpClient = new UdpClient();
            udpClient.Connect(new IPEndPoint(IPAddress.Loopback, OPENTRACK_PORT));
        }

        protected override void stopInternal()
        {
            UIManager.message("Stopping FTNoIR/OpenTrack redirect");
            lock (datagram)
            {
                udpClient?.Close();
                udpClient = null;
            }
        }

        internal override void processSensorData(float[] sensorData)
        {
            double[] pose =
            {
                sensorData[0] * CENTIMETRES_PER_METRE, sensorData[1] * CENTIMETRES_PER_METRE, sensorData[2] * CENTIMETRES_PER_METRE,
                sensorData[3] + yawOffset, sensorData[4], sensorData[5]
            };
            lock (datagram)
            {
                if (udpClient == null)
                {
                    return;
                }
                for (int i = 0; i < pose.Length; i++)
                {
                    byte[] value = BitConverter.GetBytes(pose[i]);
                    if (!BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(value);
                    }
                    value.CopyTo(datagram, i * sizeof(double));
                }
                try
                {
                    udpClient.Send(datagram, datagram.Length);
                }
                catch (SocketException)
                {
                    // Nothing listens yet (the port answered unreachable): the next pose tries again.
                }
            }
        }
    }
}
