/*
 * Publishes head-tracking samples to a fixed-name shared-memory block as one packed VireioSMT
 * record. startInternal maps the block, processSensorData fills and writes the record, and
 * stopInternal releases it. The accessor is disposed only under the same instance lock that guards
 * the write.
 */
using System.Net.Sockets;
using System.IO.MemoryMappedFiles;
using System.Numerics;
using System.Runtime.InteropServices;

namespace tgui.sensor
{
    class VireioSensorReceive : SensorReceive {

        const float MAGIC_FRACTION = 0.45f;
        MemoryMappedFile memoryMappedFile;
        MemoryMappedViewAccessor accessor;
        VireioSMT[] data;

        protected override void startInternal()
        {
            UIManager.message("Starting Vireio protocol");

            memoryMappedFile = MemoryMappedFile.CreateOrOpen("VireioSMTrack", Marshal.SizeOf(typeof(VireioSMT)));
            accessor = memoryMappedFile.CreateViewAccessor();

            data = new VireioSMT[1];
        }

        protected override void stopInternal()
        {
            UIManager.message("Stopping Vireio protocol");

            if (accessor != null)
            {
                lock (this)
                {
                    accessor.Dispose();
                    accessor = null;
                }
            }

            if (memoryMappedFile != null)
            {
                memoryMappedFile.Dispose();
            }
        }

        internal override void processSensorData(float[] sensorData)
        {

            // Increments with every sample, so successive records differ even when the pose does
            // not.
            data[0].DataId = data[0].DataId + 1;
            data[0].X = sensorData[0];
            data[0].Y = sensorData[1];
            data[0].Z = sensorData[2];

            // Each angle is negated, then passed through degreeToRadian and scaled by
            // MAGIC_FRACTION; for yaw, yawOffset is added after the negation.
            data[0].Yaw = degreeToRadian(-sensorData[3] + yawOffset)  * MAGIC_FRACTION;
            data[0].Pitch = degreeToRadian(-sensorData[4]) * MAGIC_FRACTION;
            data[0].Roll = degreeToRadian(-sensorData[5]) * MAGIC_FRACTION;

            if (accessor != null)
            {
                lock (this)
                {
                    // Rechecked inside the lock because stopInternal may have nulled the accessor
                    // after the outer check.
                    accessor?.Write(0, ref data[0]);
                }
            }

        }
        

        /// <summary>
        /// Pack = 1 with one int and six floats gives a 28-byte record: DataId sits at offset 0,
        /// then Yaw, Pitch, Roll, X, Y and Z at offsets 4 through 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public struct VireioSMT
        {
            public int DataId;
            public float Yaw;
            public float Pitch;
            public float Roll;
            public float X;
            public float Y;
            public float Z;
        }
    }
}
