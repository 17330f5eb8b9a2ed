using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// DDCOLORCONTROL structure; dwFlags holds the ColorControlFlags of the valid members.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DDCOLORCONTROL
    {
        public uint dwSize;
        public uint dwFlags;
        public int lBrightness;
        public int lContrast;
        public int lHue;
        public int lSaturation;
        public int lSharpness;
        public int lGamma;
        public int lColorEnable;
    } // DDCOLORCONTROL
} // DirectDrawWrapper
