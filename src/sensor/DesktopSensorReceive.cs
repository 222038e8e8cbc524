using System;

namespace tgui.sensor
{
    /// <summary>
    /// Virtual Desktop: the head moves the zoomed part of the screen. The cut of the zoom is shared
    /// between left and right by the yaw, between top and bottom by the pitch; at zoom 100% nothing
    /// moves.
    /// </summary>
    class DesktopSensorReceive : SensorReceive
    {
        /// <summary>Turning this far to a side shows that side's edge.</summary>
        const float EDGE_DEGREES = 45;

        protected override void startInternal()
        {
            UIManager.message("Starting Virtual Desktop");
        }

        protected override void stopInternal()
        {
            UIManager.message("Stopping Virtual Desktop");
        }

        internal override void processSensorData(float[] sensorData)
        {
            if (frameCapture == null)
            {
                return;
            }
            float zoom = settings.displayScaleStart + settings.displayScaleEnd;
            // Turning right (positive yaw) cuts more at the left, looking up (positive pitch) less
            // at the top.
            float startX = share(sensorData[3] + yawOffset);
            float startY = share(-sensorData[4]);
            frameCapture.setDisplaySize(settings.borderFixLeft, settings.borderFixRight, settings.borderFixTop, settings.borderFixBottom,
                zoom * startX, zoom * (1 - startX), zoom * startY, zoom * (1 - startY));
        }

        private static float share(float degrees)
        {
            return Math.Max(0, Math.Min(1, 0.5f + wrapDegrees(degrees) / (2 * EDGE_DEGREES)));
        }
    }
}
