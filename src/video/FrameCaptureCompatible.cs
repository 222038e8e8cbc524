/*
 * Grabs a rectangle of the screen with GDI+ CopyFromScreen on its own high-priority thread and
 * passes each filled container to prepareDelivery. start calls setup every 5 ms until it succeeds
 * or stop clears active, and only then launches capture. Inside the loop, setup runs again every 2
 * s so that a moved or resized inputArea is picked up, and each pass sleeps off whatever is left
 * of minMsPerFrame.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;

using tgui.lang;

using tgui.data;

namespace tgui.video
{
    class FrameCaptureCompatible : FrameCapture
    {
        private Thread captureThread;

        public override void start()
        {
            UIManager.message("Starting video capture (Compatible mode)");
            active = true;
            // Blocks the caller until setup succeeds or another thread calls stop.
            while (active && !setup())
            {
                Thread.Sleep(5);
            }
            if (active)
            {
                captureThread = new Thread(capture);
                captureThread.Priority = ThreadPriority.Highest;
                captureThread.Start();
            }
        }

        public override void stop()
        {
            active = false;
            if (captureThread != null && captureThread.IsAlive)
            {
                // Gives the loop 100 ms to see active go false and leave on its own. Only after
                // that is the thread interrupted, and capture swallows the resulting
                // ThreadInterruptedException without a message.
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
            int w = inputArea.right - inputArea.left;
            int h = inputArea.bottom - inputArea.top;

            Size copySize = new Size(w, h);

            Stopwatch sw = new Stopwatch();
            Stopwatch fpssw = new Stopwatch();
            fpssw.Start();

            try
            {
                while (active)
                {
                    sw.Restart();

                    ImageContainer container = getContainer();

                    // Copies the w by h area starting at the top-left of inputArea to the bitmap's
                    // origin.
                    container.g.CopyFromScreen(inputArea.left, inputArea.top, 0, 0, copySize, CopyPixelOperation.SourceCopy);

                    prepareDelivery(container);

                    if (fpssw.ElapsedMilliseconds > 2000)
                    {
                        fpssw.Restart();
                        IntPtr handle = windowHandle;
                        if (setup())
                        {
                            w = Math.Abs(inputArea.right - inputArea.left);
                            h = Math.Abs(inputArea.bottom - inputArea.top);

                            copySize = new Size(w, h);
                        }
                    }               

                    long passed = sw.ElapsedMilliseconds;
                    // Throttle: with minMsPerFrame 33 and a 12 ms copy, the thread sleeps 21 ms,
                    // while a slower frame starts the next one at once.
                    if (passed < minMsPerFrame)
                    {
                        Thread.Sleep((int)(minMsPerFrame - passed));
                    }
                } //while loop
            }
            catch (Exception e)
            {
                if (!(e is ThreadInterruptedException))
                {
                    UIManager.message(UIConsts.MSG_TYPE.CRITICAL, UIConsts.MSG_LEVEL.INFO_HIGH, String.Format(Localisation.getInstance().getMsg("errCapturingFrame"), e));
                }
            }
        }
    }
}
