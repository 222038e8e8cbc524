/*
 * Takes frames from a game process through TVRHook. The hook is injected into the foreground
 * window's process, and the capture thread reads each rendered frame as raw pixels and copies them
 * into a container bitmap. setupHook picks the output size as the smallest of the game's render
 * size, targetWidth/targetHeight and the chosen quality scale, halves the width for fake 3D, and
 * rebuilds the container buffer only when that size changes. start blocks until setupHook succeeds
 * or stop clears active; the capture thread calls it again whenever the hook is inactive and every
 * 3 s otherwise. Copied frames go through prepareDeliverySteamVR, and the rest are returned with
 * cancelDelivery.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;

using tglib.data;
using tgui.data;
using tgui.lang;

namespace tgui.video
{
    class FrameCaptureHook : FrameCapture
    {
        private Thread captureThread;
        private int frames;
        private long sleepInaccuracy;

        private AutoResetEvent sync = new AutoResetEvent(false);
        private TVRHookViewer.TVRHook tvrHook = new TVRHookViewer.TVRHook();
        /// <summary>
        /// Process id of the foreground window at the last setupHook call, filled in by
        /// GetWindowThreadProcessId.
        /// </summary>
        private uint pid;
        
        
        /// <summary>
        /// C runtime memcpy, used to move frame bytes from the hook's buffer into locked bitmap
        /// memory.
        /// </summary>
        [DllImport("msvcrt.dll", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);

        [DllImport("user32.dll", SetLastError = true)]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();


        public override void start()
        {
            UIManager.message("Starting video capture (" + currentCaptureMode + ")");
            active = true;

            while(active && !setupHook())
            {
                Thread.Sleep(5);
            }
            if (active)
            {
                captureThread = new Thread(capture);
                captureThread.Start();
            }
        }

        public override void stop()
        {
            active = false;

            if (captureThread != null && captureThread.IsAlive)
            {
                Thread.Sleep(100);
                if (captureThread.IsAlive)
                {
                    captureThread.Interrupt();
                }
            }
            captureThread = null;

            // Tells the hook to stop serving frames once the capture thread has been stopped.
            tvrHook.StopGetFrame();

            base.stop();
        }

        private bool setupHook()
        {
            bool retVal = false;
            // The window in the foreground at this moment is the one hooked, so the game has to be
            // focused when start or a retry runs.
            IntPtr hViewer = GetForegroundWindow();              
            GetWindowThreadProcessId(hViewer, out pid);

            retVal = tvrHook.Inject(pid);
            if (retVal) //Hook injected successfully
            {
                // Example: a 2560x1440 render with targets of 1920x1080 and a 1280x720 quality
                // scale gives 1280x720, and fake 3D then turns the width into 640.
                int gw, gh;
                tvrHook.GetRenderResolution(out gw, out gh);
                //Prevent unnessecary up-scaling
                int rW = Math.Min(gw, Math.Min(targetWidth, m_Scales[settings.qualitySize].width));
                int rH = Math.Min(gh, Math.Min(targetHeight, m_Scales[settings.qualitySize].height));
                // Returning false here makes start and the capture loop try again later.
                if (rW == 0 || rH == 0) //resolution can't be empty
                {
                    return false;
                }
                bool fake3d = DataBridge.determineFake3d(fake3dMode, rW, rH);
                if (fake3d) //games often use VR rendering mode to generate fake 3d which can be restored by scaling down to halfs the width (the black borders)
                {
                    rW /= 2;
                }
                tvrHook.SetResolution(rW, rH);
                // A size change invalidates every buffered container, so they are disposed and the
                // list is emptied, which forces the rebuild below.
                if (targetRuntimeWidth != rW || targetRuntimeHeight != rH)
                {
                    disposeContainers();
                    imageContainerBuffer.Clear();
                }
                // An unchanged size with a filled buffer keeps the existing containers and skips
                // the message.
                if (imageContainerBuffer.Count > 0)
                { //attempting to optimize video instead of resampling image 
                    return true;
                }

                UIManager.message(UIConsts.MSG_TYPE.USR_INFO, UIConsts.MSG_LEVEL.INFO_HIGH, String.Format(Localisation.getInstance().getMsg("msgVideoStream"), "Game Hook", rW + "x" + rH));

                // Four containers, all built on this one 24-bit bitmap, are pushed to the front of
                // the buffer. capture later gives a container a new bitmap if a delivered frame's
                // size differs.
                Bitmap ourBitmap = new Bitmap(rW, rH, PixelFormat.Format24bppRgb);
                imageContainerBuffer.AddFirst(new ImageContainer(ourBitmap));
                imageContainerBuffer.AddFirst(new ImageContainer(ourBitmap));
                imageContainerBuffer.AddFirst(new ImageContainer(ourBitmap));
                imageContainerBuffer.AddFirst(new ImageContainer(ourBitmap));

                // Recorded so that the next setupHook can tell whether the size changed.
                targetRuntimeWidth = rW;
                targetRuntimeHeight = rH;
            }
            return retVal;
        }

        private unsafe void capture()
        {
            int tWidth = 0; 
            int tHeight = 0;
            int tPixelFormat = 0;

            IntPtr hDesktop = User32.GetWindowDC(FrameCapture.windowHandle);
            Stopwatch sw = new Stopwatch();
            Stopwatch fpssw = new Stopwatch();
            fpssw.Start();
            sleepInaccuracy = 0;
            // Connects to the hook, turns sync on and sets the resolution to 0, 0 before setupHook
            // below sets the real size.
            tvrHook.Connect();
            tvrHook.SetSync(true);
            tvrHook.SetResolution(0, 0);

            // The bilinearScaling setting selects pixel averaging in the hook; otherwise nearest
            // neighbour is used.
            if (settings.bilinearScaling)
            {
                tvrHook.Interpolation = TVRHookViewer.EPVR_Interpolation.eInterpolation_PixelAverage;
            }
            else 
            {
                tvrHook.Interpolation = TVRHookViewer.EPVR_Interpolation.eInterpolation_NearestNeighbour;
            }
            bool isHookActive = false;
            isHookActive = setupHook();
            try
            {
                while (active)
                {
                    sw.Restart();
                   
                    bool sended = false;
                    ImageContainer container = getContainer();
                    unsafe
                    {
                        if (isHookActive)
                        {
                            // Returns a pointer to the hook's pixel data, or null when no frame
                            // arrives, and fills tWidth, tHeight and tPixelFormat with the frame's
                            // size and bytes per pixel. The last argument, 500, is the wait value.
                            byte* sr = tvrHook.GetFrame(ref tWidth, ref tHeight, ref tPixelFormat, 500);
                            if (sr != null)
                            {
                                // A new bitmap is made only when the frame size differs from the
                                // container's.
                                if (container.b == null || container.b.Width != tWidth || container.b.Height != tHeight)
                                {
                                    container.b = new Bitmap(tWidth, tHeight, PixelFormat.Format24bppRgb);
                                }
                                Bitmap bitmap = container.b;
                                BitmapData bmpd = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                                // Only frames with 3 bytes per pixel are copied, matching the
                                // bitmap's 24bpp layout.
                                if (tPixelFormat == 3)
                                {
                                    // GDI+ pads each bitmap row to a multiple of 4 bytes, so one
                                    // block copy works only when a row needs no padding. For width
                                    // 641 a row holds 1923 bytes but the stride is 1924, so the
                                    // loop copies row by row, stepping the source by 1923 and the
                                    // destination by 1924.
                                    if (bmpd.Stride == bitmap.Width * tPixelFormat)
                                    {
                                        memcpy(bmpd.Scan0, (IntPtr)sr, bitmap.Width * bitmap.Height * tPixelFormat);
                                    }
                                    else 
                                    {
                                        IntPtr outPtr = bmpd.Scan0;
                                        for (int row=0; row < bitmap.Height; row++) 
                                        {
                                            memcpy(outPtr, (IntPtr)sr, bitmap.Width * tPixelFormat);
                                            outPtr += bmpd.Stride;
                                            sr += bitmap.Width * tPixelFormat;
                                        }
                                    }
                                }                            
                                bitmap.UnlockBits(bmpd);

                                sended = true;
                            }
                            // Releases the frame back to the hook after each GetFrame call,
                            // whether or not a frame came back.
                            tvrHook.FinishFrame();
                        }
                        if (sended)
                        {
                            prepareDeliverySteamVR(container); // hook uses same post-processing as steamvr                           
                            frames++;
                        }
                        else
                        {
                            cancelDelivery(container);
                        }                     
                    }
                    long tPassed = fpssw.ElapsedMilliseconds;
                    // An inactive hook is retried on every pass, and an active one is rechecked
                    // every 3 s so that a change of foreground game or render size is picked up.
                    if (!isHookActive || tPassed > 3 * 1000)
                    {
                        // Keeps the rate from being computed over a very short window, including
                        // zero elapsed time right after a restart, which would divide by zero.
                        if (tPassed > 1000)
                        {
                            // Frames per elapsed second: 210 frames in 3500 ms give 60. Only
                            // updated once more than a second has passed.
                            captureFrameRate = (int)(frames * 1000 / tPassed);
                            frames = 0;
                            fpssw.Restart();
                        }
                        isHookActive = setupHook();
                    }
                    long passed = sw.ElapsedMilliseconds;
                    // Same sleep carry as in the other capture loops: the thread sleeps for what
                    // is left of minMsPerFrame minus the previous overshoot, then stores the new
                    // overshoot plus one.
                    if (passed + sleepInaccuracy < minMsPerFrame)
                    {
                        sw.Restart();

                        Thread.Sleep((int)(minMsPerFrame - passed - sleepInaccuracy));
                        sleepInaccuracy = Math.Max(0, sw.ElapsedMilliseconds - (minMsPerFrame - passed - sleepInaccuracy) + 1);
                    }
                    else
                    {
                        sleepInaccuracy = 0;
                    }
                }
            }
            catch (Exception e)
            {
                if (!(e is ThreadInterruptedException))
                {
                    UIManager.message(UIConsts.MSG_TYPE.CRITICAL, UIConsts.MSG_LEVEL.INFO_HIGH, String.Format(Localisation.getInstance().getMsg("errCapturingFrame"), e));
                }
            }
            User32.ReleaseDC(FrameCapture.windowHandle, hDesktop);
        }

        /// <summary>
        /// Passes a size straight to the hook, and does nothing when there is no hook.
        /// </summary>
        internal void setResolution(int w, int h)
        {
            if (tvrHook != null)
            {
                tvrHook.SetResolution(w, h);
            }
        }
    }
}
