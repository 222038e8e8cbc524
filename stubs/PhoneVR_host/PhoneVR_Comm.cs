// Stand-in for the bridge into the SteamVR driver (a host program that can't be had here).
// It keeps the settings it is given and serves plain black BGR frames.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PhoneVR_host
{
    public enum EPVR_PixelFormat { ePixelFormat_BGR = 3 }

    public enum EPVR_Device { eDevice_HMD, eDevice_CTRL_L, eDevice_CTRL_R }

    public enum EPVR_ControllerRole { eController_Left, eController_Right }

    public enum EPVR_AxisType { eControllerAxis_Trackpad, eControllerAxis_Trigger }

    public class PhoneVR_Comm
    {
        private GCHandle frame;
        private int frameWidth, frameHeight;

        public EPVR_PixelFormat pixelFormat;
        public bool textureStream, hookCompositor, showCompositor, sync, changeScreenResolution;
        public float ipd, secondsFromVsyncToPhotons;
        public int scaleWidth, scaleHeight;
        public readonly Dictionary<EPVR_Device, bool> devices = new Dictionary<EPVR_Device, bool>();
        public readonly Dictionary<EPVR_Device, object> poses = new Dictionary<EPVR_Device, object>();

        public void SetPixelFormat(EPVR_PixelFormat format) { pixelFormat = format; }
        public void SetTextureStream(bool on) { textureStream = on; }
        public void HookCompositorWindow(bool on) { hookCompositor = on; }
        public void ShowCompositorWindow(bool on) { showCompositor = on; }
        public void SetSync(bool on) { sync = on; }
        public void SetIpd(float value) { ipd = value; }
        public void SetSecondsFromVsyncToPhotons(float seconds) { secondsFromVsyncToPhotons = seconds; }
        public void EnableDevice(EPVR_Device device, bool enable) { devices[device] = enable; }
        public void SetControllerAxisType(EPVR_ControllerRole role, int axis, EPVR_AxisType type) { }
        public void SetControllerSupportedButton(EPVR_ControllerRole role, long buttons) { }
        public void SetScaleResolution(int width, int height) { scaleWidth = width; scaleHeight = height; }
        public void SetChangeScreenResolution(bool change) { changeScreenResolution = change; }

        /// <summary>The pose of one device (a TSixDof), as the driver would take it.</summary>
        public void SetDevicePose<T>(EPVR_Device device, T pose) where T : struct
        {
            lock (poses)
            {
                poses[device] = pose;
            }
        }

        /// <summary>
        /// A black BGR frame (3 bytes a pixel) of the scale resolution set, else 1920x1080. It stays
        /// valid until FinishFrame.
        /// </summary>
        public unsafe byte* GetFrame(ref int width, ref int height, ref int format, int timeoutMs)
        {
            int w = scaleWidth > 0 ? scaleWidth : 1920;
            int h = scaleHeight > 0 ? scaleHeight : 1080;
            if (!frame.IsAllocated || w != frameWidth || h != frameHeight)
            {
                StopGetFrame();
                frame = GCHandle.Alloc(new byte[w * h * 3], GCHandleType.Pinned);
                frameWidth = w;
                frameHeight = h;
            }
            width = w;
            height = h;
            format = 3;
            return (byte*)frame.AddrOfPinnedObject();
        }

        public void FinishFrame() { }

        public void StopGetFrame()
        {
            if (frame.IsAllocated)
            {
                frame.Free();
            }
        }
    }
}
