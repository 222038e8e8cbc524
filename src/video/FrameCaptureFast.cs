/*
 * Captures the inputArea of the screen each frame, through the directX helper when one is set and
 * otherwise through GDI BitBlt or StretchBlt from a device context. Filled containers go to
 * prepareDelivery, and failed ones are returned with cancelDelivery. start retries setup every 5
 * ms until it works or stop clears active. The capture thread holds a DC for its whole life: the
 * window's DC, or the whole-screen DC when currentCaptureMode is 1. Every 3 s it recomputes the
 * frame rate, reruns setup and takes a new DC. Sleep overshoot is measured and subtracted from the
 * next frame's wait.
 */
using System;
using System.Threading;
using System.Diagnostics;

using tgui.lang;

using tgui.data;

namespace tgui.video
{
    /*
     * This class is similar to FrameCaptureCompatible but we use GDI or DirectX capture.
     */
    class FrameCaptureFast : FrameCapture
    {
        private Thread captureThread;
        private int frames;
        /// <summary>
        /// Milliseconds by which the last Sleep ran past its target, plus one, carried into the
        /// next frame's wait.
        /// </summary>
        private long sleepInaccuracy;

        private AutoResetEvent sync = new AutoResetEvent(false);

        public override void start()
        {
            UIManager.message("Starting video capture (" + currentCaptureMode + ")");
            active = true;

            while (active && !setup())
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

            if(captureThread != null && captureThread.IsAlive)
            {
                Thread.Sleep(100);
                if (captureThread.IsAlive) 
                {
                    captureThread.Interrupt();
                }
            }
            captureThread = null;
           
            base.stop();
        }

        private void capture()
        {
            IntPtr handle = windowHandle;
            int w = 0;
            int h = 0;

            w = inputArea.right - inputArea.left;
            h = inputArea.bottom - inputArea.top;

            // GetWindowDC with IntPtr.Zero returns a DC for the whole screen, which mode 1 uses
            // instead of the window's DC. The window DC is released first so that only one DC is
            // held at a time.
            IntPtr hDesktop = User32.GetWindowDC(FrameCapture.windowHandle);
            Stopwatch sw = new Stopwatch();
            Stopwatch fpssw = new Stopwatch();
            fpssw.Start();
            if (currentCaptureMode == 1)
            {
                User32.ReleaseDC(FrameCapture.windowHandle, hDesktop);
                hDesktop = User32.GetWindowDC(IntPtr.Zero);
            }
            sleepInaccuracy = 0;
            try
            {
                bool sended = false;
                while (active)
                {
                    sw.Restart();

                    sended = false;
                    ImageContainer container = getContainer();
                    
                    // A container without a bitmap cannot be drawn into, so the loop waits 3 ms
                    // and asks again without delivering or cancelling it.
                    if(container.b == null)
                    {
                        Thread.Sleep(3);
                        continue;
                    }

                    IntPtr hSurface;
                    if (directX != null)
                    {
                        sended = directX.Capture(container);
                    }
                    else
                    {
                        hSurface = container.g.GetHdc();

                        // Resampling stretches the w by h source to the container's bitmap size.
                        // Stretch mode 4 (HALFTONE) averages source pixels when bilinear scaling
                        // is on, and mode 3 (COLORONCOLOR) drops pixels without blending.
                        if (shouldResample)
                        {
                            if (settings.bilinearScaling)
                            {
                                GDI32.SetStretchBltMode(hSurface, 4);
                            }
                            else
                            {
                                GDI32.SetStretchBltMode(hSurface, 3);
                            }

                            GDI32.StretchBlt(hSurface, 0, 0, container.b.Width, container.b.Height, hDesktop, inputArea.left, inputArea.top, w, h, TernaryRasterOperations.SRCCOPY);
                        }
                        else
                        {
                            // Without resampling, w by h pixels are copied one to one into the
                            // bitmap's top-left corner.
                            GDI32.BitBlt(hSurface, 0, 0, w, h, hDesktop, inputArea.left, inputArea.top, TernaryRasterOperations.SRCCOPY);
                        }

                        // The HDC taken with GetHdc has to be released before the Graphics object
                        // can be used again.
                        container.g.ReleaseHdc();

                        sended = true;
                    }

                    if (sended)
                    {
                        prepareDelivery(container);
                        frames++;
                    }
                    else
                    {
                        cancelDelivery(container);
                    }                   

                    long tPassed = fpssw.ElapsedMilliseconds;
                    if (tPassed > 3000)
                    {
                        // Integer frame rate over the window: 200 frames in 3200 ms gives 62.
                        captureFrameRate = (int)(frames * 1000 / tPassed);
                        frames = 0;
                        fpssw.Restart();

                        // The handle is saved before setup because setup can change windowHandle,
                        // and the old DC has to be released against the window it was taken from.
                        IntPtr desktop = windowHandle;

                        if (setup())
                        {
                            User32.ReleaseDC(desktop, hDesktop);
                            w = inputArea.right - inputArea.left;
                            h = inputArea.bottom - inputArea.top;

                            if (currentCaptureMode == 1)
                            {
                                hDesktop = User32.GetWindowDC(IntPtr.Zero);
                            }
                            else
                            {
                                hDesktop = User32.GetWindowDC(FrameCapture.windowHandle);
                            }
                        }
                    }

                    long passed = sw.ElapsedMilliseconds;
                    // Sleep compensation: with minMsPerFrame 16, passed 6 and no carry, the thread
                    // sleeps 10 ms. If that sleep really took 12 ms, the carry becomes 12 - 10 + 1
                    // = 3, so a next frame with the same work sleeps only 7 ms.
                    if (passed + sleepInaccuracy < minMsPerFrame)
                    {
                        sw.Restart();

                        Thread.Sleep((int)(minMsPerFrame - passed - sleepInaccuracy));
                        sleepInaccuracy = Math.Max(0, sw.ElapsedMilliseconds - (minMsPerFrame - passed - sleepInaccuracy) + 1);
                    }
                    else
                    {
                        // A frame that already used up its budget resets the carry, so the carry
                        // does not pile up.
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
            // Runs after the loop ends or an exception is caught, releasing the DC held at that
            // time.
            User32.ReleaseDC(FrameCapture.windowHandle, hDesktop);
        }
    }
}
