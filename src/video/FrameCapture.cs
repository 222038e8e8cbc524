using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using tglib.data;
using tgui.data;
using tgui.dx11;
using tgui.lang;

namespace tgui.video
{
    /// <summary>
    /// Base of the screen captures. A subclass's loop takes a container with getContainer, fills
    /// it and hands it to prepareDelivery (or back with cancelDelivery); the delivered frame is
    /// post-processed and handed to the engine, and stays the latest frame until the next one.
    /// </summary>
    abstract class FrameCapture
    {
        public delegate void DeliverClientCmd(int key, int value);

        private const int CONTAINERS = 3;
        private const int QUALITY_LEVELS = 7;
        /// <summary>Frame rates below this share of maxFps ask the engine for more compression.</summary>
        private const float BEHIND_MAX_FPS = 0.8f;

        public static IntPtr windowHandle = IntPtr.Zero;

        protected volatile bool active;
        protected UISettings settings;
        protected int currentCaptureMode;
        protected long minMsPerFrame;
        protected User32.RECT inputArea;
        protected bool shouldResample;
        protected int fake3dMode;
        protected int targetWidth;
        protected int targetHeight;
        protected int targetRuntimeWidth;
        protected int targetRuntimeHeight;
        /// <summary>The output size for each quality: the phone's size times its scaling.</summary>
        protected Resolution[] m_Scales;
        protected DesktopDuplication directX;
        protected LinkedList<ImageContainer> imageContainerBuffer = new LinkedList<ImageContainer>();
        public int captureFrameRate;

        private DeliverClientCmd sendCmd;
        private UIManager uiManager;
        private ImageContainer latest;
        private bool directXTried;
        private bool setupNeeded = true;
        private Rectangle screenArea;
        private int[] borders = new int[4];
        private float[] zoom = new float[4];
        private List<float[]> hudFixes;
        private int frames;
        private DateTime rateStart = DateTime.Now;
        private int compressionRaised;

        /// <summary>
        /// The capture for the settings' capture mode: 0 General, 1 Compatible, 3 Game, 4 SteamVR.
        /// </summary>
        public static FrameCapture getInstance(UISettings settings, DeliverClientCmd sendCmd, UIManager uiManager)
        {
            FrameCapture capture;
            switch (settings.captureMode.captureMode)
            {
                case UISettings.CaptureMode.COMPATIBLE: capture = new FrameCaptureCompatible(); break;
                case UISettings.CaptureMode.DIRECTX: capture = new FrameCaptureHook(); break;
                case UISettings.CaptureMode.STEAMVR: capture = new FrameCaptureSteamVR(); break;
                default: capture = new FrameCaptureFast(); break;
            }
            capture.init(settings, sendCmd, uiManager);
            return capture;
        }

        protected struct Resolution
        {
            public int width;
            public int height;
        }

        protected void init(UISettings settings, DeliverClientCmd sendCmd, UIManager uiManager)
        {
            this.settings = settings;
            this.sendCmd = sendCmd;
            this.uiManager = uiManager;
            this.currentCaptureMode = settings.captureMode.captureMode;
            this.minMsPerFrame = 1000 / settings.maxFps;
            this.fake3dMode = settings.fake3dMode;
            this.targetWidth = settings.targetWidth;
            this.targetHeight = settings.targetHeight;
            this.m_Scales = Enumerable.Range(0, QUALITY_LEVELS)
                .Select(quality => new UISettings { qualitySize = quality }.qualityScaling)
                .Select(scaling => new Resolution { width = (int)(settings.targetWidth * scaling), height = (int)(settings.targetHeight * scaling) })
                .ToArray();
            this.hudFixes = settings.hudFixes;
        }

        public abstract void start();

        public virtual void stop()
        {
            active = false;
            directX?.Dispose();
            directX = null;
            disposeContainers();
        }

