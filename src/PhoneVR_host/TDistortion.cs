using System.Linq;
using System.Runtime.InteropServices;

namespace PhoneVR_host
{
    // Distortion parameters
    [StructLayout(LayoutKind.Sequential, Pack = 16)]
    struct TDistortion
    {
        // Should match PhoneVR and TGVid structure!
        public float DistortionScale;		// scale to go from distorted texture coordinate to undistorted. (for scaling down texture to fit lens)
        public float ScaleFactor;
        public float WarpX, WarpY, WarpZ, WarpW;		// distortion coefficients. DistortionMapFactor
        public float LensCenterX, LensCenterY;		// lens center form image center (in TanEyeAngle space ... basically eye FOV)
        public float ChromAbParamX, ChromAbParamY, ChromAbParamZ, ChromAbParamW;	// chromatic aberation parameters. (offset image for each color)
        public float AspectRatio;				// render target display aspect ratio (half of display)?
        /// <summary>
        /// bool marshals as a 4-byte Win32 BOOL by default. That makes 14 four-byte fields, 56
        /// bytes in all, with no padding under Pack 16.
        /// </summary>
        public bool AspectRatioCorrection;

        /// <summary>
        /// The argument is ignored. Any value yields the same defaults: scale 1, WarpX 1 with the
        /// other warps 0, lens center 0, chromatic X and Z 1 with Y and W 0.
        /// </summary>
        public TDistortion(
            bool defaultValue)
        {
            DistortionScale = 1.00f;
            ScaleFactor = 1.00f;
            WarpX = 1.00f;
            WarpY = 0.00f;
            WarpZ = 0.00f;
            WarpW = 0.00f;
            LensCenterX = 0.00f;
            LensCenterY = 0.00f;
            ChromAbParamX = 1.00f;
            ChromAbParamY = 0.00f;
            ChromAbParamZ = 1.00f;
            ChromAbParamW = 0.00f;
            AspectRatio = 1.00f;
            AspectRatioCorrection = false;
        }
    };
}
