/*
 * Exercises frame capture through AreaCapture, a FrameCapture subclass that captures a fixed
 * rectangle and lets each test fill the delivery buffer with known colours. Output size, container
 * reuse, HUD fixes, borders and zoom are then checked by reading pixels from deliverBitmap. The
 * usual order is runSetup, which sizes the containers from the area and settings, then deliver or
 * take, then reading the delivered frame. The last test instead runs the compatible capture
 * against the real screen, using the settings of the shared ProgramFixture's window. SensorTests
 * reuses AreaCapture and settings to steer a zoom from head movement.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tgui.data;
using tgui.forms;
using tgui.video;
using Xunit;

namespace tgui.Tests
{
    /// <summary>
    /// Joins the collection whose ProgramFixture is built once and passed to the constructor of
    /// each test class in it.
    /// </summary>
    [Collection("program")]
    public class CaptureTests
    {
        private readonly ProgramFixture program;

        public CaptureTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>A General capture of a given area, in place of the foreground window.</summary>
        internal class AreaCapture : FrameCapture
        {
            /// <summary>
            /// The rectangle findCaptureArea reports; a test may change it and call runSetup again
            /// to make the capture build containers of the new size.
            /// </summary>
            internal Rectangle area;

            internal AreaCapture(UISettings settings, Rectangle area)
            {
                this.area = area;
                init(settings, null, null);
                active = true;
            }

            protected override Rectangle findCaptureArea() => area;
            /// <summary>
            /// Does nothing, so no capture loop runs and frames come only from deliver.
            /// </summary>
            public override void start() { }
            internal bool runSetup() => setup();
            internal bool resample => shouldResample;
            internal User32.RECT input => inputArea;

            /// <summary>
            /// take gets a container without delivering it; giveBack returns one unused through
            /// cancelDelivery.
            /// </summary>
            internal ImageContainer take() => getContainer();
            internal void giveBack(ImageContainer container) => cancelDelivery(container);

            /// <summary>
            /// Paints the left half one colour and the right half another, then the mark on top,
            /// and hands the container on as a finished frame; w - w / 2 covers an odd column, so a
            /// width of 101 gives halves of 50 and 51.
            /// </summary>
            internal void deliver(Color left, Color right, Rectangle mark, Color markColor)
            {
                ImageContainer container = getContainer();
                int w = container.b.Width, h = container.b.Height;
                container.g.FillRectangle(new SolidBrush(left), 0, 0, w / 2, h);
                container.g.FillRectangle(new SolidBrush(right), w / 2, 0, w - w / 2, h);
                container.g.FillRectangle(new SolidBrush(markColor), mark);
                prepareDelivery(container);
            }
        }

        /// <summary>
        /// Fast capture at 60 fps for a 1920 by 1080 target; qualitySize 0 and fake3dMode 2 are the
        /// defaults the size test compares against.
        /// </summary>
        internal static UISettings settings(int qualitySize = 0, int fake3dMode = 2)
        {
            return new UISettings
            {
                captureMode = UISettings.CaptureMode.getCaptureMode(UISettings.CaptureMode.FORM_INDEX_FAST),
                maxFps = 60, targetWidth = 1920, targetHeight = 1080, qualitySize = qualitySize, fake3dMode = fake3dMode
            };
        }

        [Fact]
        public void EachCaptureModeGetsItsCapture()
        {
            var s = settings();
            // Form indices 0, 1, 3 and 4 must each produce their own FrameCapture type from
            // getInstance.
            s.captureMode = UISettings.CaptureMode.getCaptureMode(0);
            Assert.IsType<FrameCaptureFast>(FrameCapture.getInstance(s, null, null));
            s.captureMode = UISettings.CaptureMode.getCaptureMode(1);
            Assert.IsType<FrameCaptureCompatible>(FrameCapture.getInstance(s, null, null));
            s.captureMode = UISettings.CaptureMode.getCaptureMode(3);
            Assert.IsType<FrameCaptureHook>(FrameCapture.getInstance(s, null, null));
            s.captureMode = UISettings.CaptureMode.getCaptureMode(4);
            Assert.IsType<FrameCaptureSteamVR>(FrameCapture.getInstance(s, null, null));
        }

        [Fact]
        public void OutputSizeFollowsQualityAndPhoneWithoutUpscaling()
        {
            // At quality 0 a 1280 by 720 area is used as it is, without resampling.
            var full = new AreaCapture(settings(qualitySize: 0), new Rectangle(0, 0, 1280, 720));
            Assert.True(full.runSetup());
            Assert.False(full.resample);
            Assert.True(full.take().sameSize(1280, 720));

            // Quality 6 asks for a resampled frame, expected at 710 by 399.
            var low = new AreaCapture(settings(qualitySize: 6), new Rectangle(0, 0, 1280, 720));
            Assert.True(low.runSetup());
            Assert.True(low.resample);
            Assert.True(low.take().sameSize(710, 399));

            // A single view shown to both eyes needs only half the phone's width.
            var fake3d = new AreaCapture(settings(qualitySize: 6, fake3dMode: 0), new Rectangle(0, 0, 1280, 720));
            Assert.True(fake3d.runSetup());
            // Exactly half of 710, with the height unchanged.
            Assert.True(fake3d.take().sameSize(355, 399));

            // An empty area makes setup fail.
            Assert.False(new AreaCapture(settings(), Rectangle.Empty).runSetup());
        }

        [Fact]
        public void ContainersAreReusedUntilTheSizeChanges()
        {
            var capture = new AreaCapture(settings(), new Rectangle(0, 0, 200, 100));
            capture.runSetup();
            ImageContainer first = capture.take();
            // A container given back unused returns to the pool, so one of the next three takes
            // must hand out its bitmap again.
            capture.giveBack(first);
            capture.runSetup();
            var kept = new List<Bitmap> { capture.take().b, capture.take().b, capture.take().b };
            Assert.Contains(first.b, kept);

            // A wider area makes runSetup build new containers; none of the earlier bitmaps may
            // come back.
            capture.area = new Rectangle(0, 0, 300, 100);
            capture.runSetup();
            ImageContainer rebuilt = capture.take();
            Assert.True(rebuilt.sameSize(300, 100));
            Assert.DoesNotContain(rebuilt.b, kept);
        }

        [Fact]
        public void HudFixDrawsTheSourceAreaAgainAtTheDestination()
        {
            var capture = new AreaCapture(settings(), new Rectangle(0, 0, 100, 100));
            capture.runSetup();
            // Fractions of the frame, source x, y, width and height followed by the destination;
            // on 100 by 100 this copies the square 0..20 onto 60..80.
            capture.setHudFixes(new List<float[]> { new float[] { 0, 0, 0.2f, 0.2f, 0.6f, 0.6f, 0.2f, 0.2f } });

            capture.deliver(Color.White, Color.White, new Rectangle(0, 0, 20, 20), Color.Red);

            Bitmap frame = capture.deliverBitmap();
            // 70,70 lies in the destination, so it shows the red mark; the source at 10,10 keeps
            // its red, and 50,50 between the two stays white.
            Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(70, 70).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(10, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), frame.GetPixel(50, 50).ToArgb());
            // The copy handed out by getBitmapCopy carries the fix as well.
            Assert.Equal(Color.Red.ToArgb(), capture.getBitmapCopy().GetPixel(70, 70).ToArgb());
        }

        [Fact]
        public void MarkedHudAreaStaysOnTheImageWhenTheEditorIsResized()
        {
            var editor = new HudFixEditorForm();
            editor.show(new Bitmap(640, 360), null, false);
            Control panel = editor.Controls.Find("bmpPanel", true)[0];
            // The private mouse handlers are called by reflection, with the panel as sender, as
            // real clicks and moves on the panel would call them.
            void mouse(string handler, int x, int y) => typeof(HudFixEditorForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(editor, new object[] { panel, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            mouse("bmpPanel_MouseClick", 64, 36);
            mouse("bmpPanel_MouseMove", 128, 72);
            mouse("bmpPanel_MouseClick", 320, 180);
            mouse("bmpPanel_MouseClick", 320, 180);

            Thread.Sleep(400);
            editor.Width = 400;
            // finishedHudRects and its srcRect are private, so the stored rectangle is read by
            // reflection after the form has been narrowed to 400.
            object area = ((IList)typeof(HudFixEditorForm).GetField("finishedHudRects", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor))[0];
            var source = (Rectangle)area.GetType().GetField("srcRect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(area);
            Assert.Equal(360, panel.Width);
            // With the panel now 360 wide, the stored source must still be (36, 20, 36, 20).
            Assert.Equal(new Rectangle(36, 20, 36, 20), source);
            editor.Dispose();
        }

        [Fact]
        public void BordersTrimTheAreaAndZoomShowsPartOfTheFrame()
        {
            var capture = new AreaCapture(settings(), new Rectangle(0, 0, 300, 100));
            // Trims of 10 left, 20 right and 5 top on a 300 by 100 area leave input columns 10 to
            // 280 and a 270 by 95 frame.
            capture.setDisplaySize(10, 20, 5, 0, 0, 0, 0, 0);
            capture.runSetup();
            Assert.Equal(10, capture.input.left);
            Assert.Equal(280, capture.input.right);
            Assert.Equal(5, capture.input.top);
            Assert.True(capture.take().sameSize(270, 95));

            // Trackbar 200 without the centre pivot: 150%, all of the cut at the end.
            capture.setDisplaySize(0, 0, 0, 0, 0, 1, 0, 0);
            capture.runSetup();
            capture.deliver(Color.Red, Color.Blue, Rectangle.Empty, Color.Red);
            Bitmap frame = capture.deliverBitmap();
            // Only the first 200 source columns show, stretched to 300: output 180 maps to source
            // 120 in the red half, and 290 to about 193 in the blue half.
            Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(180, 50).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), frame.GetPixel(290, 50).ToArgb());

            // Trackbar 0 with the centre pivot: 50%, the whole area at half size in the middle.
            capture.setDisplaySize(0, 0, 0, 0, -0.5f, -0.5f, -0.5f, -0.5f);
            // No runSetup here: the new zoom applies at the next delivery.
            capture.deliver(Color.Red, Color.Blue, Rectangle.Empty, Color.Red);
            frame = capture.deliverBitmap();
            // At half size the area fills 75..225 across and 25..75 down: output 100 is source 50,
            // red, and 200 is source 250, blue; 10,50 and 200,10 fall outside and stay black.
            Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(100, 50).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), frame.GetPixel(200, 50).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), frame.GetPixel(10, 50).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), frame.GetPixel(200, 10).ToArgb());
        }

        [Fact]
        public void CompatibleCaptureDeliversScreenFramesAtMostAtMaxFps()
        {
            // Uses the main form's settings with compatible capture at 20 fps, so a real capture
            // grabs the primary screen.
            UISettings s = program.mainForm.getSettings();
            s.captureMode = UISettings.CaptureMode.getCaptureMode(UISettings.CaptureMode.FORM_INDEX_COMPATIBLE);
            s.maxFps = 20;
            s.targetWidth = 1920;
            s.targetHeight = 1080;
            int key = 0;
            // The command callback keeps its key so the test can see what deliverCmdCallback
            // passes on.
            FrameCapture capture = FrameCapture.getInstance(s, (k, v) => key = k, program.uiManager);
            capture.start();
            // Gives frames and a measured frame rate time to appear before they are sampled.
            Thread.Sleep(2500);
            Size frame = capture.deliverBitmap().Size;
            int rate = capture.captureFrameRate;
            // Command 14 must reach the callback given to getInstance.
            capture.deliverCmdCallback(14, 0);
            // A crop during the session changes the next frames.
            capture.setDisplaySize(80, 0, 0, 0, 0, 0, 0, 0);
            Thread.Sleep(2500);
            Size cropped = capture.deliverBitmap().Size;
            capture.stop();
            // Gives the capture time to wind down before the bitmap copy is checked to be gone.
            Thread.Sleep(500);

            Size screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size;
            Assert.Equal(screen, frame);
            Assert.Equal(new Size(screen.Width - 80, screen.Height), cropped);
            // A measured rate from 1 to 21 allows one frame of slack over the maxFps of 20.
            Assert.InRange(rate, 1, 21);
            Assert.Equal(14, key);
            Assert.Null(capture.getBitmapCopy());
        }
    }
}
