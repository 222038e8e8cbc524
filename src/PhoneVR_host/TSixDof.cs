/*
 * Holds three rotation angles and three position coordinates as six floats, laid out sequentially
 * in declared order.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace PhoneVR_host
{
    [StructLayout( LayoutKind.Sequential, Pack = 16 )]
    struct TSixDof
    {
        public float yaw;
        public float pitch;
        public float roll;
        public float x;
        public float y;
        public float z;
    };
}
