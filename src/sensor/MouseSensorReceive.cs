using System.Drawing;
using System.Windows.Forms;

namespace tgui.sensor
{
    /// <summary>
    /// Moves the pointer by the change of yaw (x) and pitch (y) since the last pose. Turning right
    /// (positive yaw, as the Turn Right key turns) and looking up (positive pitch) move it right
    /// and up; Precision Movement moves it finer.
    /// </summary>
    class MouseSensorReceive : SensorReceive
    {
        const float PIXELS_PER_DEGREE = 20;
        const float PRECISION_FRACTION = 0.25f;

        float[] last;
        float restX, restY;

        protected override void startInternal()
        {
            UIManager.message("Starting mouse protocol");
            last = null;
        }

        protected override void stopInternal()
        {
            UIManager.message("Stopping mouse protocol");
        }

        internal override void processSensorData(float[] sensorData)
        {
            float[] previous = last;
            holdSensorData(sensorData);
            if (previous == null)
            {
                return;
            }
            float factor = settings.precisionMouse ? PIXELS_PER_DEGREE * PRECISION_FRACTION : PIXELS_PER_DEGREE;
            // The part of a pixel left over is kept for the next pose, so slow turns move too.
            restX += wrapDegrees(last[0] - previous[0]) * factor;
            restY -= wrapDegrees(last[1] - previous[1]) * factor;
            int dx = (int)restX;
            int dy = (int)restY;
            restX -= dx;
            restY -= dy;
            if (dx != 0 || dy != 0)
            {
                Point position = Cursor.Position;
                Cursor.Position = new Point(position.X + dx, position.Y + dy);
            }
        }

        /// <summary>
        /// A held Ignore key turns the head without moving the pointer, and no jump follows.
        /// </summary>
        protected override void holdSensorData(float[] sensorData)
        {
            last = new float[] { sensorData[3] + yawOffset, sensorData[4] };
        }
    }
}
