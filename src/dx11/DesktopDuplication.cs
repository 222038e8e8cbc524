/*
 * Grabs the primary display through DXGI desktop duplication and turns each new frame into a
 * scaled image. The constructor opens the first adapter's first output and creates a device, a
 * CPU-readable staging texture and a bitmap, all of the output's size. Capture waits for a frame,
 * copies it on the GPU into the staging texture, copies its rows into the bitmap and draws the
 * chosen area into the container. Dispose releases the four kept resources.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using SharpDX;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using tgui.video;
using Device = SharpDX.Direct3D11.Device;

namespace tgui.dx11
{
    /// <summary>
    /// Captures the primary output through DXGI desktop duplication (Direct3D 11), then copies the
    /// capture area into a container, scaled to its size.
    /// </summary>
    class DesktopDuplication : IDisposable
    {
        /// <summary>
        /// Called on every Capture, so the area may change between frames. The area is in pixels of
        /// the desktop bitmap.
        /// </summary>
        private readonly Func<Rectangle> captureArea;
        private readonly Device device;
        private readonly OutputDuplication duplication;
        private readonly Texture2D staging;
        private readonly Bitmap desktop;

        /// <summary>
        /// Throws when Direct3D 11 or desktop duplication can't be opened.
        /// </summary>
        public DesktopDuplication(Func<Rectangle> captureArea)
        {
            this.captureArea = captureArea;
            // The using blocks dispose the factory, adapter and outputs when the constructor ends.
            // The device and duplication created from them are kept.
            using (Factory1 factory = new Factory1())
            using (Adapter1 adapter = factory.GetAdapter1(0))
            using (Output output = adapter.GetOutput(0))
            using (Output1 output1 = output.QueryInterface<Output1>())
            {
                device = new Device(adapter);
                var bounds = output.Description.DesktopBounds;
                // DesktopBounds is in desktop coordinates, so the size is a difference: an output
                // spanning left 1920 to right 3840 gives a width of 1920.
                int width = bounds.Right - bounds.Left;
                int height = bounds.Bottom - bounds.Top;
                // Only a staging texture with CPU read access can be mapped for reading, and the
                // duplicated frame can't be, hence the copy into this texture.
                staging = new Texture2D(device, new Texture2DDescription
                {
                    CpuAccessFlags = CpuAccessFlags.Read,
                    BindFlags = BindFlags.None,
                    Format = Format.B8G8R8A8_UNorm,
                    Width = width,
                    Height = height,
                    OptionFlags = ResourceOptionFlags.None,
                    MipLevels = 1,
                    ArraySize = 1,
                    SampleDescription = { Count = 1, Quality = 0 },
                    Usage = ResourceUsage.Staging
                });
                duplication = output1.DuplicateOutput(device);
                desktop = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            }
        }

        /// <summary>
        /// Whether a new desktop frame was copied into the container.
        /// </summary>
        public bool Capture(ImageContainer container)
        {
            SharpDX.DXGI.Resource screenResource;
            OutputDuplicateFrameInformation frameInfo;
            try
            {
                // Waits up to 100 ms. On a timeout no frame is held, so returning before the
                // finally block leaves nothing to release.
                duplication.AcquireNextFrame(100, out frameInfo, out screenResource);
            }
            catch (SharpDXException e) when (e.ResultCode == SharpDX.DXGI.ResultCode.WaitTimeout)
            {
                return false;
            }
            // Once a frame is acquired, the finally block releases it even if copying throws; a
            // frame left held would stop further frames from being acquired.
            try
            {
                using (Texture2D screenTexture = screenResource.QueryInterface<Texture2D>())
                {
                    device.ImmediateContext.CopyResource(screenTexture, staging);
                }
                DataBox map = device.ImmediateContext.MapSubresource(staging, 0, MapMode.Read, SharpDX.Direct3D11.MapFlags.None);
                BitmapData data = desktop.LockBits(new Rectangle(0, 0, desktop.Width, desktop.Height), ImageLockMode.WriteOnly, desktop.PixelFormat);
                // Rows are copied one at a time because the mapped RowPitch may be wider than
                // Width*4 bytes. At width 1920 each copy moves 7680 bytes, and each source row
                // starts at y*RowPitch.
                for (int y = 0; y < desktop.Height; y++)
                {
                    Utilities.CopyMemory(data.Scan0 + y * data.Stride, map.DataPointer + y * map.RowPitch, desktop.Width * 4);
                }
                desktop.UnlockBits(data);
                device.ImmediateContext.UnmapSubresource(staging, 0);
            }
            finally
            {
                screenResource.Dispose();
                duplication.ReleaseFrame();
            }
            // Scales the captureArea rectangle of the bitmap to the container's full size: a
            // 960x540 area drawn into a 1920x1080 container doubles each side.
            container.g.DrawImage(desktop, new Rectangle(0, 0, container.b.Width, container.b.Height), captureArea(), GraphicsUnit.Pixel);
            return true;
        }

        public void Dispose()
        {
            duplication.Dispose();
            staging.Dispose();
            device.Dispose();
            desktop.Dispose();
        }
    }
}