        /// <summary>
        /// The area to capture: the whole primary screen for Compatible, the foreground window for
        /// the others. Empty while there is nothing to capture.
        /// </summary>
        protected virtual Rectangle findCaptureArea()
        {
            if (currentCaptureMode == UISettings.CaptureMode.COMPATIBLE)
            {
                windowHandle = IntPtr.Zero;
                return Screen.PrimaryScreen.Bounds;
            }
            windowHandle = User32.GetForegroundWindow();
            User32.GetWindowRect(windowHandle, out User32.RECT rect);
            return Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
        }

        /// <summary>
        /// Finds the capture area less the border trims and the output size for it; containers are
        /// rebuilt when the size changes. False while there is nothing to capture.
        /// </summary>
        protected bool setup()
        {
            Rectangle area = findCaptureArea();
            area = Rectangle.FromLTRB(area.Left + borders[0], area.Top + borders[2], area.Right - borders[1], area.Bottom - borders[3]);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return false;
            }
            screenArea = area;
            // The window's device context counts from the window's corner, the screen's from the
            // screen's.
            Point origin = windowHandle == IntPtr.Zero ? Point.Empty : new Point(area.Left - borders[0], area.Top - borders[2]);
            inputArea = new User32.RECT { left = area.Left - origin.X, top = area.Top - origin.Y, right = area.Right - origin.X, bottom = area.Bottom - origin.Y };

            // No up-scaling beyond the area; Compatible copies the screen as it is.
            Size output = area.Size;
            Resolution scaled = m_Scales[settings.qualitySize];
            if (currentCaptureMode != UISettings.CaptureMode.COMPATIBLE && scaled.width > 0 && scaled.height > 0)
            {
                output = new Size(Math.Min(area.Width, scaled.width), Math.Min(area.Height, scaled.height));
                if (DataBridge.determineFake3d(fake3dMode, area.Width, area.Height))
                {
                    output.Width = Math.Min(area.Width, Math.Max(1, scaled.width / 2));
                }
            }
            shouldResample = output != area.Size;
            if (currentCaptureMode == UISettings.CaptureMode.FAST && !directXTried)
            {
                directXTried = true;
                try
                {
                    directX = new DesktopDuplication(() => screenArea);
                }
                catch (Exception e)
                {
                    UIManager.message("DirectX capture not available, using GDI: " + e.Message);
                }
            }
            setupNeeded = false;
            return prepareContainers(output.Width, output.Height, currentCaptureMode == UISettings.CaptureMode.COMPATIBLE ? "Compatible" : "General");
        }

        /// <summary>
        /// SteamVR and game capture: with -1, -1 the size is the phone's for the quality, and the
        /// driver is asked for it; else the driver's own size is used.
        /// </summary>
        protected bool setupSteamVR(int w, int h)
        {
            bool pick = w == -1 && h == -1;
            if (pick)
            {
                w = m_Scales[settings.qualitySize].width;
                h = m_Scales[settings.qualitySize].height;
            }
            if (w <= 0 || h <= 0)
            {
                return false;
            }
            shouldResample = false;
            setupNeeded = false;
            bool changed = targetRuntimeWidth != w || targetRuntimeHeight != h;
            bool ready = prepareContainers(w, h, "SteamVR");
            if (pick && changed)
            {
                setResolution(w, h);
            }
            return ready;
        }

        /// <summary>
        /// Asks the capture's source for a frame size.
        /// </summary>
        internal virtual void setResolution(int w, int h)
        {
        }

