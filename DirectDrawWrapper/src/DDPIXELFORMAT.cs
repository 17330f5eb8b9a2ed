using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// DDPIXELFORMAT structure; the masks are unions in C, named here after their RGB meaning.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DDPIXELFORMAT
    {
        public uint dwSize;
        public PixelFormatFlags dwFlags;
        public uint dwFourCC;
        public uint dwRGBBitCount;
        public uint dwRBitMask;
        public uint dwGBitMask;
        public uint dwBBitMask;
        public uint dwRGBAlphaBitMask;
    } // DDPIXELFORMAT
} // DirectDrawWrapper
