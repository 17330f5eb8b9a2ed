/*
 * Blit-effects block passed with blits: a raster operation, a fill color and two color keys, with
 * Size holding its marshaled byte count for dwSize.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// DDBLTFX structure
    /// </summary>
    public struct DDBLTFX
    {
        public uint dwSize;
        public uint dwROP;
        public uint dwFillColor;
        public DDCOLORKEY ddckDestColorkey;
        public DDCOLORKEY ddckSrcColorkey;
        public static readonly uint Size =
            (uint)Marshal.SizeOf(typeof(DDBLTFX));
    }
} // DirectDrawWrapper
