/*
 * Publishes each scaled pose into a named shared-memory map. startInternal creates or opens the
 * map and a view over it. processSensorData converts the pose and copies one FreeTrackData block
 * to offset 0 under a lock. stopInternal disposes both under the same lock, so no write lands on a
 * disposed view.
 */
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace tgui.sensor
{
    /// <summary>
    /// Writes each pose into FreeTrack's shared memory, which FreeTrack games and the TrackIR
    /// emulation read: angles in radians, position in millimetres.
    /// </summary>
    class FreeTrackSensorReceive : SensorReceive
    {
        const string FREETRACK_MEMORY = "FT_SharedMem";
        /// <summary>The whole FreeTrack 2.0 map: the data, the four points, GameID, table, GameID2.</summary>
        const int FREETRACK_MEMORY_SIZE = 108;
        const float MILLIMETRES_PER_METRE = 1000;

        MemoryMappedFile memoryMappedFile;
        MemoryMappedViewAccessor accessor;
        FreeTrackData data;

        protected override void startInternal()
        {
            UIManager.message("Starting FreeTrack protocol");

            memoryMappedFile = MemoryMappedFile.CreateOrOpen(FREETRACK_MEMORY, FREETRACK_MEMORY_SIZE);
            accessor = memoryMappedFile.CreateViewAccessor();
        }

        protected override void stopInternal()
        {
            UIManager.message("Stopping FreeTrack protocol");

            lock (this)
            {
                accessor?.Dispose();
                accessor = null;
                memoryMappedFile?.Dispose();
                memoryMappedFile = null;
            }
        }

        internal override void processSensorData(float[] sensorData)
        {
            // DataId rises by one each pose, so consecutive writes differ even when the pose does
            // not. It wraps on overflow in the default unchecked context.
            data.DataId++;
            // The smoothed and raw fields get the same value. The CMD_TURN offset is added before
            // conversion, e.g. yaw 80 + offset 10 = 90 degrees, about 1.571 rad.
            data.Yaw = data.RawYaw = degreeToRadian(sensorData[3] + yawOffset);
            data.Pitch = data.RawPitch = degreeToRadian(sensorData[4]);
            data.Roll = data.RawRoll = degreeToRadian(sensorData[5]);
            // Metres to millimetres, e.g. 0.25 gives 250.
            data.X = data.RawX = sensorData[0] * MILLIMETRES_PER_METRE;
            data.Y = data.RawY = sensorData[1] * MILLIMETRES_PER_METRE;
            data.Z = data.RawZ = sensorData[2] * MILLIMETRES_PER_METRE;

            lock (this)
            {
                // The accessor is null before start and after stop, so a late pose is dropped.
                // Pack = 1 lays out 15 four-byte fields, 60 bytes from offset 0, and the rest of
                // the 108-byte map is left as it is.
                accessor?.Write(0, ref data);
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FreeTrackData
        {
            public int DataId;
            public int CamWidth;
            public int CamHeight;
            public float Yaw;
            public float Pitch;
            public float Roll;
            public float X;
            public float Y;
            public float Z;
            public float RawYaw;
            public float RawPitch;
            public float RawRoll;
            public float RawX;
            public float RawY;
            public float RawZ;
        }
    }
}
