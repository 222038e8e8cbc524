using System;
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
        private static readonly int[] ONE_TO_ONE = { 1, 1, 1, 31, 31, 31 };
        private readonly ProgramFixture program;

        public SensorTests(ProgramFixture program)
        {
            this.program = program;
        }

        private static UISettings settings(int captureFormIndex, int sensorFormIndex)
        {
            return new UISettings
            {
                captureMode = UISettings.CaptureMode.getCaptureMode(captureFormIndex),
                sensorType = UISettings.SensorMode.getSensorMode(sensorFormIndex)
            };
        }

        private static SensorReceive steamVR(UISettings s, int[] scale)
        {
            SensorReceive receiver = SensorReceive.getInstance(s, UIManager.getInstance());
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
            Assert.IsType<SteamVRSensorReceive>(SensorReceive.getInstance(settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, UISettings.SensorMode.FORM_INDEX_VIREIO), null));
            Assert.IsType<VireioSensorReceive>(SensorReceive.getInstance(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_VIREIO), null));
            Assert.Null(SensorReceive.getInstance(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_MOUSE), null));
        }

        [Fact]
        public void VireioReceiverWritesThePoseToSharedMemory()
        {
            SensorReceive receiver = SensorReceive.getInstance(settings(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE, UISettings.SensorMode.FORM_INDEX_VIREIO), UIManager.getInstance());
            receiver.setScale(ONE_TO_ONE);
            receiver.start();
            try
            {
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
            SensorReceive receiver = steamVR(settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0), new[] { 2, 1, 1, -31, -100000, 62 });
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
            SensorReceive receiver = steamVR(s, ONE_TO_ONE);
            receiver.sensorCmdCallback(SensorReceive.CMD_TURN, 45);
            receiver.sensorValuesCallback(new float[] { 0, 0, 0, 0, 0, 0 });

            Assert.Equal(rad(55), headPose().yaw, 4);
            Assert.Equal(rad(5), headPose().pitch, 4);
        }

        [Fact]
        public void HeldIgnoreKeyHoldsTheHeadTrackingBack()
        {
            SensorReceive receiver = steamVR(settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0), ONE_TO_ONE);
            var processor = UIManager.getActionProcessor();
            processor.start(null, null, receiver.sensorCmdCallback);
            try
            {
                receiver.sensorValuesCallback(new float[] { 0, 0, 0, 30, 0, 0 });
                var down = Message.Create(IntPtr.Zero, 0x100, (IntPtr)(int)Keys.D3, IntPtr.Zero);
                Assert.False(processor.PreFilterMessage(ref down));
                receiver.sensorValuesCallback(new float[] { 0, 0, 0, 60, 0, 0 });
                Assert.Equal(rad(30), headPose().yaw, 4);

                var up = Message.Create(IntPtr.Zero, 0x101, (IntPtr)(int)Keys.D3, IntPtr.Zero);
                processor.PreFilterMessage(ref up);
                receiver.sensorValuesCallback(new float[] { 0, 0, 0, 60, 0, 0 });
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
            var forward = program.find<TrackBar>("headZOffsetTrackBar");
            var height = program.find<TrackBar>("headYOffsetTrackBar");
            SensorReceive receiver = steamVR(settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0), ONE_TO_ONE);
            try
            {
                program.onUI(() => forward.Value = 50);
                program.onUI(() => height.Value = 150);
                receiver.sensorValuesCallback(new float[] { 0, 0.25f, 1, 0, 0, 0 });

                Assert.Equal(0.75f, headPose().z, 4);
                Assert.Equal(0.75f, headPose().y, 4);
            }
            finally
            {
                program.onUI(() => forward.Value = 0);
                program.onUI(() => height.Value = 0);
            }
        }

        [Fact]
        public void FreePieControllersAreHandedOnAndRecentred()
        {
            UISettings s = settings(UISettings.CaptureMode.FORM_INDEX_STEAMVR, 0);
            s.extSteamVR = 1;
            SensorReceive receiver = steamVR(s, ONE_TO_ONE);
            receiver.start();
            try
            {
                using (var freePie = new MappedMemory<SteamVRSensorReceive.FreePieControllers>("FreePIEIO"))
                {
                    var controllers = new SteamVRSensorReceive.FreePieControllers();
                    controllers.left.x = 0.3f;
                    controllers.right.yaw = 1.5f;
                    freePie.Write(controllers);
                    receiver.sensorValuesCallback(new float[6]);
                    Assert.Equal(0.3f, ((TSixDof)FrameCaptureSteamVR.phoneVR.poses[EPVR_Device.eDevice_CTRL_L]).x);
                    Assert.Equal(1.5f, ((TSixDof)FrameCaptureSteamVR.phoneVR.poses[EPVR_Device.eDevice_CTRL_R]).yaw);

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
