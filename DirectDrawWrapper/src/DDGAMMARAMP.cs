/*
 * Gamma ramp of 256 unsigned 16-bit entries for each color channel, stored inline as fixed
 * buffers.
 */
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// We use mostly 256 entries gamma ramps
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    unsafe public struct DDGAMMARAMP
    {
        public fixed ushort red[256];
        public fixed ushort green[256];
        public fixed ushort blue[256];
    }
}