        private bool prepareContainers(int w, int h, string mode)
        {
            lock (imageContainerBuffer)
            {
                if (targetRuntimeWidth == w && targetRuntimeHeight == h)
                {
                    return true;
                }
                disposeContainers();
                for (int i = 0; i < CONTAINERS; i++)
                {
                    imageContainerBuffer.AddLast(new ImageContainer(w, h, PixelFormat.Format24bppRgb));
                }
                targetRuntimeWidth = w;
                targetRuntimeHeight = h;
            }
            UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_HIGH, String.Format(Localisation.getInstance().getMsg("msgVideoStream"), mode, w + "x" + h));
            return true;
        }

        protected void disposeContainers()
        {
            lock (imageContainerBuffer)
            {
                foreach (ImageContainer container in imageContainerBuffer)
                {
                    container.dispose();
                }
                imageContainerBuffer.Clear();
                latest.dispose();
                latest = default(ImageContainer);
                targetRuntimeWidth = 0;
                targetRuntimeHeight = 0;
            }
        }

        /// <summary>
        /// A free container to fill; one without a bitmap when none is free.
        /// </summary>
        protected ImageContainer getContainer()
        {
            // General capture sets up again here. Compatible copies the screen with the size of its
            // own last setup, so it, SteamVR and game capture set up in their own loops.
            if (setupNeeded && currentCaptureMode == UISettings.CaptureMode.FAST)
            {
                setup();
            }
            lock (imageContainerBuffer)
            {
                if (imageContainerBuffer.Count == 0)
                {
                    return default(ImageContainer);
                }
                ImageContainer container = imageContainerBuffer.First.Value;
                imageContainerBuffer.RemoveFirst();
                return container;
            }
        }

        protected void cancelDelivery(ImageContainer container)
        {
            recycle(container);
        }

        private void recycle(ImageContainer container)
        {
            lock (imageContainerBuffer)
            {
                if (container.b != null && container.sameSize(targetRuntimeWidth, targetRuntimeHeight))
                {
                    imageContainerBuffer.AddLast(container);
                }
                else
                {
                    container.dispose();
                }
            }
        }

        /// <summary>
        /// Desktop frames: the zoom, the HUD fixes and the cursor, then delivery.
        /// </summary>
        protected void prepareDelivery(ImageContainer container)
        {
            applyZoom(container);
            applyHudFixes(container);
            if (settings.captureCursor)
            {
                drawCursor(container);
            }
            deliver(container);
        }

        /// <summary>
        /// Frames from the SteamVR driver or a game hook: the HUD fixes, then delivery.
        /// </summary>
        protected void prepareDeliverySteamVR(ImageContainer container)
        {
            applyHudFixes(container);
            deliver(container);
        }

        private void deliver(ImageContainer container)
        {
            ImageContainer previous;
            lock (imageContainerBuffer)
            {
                // A grab that ends after stop is not kept.
                if (!active)
                {
                    container.dispose();
                    return;
                }
                previous = latest;
                latest = container;
            }
            if (previous.b != null)
            {
                recycle(previous);
            }
            uiManager?.sendBmp(container.b);
            countFrame();
        }

        private void countFrame()
        {
            frames++;
            double seconds = (DateTime.Now - rateStart).TotalSeconds;
            if (seconds < 1)
            {
                return;
            }
            captureFrameRate = (int)(frames / seconds);
            frames = 0;
            rateStart = DateTime.Now;
            if (settings.dynamicQuality && uiManager != null)
            {
                if (captureFrameRate < settings.maxFps * BEHIND_MAX_FPS)
                {
                    compressionRaised++;
                    uiManager.updateCompressionHint(true);
                }
                else if (compressionRaised > 0)
                {
                    compressionRaised--;
                    uiManager.updateCompressionHint(false);
                }
            }
        }

        /// <summary>
        /// The zoom keeps 1 / (1 + (start + end) / 2) of each side, the rest cut at the start and
        /// the end in the share of their fractions, and shows it over the whole frame. Below 100%
        /// that share is more than the screen: the whole screen is shown smaller, the rest black.
        /// </summary>
        private void applyZoom(ImageContainer container)
        {
            float horizontal = zoom[0] + zoom[1];
            float vertical = zoom[2] + zoom[3];
            if (horizontal == 0 && vertical == 0)
            {
                return;
            }
            int w = container.b.Width;
            int h = container.b.Height;
            float cutX = horizontal == 0 ? 0 : w - w / (1 + horizontal / 2);
            float cutY = vertical == 0 ? 0 : h - h / (1 + vertical / 2);
            RectangleF visible = new RectangleF(
                horizontal == 0 ? 0 : cutX * zoom[0] / horizontal,
                vertical == 0 ? 0 : cutY * zoom[2] / vertical,
                w - cutX, h - cutY);
            // The whole frame is drawn resized so that the visible part covers it.
            float scaleX = w / visible.Width;
            float scaleY = h / visible.Height;
            using (Bitmap copy = (Bitmap)container.b.Clone())
            {
                if (horizontal < 0 || vertical < 0)
                {
                    container.g.Clear(Color.Black);
                }
                container.g.DrawImage(copy, new RectangleF(-visible.X * scaleX, -visible.Y * scaleY, w * scaleX, h * scaleY));
            }
        }

        /// <summary>
        /// Each fix is 8 fractions of the frame: the source x, y, w, h drawn again at the
        /// destination x, y, w, h.
        /// </summary>
        private void applyHudFixes(ImageContainer container)
        {
            List<float[]> fixes = hudFixes;
            if (fixes == null)
            {
                return;
            }
            int w = container.b.Width;
            int h = container.b.Height;
            // The parts are opaque; copying only where they land leaves the rest of the frame.
            container.g.CompositingMode = CompositingMode.SourceOver;
            foreach (float[] fix in fixes)
            {
                Rectangle source = Rectangle.Intersect(new Rectangle(0, 0, w, h), Rectangle.Round(new RectangleF(fix[0] * w, fix[1] * h, fix[2] * w, fix[3] * h)));
                if (source.Width <= 0 || source.Height <= 0)
                {
                    continue;
                }
                using (Bitmap part = container.b.Clone(source, container.b.PixelFormat))
                {
                    container.g.DrawImage(part, new RectangleF(fix[4] * w, fix[5] * h, fix[6] * w, fix[7] * h));
                }
            }
            container.g.CompositingMode = CompositingMode.SourceCopy;
        }

        private void drawCursor(ImageContainer container)
        {
            Point cursor = Cursor.Position;
            float x = (cursor.X - screenArea.Left) * container.b.Width / (float)Math.Max(1, screenArea.Width);
            float y = (cursor.Y - screenArea.Top) * container.b.Height / (float)Math.Max(1, screenArea.Height);
            container.g.CompositingMode = CompositingMode.SourceOver;
            Cursors.Default.Draw(container.g, new Rectangle((int)x, (int)y, Cursors.Default.Size.Width, Cursors.Default.Size.Height));
            container.g.CompositingMode = CompositingMode.SourceCopy;
        }

        /// <summary>
        /// The engine's request for the frame to send: the latest one.
        /// </summary>
        public Bitmap deliverBitmap()
        {
            lock (imageContainerBuffer)
            {
                return latest.b;
            }
        }

        /// <summary>
        /// A copy of the latest frame, or null before the first one.
        /// </summary>
        public Bitmap getBitmapCopy()
        {
            lock (imageContainerBuffer)
            {
                return latest.b == null ? null : (Bitmap)latest.b.Clone();
            }
        }

        public void deliverCmdCallback(int key, int value)
        {
            sendCmd?.Invoke(key, value);
        }

        /// <summary>
        /// The next pass runs setup again (the quality or the borders changed).
        /// </summary>
        public void reviewSetup()
        {
            lock (imageContainerBuffer)
            {
                setupNeeded = true;
            }
        }

        public void setDisplaySize(int leftPixels, int rightPixels, int topPixels, int bottomPixels, float zoomLeft, float zoomRight, float zoomTop, float zoomBottom)
        {
            int[] newBorders = { leftPixels, rightPixels, topPixels, bottomPixels };
            zoom = new float[] { zoomLeft, zoomRight, zoomTop, zoomBottom };
            // The zoom takes effect on the next frame; the borders need a new setup.
            if (!newBorders.SequenceEqual(borders))
            {
                borders = newBorders;
                reviewSetup();
            }
        }

        public void setHudFixes(List<float[]> hudFixes)
        {
            this.hudFixes = hudFixes;
        }
    }
}
