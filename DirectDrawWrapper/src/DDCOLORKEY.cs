using System.Runtime.InteropServices;


namespace DirectDrawWrapper
{
    /// <summary>
    /// DirectDraw's DDCOLORKEY structure
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DDCOLORKEY
    {
        /// <summary>
        /// Low end of the color space
        /// </summary>
        public uint dwColorSpaceLowValue;
        /// <summary>
        /// High end of the ColorSpace
        /// </summary>
        public uint dwColorSpaceHighValue;
    }
}
