/*
 * Drives each kind of SensorReceive by calling sensorValuesCallback and sensorCmdCallback
 * directly, then checks where the pose ends up. Depending on the receiver, that is the cursor,
 * FreeTrack or Vireio shared memory, an opentrack UDP datagram, the zoomed part of a captured
 * frame, or the head and controller poses held for the SteamVR capture. Each receiver comes from
 * SensorReceive.getInstance with per-axis scales set through scaledReceiver. Samples put x first
 * among the positions, followed by yaw, pitch and roll in degrees. Receivers with outputs of their
 * own are started first and stopped in finally, and SteamVR head poses are read back through
 * headPose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO.MemoryMappedFiles;
using System.Windows.Forms;
using FreePIE.Core.Plugins.MemoryMapping;
using PhoneVR_host;
using tgui.data;
using tgui.sensor;
using tgui.video;
using Xunit;

namespace tgui.Tests
{
    [Collection("program")]
    public class SensorTests
    {
        /// <summary>
        /// Per-axis scales that leave values unchanged: 1 for the three positions and 31 for the
        /// three angles, as the scale test shows 62 doubling roll and -31 inverting yaw.
        /// </summary>
        private static readonly int[] ONE_TO_ONE = { 1, 1, 1, 31, 31, 31 };
        private readonly ProgramFixture program;

        public SensorTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>
        /// Only the capture and sensor modes are set; every other setting keeps its default.
        /// </summary>
        private static UISettings settings(int captureFormIndex, int sensorFormIndex)
        {
            return new UISettings
            {
                captureMode = UISettings.CaptureMode.getCaptureMode(captureFormIndex),
                sensorType = UISettings.SensorMode.getSensorMode(sensorFormIndex)
            };
        }

        private static SensorReceive scaledReceiver(UISettings s, int[] scale)
        {
            SensorReceive receiver = SensorReceive.getInstance(s, UIManager.getInstance());
            // Scales apply to the samples that follow, so they are set before any sample is fed.
            receiver.setScale(scale);
            return receiver;
        }

        private static TSixDof headPose()
        {
            lock (FrameCaptureSteamVR.phoneVR.poses)
            {
                return (TSixDof)FrameCaptureSteamVR.phoneVR.poses[EPVR_Device.eDevice_HMD];
            }
        }

        private static float rad(float degrees) => (float)(degrees * Math.PI / 180);

        [Fact]
        public void EachSessionGetsTheReceiverItsOutputNeeds()
        {
            // With SteamVR capture the SteamVR receiver is chosen even though the sensor mode is
            // Vireio.
            Assert.IsType<SteamVRSensorReceive>(SensorReceive.getInstance(settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, UISettings.SensorMode.FORM_INDEX_VIREIO), null));
            var expected = new Dictionary<int, Type>
            {
                { UISettings.SensorMode.FORM_INDEX_MOUSE, typeof(MouseSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_MOUSE_LOCK, typeof(MouseSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_FREETRACK, typeof(FreeTrackSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_FREETRACK_ALT, typeof(FreeTrackSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_TRACKIR, typeof(FreeTrackSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_AUTO, typeof(FreeTrackSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_FREEPIEIO, typeof(FreePieSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_OPENTRACK_REDIRECT, typeof(OpenTrackSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_DESKTOP, typeof(DesktopSensorReceive) },
                { UISettings.SensorMode.FORM_INDEX_VIREIO, typeof(VireioSensorReceive) },
            };
            // Under compatible capture each sensor mode maps to its receiver type, with several
            // modes sharing the mouse and FreeTrack receivers.
            foreach (var mode in expected)
            {
                Assert.IsType(mode.Value, SensorReceive.getInstance(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, mode.Key), null));
            }
            // None and FreePIE redirect produce no receiver at all.
            Assert.Null(SensorReceive.getInstance(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_NONE), null));
            Assert.Null(SensorReceive.getInstance(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_FREEPIE_REDIRECT), null));
        }

        [Fact]
        public void MouseFollowsTheScaledTurnAndHoldsStillWhileIgnored()
        {
            UISettings s = settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_MOUSE);
            // A yaw scale of 62 doubles yaw, while pitch stays one to one.
            SensorReceive receiver = scaledReceiver(s, new[] { 1, 1, 1, 62, 31, 31 });
            receiver.start();
            Cursor.Position = new Point(500, 500);
            // A zero sample comes first, so the next one moves the cursor by the change from it:
            // yaw 1 and pitch -1 move it 40 right and 20 down from 500,500.
            receiver.sensorValuesCallback(new float[] { 0, 0, 0, 0, 0, 0 });
            receiver.sensorValuesCallback(new float[] { 0, 0, 0, 1, -1, 0 });
            Assert.Equal(new Point(540, 520), Cursor.Position);

            s.precisionMouse = true;
            // With precision mouse the yaw change of 1 moves only 10 pixels, and the unchanged
            // pitch leaves y at 520.
            receiver.sensorValuesCallback(new float[] { 0, 0, 0, 2, -1, 0 });
            Assert.Equal(new Point(550, 520), Cursor.Position);

            // The jump to 30 arrives while ignored, and the same 30 after ignoring ends is no
            // change either, so the cursor stays put.
            receiver.sensorCmdCallback(SensorReceive.CMD_IGNORE, 1);
            receiver.sensorValuesCallback(new float[] { 0, 0, 0, 30, -1, 0 });
            receiver.sensorCmdCallback(SensorReceive.CMD_IGNORE, 0);
            receiver.sensorValuesCallback(new float[] { 0, 0, 0, 30, -1, 0 });
            Assert.Equal(new Point(550, 520), Cursor.Position);
            receiver.stop();
        }

        [Fact]
        public void FreeTrackReceiverWritesThePoseToSharedMemory()
        {
            SensorReceive receiver = scaledReceiver(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_TRACKIR), ONE_TO_ONE);
            receiver.start();
            try
            {
                // x 0.5, yaw 90 and pitch -30 go into the FT_SharedMem map that the receiver
                // opened at start.
                receiver.sensorValuesCallback(new float[] { 0.5f, 0, 0, 90, -30, 0 });
                using (var map = MemoryMappedFile.OpenExisting("FT_SharedMem"))
                using (var view = map.CreateViewAccessor())
                {
                    // Read straight from the start of the view, in the receiver's own struct
                    // layout.
                    view.Read(0, out FreeTrackSensorReceive.FreeTrackData pose);
                    Assert.Equal(1, pose.DataId);
                    // Angles are stored in radians.
                    Assert.Equal(rad(90), pose.Yaw, 4);
                    Assert.Equal(rad(-30), pose.RawPitch, 4);
                    // Position is stored scaled, so 0.5 becomes 500.
                    Assert.Equal(500, pose.X);
                }
            }
            finally
            {
                receiver.stop();
            }
        }

        [Fact]
        public void OpenTrackRedirectSendsThePoseAsSixDoubles()
        {
            // The socket binds port 4242 on loopback before the receiver starts, so the datagram
            // waits in it even after stop; the 5-second timeout ends the test if none comes.
            using (var opentrack = new UdpClient(new IPEndPoint(IPAddress.Loopback, 4242)))
            {
                opentrack.Client.ReceiveTimeout = 5000;
                SensorReceive receiver = scaledReceiver(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_OPENTRACK_REDIRECT), ONE_TO_ONE);
                receiver.start();
                // A 45 degree turn adds to the yaw of later samples, so 10 becomes 55.
                receiver.sensorCmdCallback(SensorReceive.CMD_TURN, 45);
                receiver.sensorValuesCallback(new float[] { 0.25f, 0, 0, 10, 20, 30 });
                receiver.stop();

                IPEndPoint from = null;
                byte[] datagram = opentrack.Receive(ref from);
                // Six doubles of 8 bytes each.
                Assert.Equal(48, datagram.Length);
                double[] pose = Enumerable.Range(0, 6).Select(i => BitConverter.ToDouble(datagram, i * 8)).ToArray();
                // x 0.25 is sent as 25, while the angles go out in degrees.
                Assert.Equal(new double[] { 25, 0, 0, 55, 20, 30 }, pose);
            }
        }

        [Fact]
        public void VirtualDesktopMovesTheZoomedPartWithTheHead()
        {
            UISettings s = settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_DESKTOP);
            // Start and end scales of 0.5 give the 150% zoom the comment below relies on.
            s.displayScaleStart = 0.5f;
            s.displayScaleEnd = 0.5f;
            SensorReceive receiver = scaledReceiver(s, ONE_TO_ONE);
            var capture = new CaptureTests.AreaCapture(CaptureTests.settings(), new Rectangle(0, 0, 300, 100));
            capture.runSetup();
            // The receiver steers the zoom of this capture.
            receiver.setFrameCapture(capture);

            // 150%: two thirds of the width shows, from the left edge when turned left.
            receiver.sensorValuesCallback(new float[] { 0, 0, 0, -45, 0, 0 });
            capture.deliver(Color.Red, Color.Blue, Rectangle.Empty, Color.Red);
            // Turned left, the visible source is columns 0..199 of the 300: output 200 maps to
            // about source 133, in the red half.
            Assert.Equal(Color.Red.ToArgb(), capture.deliverBitmap().GetPixel(200, 50).ToArgb());

            receiver.sensorValuesCallback(new float[] { 0, 0, 0, 45, 0, 0 });
            capture.deliver(Color.Red, Color.Blue, Rectangle.Empty, Color.Red);
            // Turned right it is columns 100..299: output 200 maps to about 233, in the blue half.
            Assert.Equal(Color.Blue.ToArgb(), capture.deliverBitmap().GetPixel(200, 50).ToArgb());
        }

        [Fact]
        public void VireioReceiverWritesThePoseToSharedMemory()
        {
            SensorReceive receiver = scaledReceiver(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_VIREIO), ONE_TO_ONE);
            receiver.start();
            try
            {
                // Position x 0.5 arrives unchanged, while yaw 90 comes out negated, in radians and
                // multiplied by 0.45.
                receiver.sensorValuesCallback(new float[] { 0.5f, 0, 0, 90, 0, 0 });
                using (var map = MemoryMappedFile.OpenExisting("VireioSMTrack"))
                using (var view = map.CreateViewAccessor())
                {
                    view.Read(0, out VireioSensorReceive.VireioSMT pose);
                    Assert.Equal(1, pose.DataId);
                    Assert.Equal(0.5f, pose.X);
                    Assert.Equal(rad(-90) * 0.45f, pose.Yaw, 4);
                }
            }
            finally
            {
                receiver.stop();
            }
        }

        [Fact]
        public void ScaleAndInversionApplyToEachAxis()
        {
            // Scales of 2 on x, -31 on yaw and 62 on roll turn 1, 10 and 10 into 2, -10 and 20.
            SensorReceive receiver = scaledReceiver(settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0), new[] { 2, 1, 1, -31, -100000, 62 });
            receiver.sensorValuesCallback(new float[] { 1, 0, 0, 10, 31, 10 });

            TSixDof pose = headPose();
            Assert.Equal(2, pose.x);
            Assert.Equal(rad(-10), pose.yaw, 4);
            Assert.Equal(rad(-1), pose.pitch, 4);
            Assert.Equal(rad(20), pose.roll, 4);
        }

        [Fact]
        public void OffsetsAndTurnsMoveTheView()
        {
            UISettings s = settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0);
            s.yawOffset = 10;
            s.pitchOffset = 5;
            SensorReceive receiver = scaledReceiver(s, ONE_TO_ONE);
            // The turn of 45 and the yaw offset of 10 add to a zero yaw, giving 55, and pitch gets
            // its offset of 5.
            receiver.sensorCmdCallback(SensorReceive.CMD_TURN, 45);
            receiver.sensorValuesCallback(new float[] { 0, 0, 0, 0, 0, 0 });

            Assert.Equal(rad(55), headPose().yaw, 4);
            Assert.Equal(rad(5), headPose().pitch, 4);
        }

        [Fact]
        public void HeldIgnoreKeyHoldsTheHeadTrackingBack()
        {
            SensorReceive receiver = scaledReceiver(settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0), ONE_TO_ONE);
            var processor = UIManager.getActionProcessor();
            // The action processor reports its commands straight to this receiver.
            processor.start(null, null, receiver.sensorCmdCallback);
            try
            {
                receiver.sensorValuesCallback(new float[] { 0, 0, 0, 30, 0, 0 });
                // 0x100 and 0x101 are the Windows key-down and key-up messages, here for the 3
                // key.
                var down = Message.Create(IntPtr.Zero, 0x100, (IntPtr)(int)Keys.D3, IntPtr.Zero);
                // The processor lets this key-down through rather than consuming it.
                Assert.False(processor.PreFilterMessage(ref down));
                receiver.sensorValuesCallback(new float[] { 0, 0, 0, 60, 0, 0 });
                // While 3 is held the yaw of 60 is kept back, and the pose stays at 30.
                Assert.Equal(rad(30), headPose().yaw, 4);

                var up = Message.Create(IntPtr.Zero, 0x101, (IntPtr)(int)Keys.D3, IntPtr.Zero);
                processor.PreFilterMessage(ref up);
                receiver.sensorValuesCallback(new float[] { 0, 0, 0, 60, 0, 0 });
                // After the key-up, the next sample reaches the pose.
                Assert.Equal(rad(60), headPose().yaw, 4);
            }
            finally
            {
                processor.stop();
            }
        }

        [Fact]
        public void HeadOffsetSlidersReachThePose()
        {
            // The sliders belong to the fixture's UI thread, so their values are set through onUI.
            var forward = program.find<TrackBar>("headZOffsetTrackBar");
            var height = program.find<TrackBar>("headYOffsetTrackBar");
            SensorReceive receiver = scaledReceiver(settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0), ONE_TO_ONE);
            try
            {
                program.onUI(() => forward.Value = 50);
                program.onUI(() => height.Value = 150);
                receiver.sensorValuesCallback(new float[] { 0, 0.25f, 1, 0, 0, 0 });

                // With forward at 50 and height at 150, the sample's 0.25 and 1 both come out as
                // 0.75.
                Assert.Equal(0.75f, headPose().z, 4);
                Assert.Equal(0.75f, headPose().y, 4);
            }
            finally
            {
                // The sliders go back to 0 so later tests on the shared window start without a
                // head offset.
                program.onUI(() => forward.Value = 0);
                program.onUI(() => height.Value = 0);
            }
        }

        [Fact]
        public void FreePieControllersAreHandedOnAndRecentred()
        {
            UISettings s = settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0);
            // extSteamVR 1 makes the receiver take controller poses from the FreePIEIO shared
            // memory.
            s.extSteamVR = 1;
            SensorReceive receiver = scaledReceiver(s, ONE_TO_ONE);
            receiver.start();
            try
            {
                using (var freePie = new MappedMemory<SteamVRSensorReceive.FreePieControllers>("FreePIEIO"))
                {
                    var controllers = new SteamVRSensorReceive.FreePieControllers();
                    controllers.left.x = 0.3f;
                    controllers.right.yaw = 1.5f;
                    // The controllers are written before the sample that makes the receiver read
                    // them.
                    freePie.Write(controllers);
                    receiver.sensorValuesCallback(new float[6]);
                    Assert.Equal(0.3f, ((TSixDof)FrameCaptureSteamVR.phoneVR.poses[EPVR_Device.eDevice_CTRL_L]).x);
                    Assert.Equal(1.5f, ((TSixDof)FrameCaptureSteamVR.phoneVR.poses[EPVR_Device.eDevice_CTRL_R]).yaw);

                    // resetNolo makes the current controller position the new centre, so the same
                    // x of 0.3 comes out as 0.
                    receiver.resetNolo();
                    receiver.sensorValuesCallback(new float[6]);
                    Assert.Equal(0f, ((TSixDof)FrameCaptureSteamVR.phoneVR.poses[EPVR_Device.eDevice_CTRL_L]).x);
                }
            }
            finally
            {
                receiver.stop();
            }
        }
    }
}
