/*
 * Four-byte color laid out in memory as blue, green, red, alpha; the fields are private and the
 * struct exposes nothing to set them.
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
        private byte blue;
        private byte green;
        private byte red;
        private byte alpha;
    }
}
