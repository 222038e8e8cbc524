/*
 * Publishes each head-pose sample to FreePIE IO shared memory as a FreePieSlot. startInternal
 * opens the mapping, each sensor sample fills the reused slot and writes it, and stopInternal
 * disposes the mapping.
 */
using FreePIE.Core.Plugins.MemoryMapping;

namespace tgui.sensor
{
    /// <summary>
    /// Writes the head pose into the first slot of FreePIE IO's memory: radians, metres.
    /// </summary>
    class FreePieSensorReceive : SensorReceive
    {
        const string FREEPIE_IO = "FreePIEIO";

        MappedMemory<SteamVRSensorReceive.FreePieSlot> freePie;
        SteamVRSensorReceive.FreePieSlot slot;

        protected override void startInternal()
        {
            UIManager.message("Starting FreePIE IO protocol");
            freePie = new MappedMemory<SteamVRSensorReceive.FreePieSlot>(FREEPIE_IO);
        }

        protected override void stopInternal()
        {
            UIManager.message("Stopping FreePIE IO protocol");
            // Uses the same lock as processSensorData, so a write never runs while the mapping is
            // being disposed. After stop the field is null, so writes are skipped.
            lock (this)
            {
                freePie?.Dispose();
                freePie = null;
            }
        }

        internal override void processSensorData(float[] sensorData)
        {
            // Incremented for each sample, so every write carries a new dataId.
            slot.dataId++;
            // Angles arrive in degrees at indices 3 to 5 and positions at indices 0 to 2. Only yaw
            // gets the offset before conversion: 30 + 60 = 90 degrees becomes about 1.571 radians.
            slot.yaw = degreeToRadian(sensorData[3] + yawOffset);
            slot.pitch = degreeToRadian(sensorData[4]);
            slot.roll = degreeToRadian(sensorData[5]);
            slot.x = sensorData[0];
            slot.y = sensorData[1];
            slot.z = sensorData[2];
            lock (this)
            {
                freePie?.Write(slot);
            }
        }
    }
}
