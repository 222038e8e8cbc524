/*
 * Receives frames from a SteamVR driver through a shared PhoneVR_Comm link and copies them into
 * container bitmaps for delivery. start retries setupSteamVR every 5 ms until it works or stop
 * clears active. The capture thread then configures the driver (BGR pixels, texture stream,
 * compositor options, sync, IPD, the head set and optionally two controllers) and loops on
 * GetFrame. When a frame's size differs from the container's bitmap, the buffers are rebuilt,
 * first for the desktop size and, if that still does not match, for the driver's own size, and
 * that frame is dropped. Every 2 s the frame rate is refreshed and setup repeats, and each pass is
 * throttled to minMsPerFrame with sleep-overshoot compensation.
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
    class FrameCaptureSteamVR : FrameCapture
    {
        private Thread captureThread;
        private int frames;
        private long sleepInaccuracy;

        private AutoResetEvent sync = new AutoResetEvent(false);

        
        [DllImport("msvcrt.dll", SetLastError = false, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);

        /// <summary>
        /// Static, so every instance and the setResolution and setSteamVRIPD calls share this one
        /// link.
        /// </summary>
        public static PhoneVR_host.PhoneVR_Comm phoneVR = new PhoneVR_host.PhoneVR_Comm();

        public override void start()
        {
            UIManager.message("Starting video capture (" + currentCaptureMode + ")");
            active = true;

            while (active && !setupSteamVR(-1, -1))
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
            phoneVR.StopGetFrame(); //send disconnect to vrserver

            base.stop();
        }

        private unsafe void capture()
        {
            int tWidth = 0; //Native resolution width
            int tHeight = 0; //Native resolution height
            int tPixelFormat = 0;

            IntPtr hDesktop = User32.GetWindowDC(FrameCapture.windowHandle);
            Stopwatch sw = new Stopwatch();
            Stopwatch fpssw = new Stopwatch();
            fpssw.Start();
            sleepInaccuracy = 0;
            // BGR order matches the 24bpp GDI+ bitmap, whose bytes are stored in memory as blue,
            // green, red, so rows can be copied without reordering.
            phoneVR.SetPixelFormat(PhoneVR_host.EPVR_PixelFormat.ePixelFormat_BGR);
            phoneVR.SetTextureStream(true);
            phoneVR.HookCompositorWindow(settings.steamVRHookCapture);
            phoneVR.ShowCompositorWindow(false);
            phoneVR.SetSync(settings.steamVRSync);
            phoneVR.SetIpd(settings.steamVRIPD);
            phoneVR.SetSecondsFromVsyncToPhotons(0.005f);
            
            phoneVR.EnableDevice(PhoneVR_host.EPVR_Device.eDevice_HMD, true); //Send tracking info to driver (true/false)

            // Controllers are enabled only when extSteamVR is 1. Each one gets a trackpad on axis
            // 0, a trigger on axis 1 and the same supported-button mask.
            if (settings.extSteamVR == 1)
            {
                // Enable ctrl devices
                phoneVR.EnableDevice(PhoneVR_host.EPVR_Device.eDevice_CTRL_L, true);
                phoneVR.EnableDevice(PhoneVR_host.EPVR_Device.eDevice_CTRL_R, true);
                // Setup pseudo hardware
                phoneVR.SetControllerAxisType(PhoneVR_host.EPVR_ControllerRole.eController_Left, 0, PhoneVR_host.EPVR_AxisType.eControllerAxis_Trackpad);
                phoneVR.SetControllerAxisType(PhoneVR_host.EPVR_ControllerRole.eController_Left, 1, PhoneVR_host.EPVR_AxisType.eControllerAxis_Trigger);
                phoneVR.SetControllerAxisType(PhoneVR_host.EPVR_ControllerRole.eController_Right, 0, PhoneVR_host.EPVR_AxisType.eControllerAxis_Trackpad);
                phoneVR.SetControllerAxisType(PhoneVR_host.EPVR_ControllerRole.eController_Right, 1, PhoneVR_host.EPVR_AxisType.eControllerAxis_Trigger);
                // Finally setup buttons
                phoneVR.SetControllerSupportedButton(PhoneVR_host.EPVR_ControllerRole.eController_Left, 12884902143);
                phoneVR.SetControllerSupportedButton(PhoneVR_host.EPVR_ControllerRole.eController_Right, 12884902143);
            }
            int tPixSize = 0;
            // Set once the desktop-size containers fail to match the driver's frames; from then on
            // every periodic setup uses the driver's size.
            bool scaleRes = false;
            try
            {
                while (active)
                {
                    sw.Restart();

                    bool sended = false;
                    ImageContainer container = getContainer();
                    unsafe
                    {
                        // The last argument, 50, is the wait value; a null result means no frame
                        // arrived and leads to cancelDelivery below.
                        byte* sr = phoneVR.GetFrame(ref tWidth, ref tHeight, ref tPixelFormat, 50);
                        if (sr != null)
                        {
                            if (container.b == null || container.b.Width != tWidth || container.b.Height != tHeight)
                            {
                                // Rebuilds the buffers for the desktop size, disposes the
                                // mismatched container's bitmap and takes a fresh container, then
                                // fetches again to compare against the size the driver now
                                // reports.
                                setupSteamVR(-1, -1); // Initialize buffer containers again for new desktop resolution
                                if (container.b != null)
                                {
                                    container.dispose();
                                }
                                container = getContainer();
                                sr = phoneVR.GetFrame(ref tWidth, ref tHeight, ref tPixelFormat, 50);
                                // Driver resolution can be different because it picks best desktop resolution for it's resoltion.
                                if (container.b.Width != tWidth || container.b.Height != tHeight)
                                {
                                    // The second rebuild uses the driver's reported size directly.
                                    setupSteamVR(tWidth, tHeight);
                                    if (container.b != null)
                                    {
                                        container.dispose();
                                    }
                                    container = getContainer();
                                    scaleRes = true;
                                }
                                // On resolution change we need new container
                                cancelDelivery(container);
                                // The frame fetched during the rebuild is dropped, and the next
                                // pass fetches again into a container of the new size.
                                continue;
                            }
                            Bitmap bitmap = container.b;
                            BitmapData bmpd = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                            
                            if (tPixelFormat != tPixSize)
                            {
                                tPixSize = tPixelFormat;
                            }
                            // Only 3-byte pixels are copied and counted as sent. When the bitmap
                            // stride carries row padding, rows are copied one at a time, stepping
                            // the destination by Stride and the source by Width * 3.
                            if (tPixelFormat == 3)
                            {
                                if (bmpd.Stride == bitmap.Width * tPixelFormat)
                                {
                                    memcpy(bmpd.Scan0, (IntPtr)sr, bitmap.Width * bitmap.Height * tPixelFormat);
                                }
                                else
                                {
                                    IntPtr outPtr = bmpd.Scan0;
                                    for (int row = 0; row < bitmap.Height; row++)
                                    {
                                        memcpy(outPtr, (IntPtr)sr, bitmap.Width * tPixelFormat);
                                        outPtr += bmpd.Stride;
                                        sr += bitmap.Width * tPixelFormat;
                                    }
                                }
                                sended = true;
                            }
                            bitmap.UnlockBits(bmpd);
                        }
                        // Hands the frame buffer back to the driver once the copy is done.
                        phoneVR.FinishFrame();
                        if (sended)
                        {                               
                            prepareDeliverySteamVR(container);
                            frames++;
                        }
                        else
                        {
                            cancelDelivery(container);
                        }                     
                    }
                    long tPassed = fpssw.ElapsedMilliseconds;
                   
                    // Every 2 s the frame rate is refreshed and setup runs again. Once scaleRes is
                    // set, setup uses the driver size. For example, 150 frames in 2500 ms give 60.
                    if (tPassed > 2 * 1000)
                    {
                        captureFrameRate = (int)(frames * 1000 / tPassed);
                        frames = 0;
                        fpssw.Restart();
                        // The first frames after a restart still use the desktop size until a
                        // mismatch sets scaleRes.
                        if (scaleRes)
                        {
                            setupSteamVR(tWidth, tHeight);
                        }
                        else
                        {
                            setupSteamVR(-1, -1);
                        }
                    }
                    // With minMsPerFrame 11, 5 ms of work and a carry of 1, the thread sleeps 5
                    // ms; a real 7 ms sleep then sets the carry to 7 - 5 + 1 = 3.
                    long passed = sw.ElapsedMilliseconds;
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
        /// Set overriden resolution for TGVid
        /// </summary>
        internal override void setResolution(int w, int h)
        {
            // Passes the size to the driver as its scale resolution and turns on the driver's
            // screen-resolution change.
            if (phoneVR != null)
            {
                phoneVR.SetScaleResolution(w, h);
                phoneVR.SetChangeScreenResolution(true);
                
            }
        }

        /// <summary>
        /// Set overriden ipd for TGVid
        /// </summary>
        internal void setSteamVRIPD(float val)
        {
            // Sends a new IPD to the driver at run time, on top of the one taken from settings
            // when capture started.
            if (phoneVR != null)
            {
                phoneVR.SetIpd(val);
            }
        }
    }
}
