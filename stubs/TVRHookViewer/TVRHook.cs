// Stand-in for the native game-hook injector (Windows only): no game process can be hooked here.
namespace TVRHookViewer
{
    public enum EPVR_Interpolation { eInterpolation_NearestNeighbour, eInterpolation_PixelAverage }

    public class TVRHook
    {
        public EPVR_Interpolation Interpolation { get; set; }
        public bool sync;
        public int width, height;

        public bool Inject(uint pid) { return false; }
        public void GetRenderResolution(out int width, out int height) { width = 0; height = 0; }
        public void SetResolution(int width, int height) { this.width = width; this.height = height; }
        public void Connect() { }
        public void SetSync(bool on) { sync = on; }
        public unsafe byte* GetFrame(ref int width, ref int height, ref int format, int timeoutMs) { return null; }
        public void FinishFrame() { }
        public void StopGetFrame() { }
    }
}
