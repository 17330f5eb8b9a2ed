/*
 * Four-byte color laid out in memory as blue, green, red, alpha.
 */
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// ARGB color value used for alpha scale factors
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DDARGB
    {
        public byte blue;
        public byte green;
        public byte red;
        public byte alpha;
    }
}
