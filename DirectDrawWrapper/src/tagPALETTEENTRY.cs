/*
 * Four sequential bytes matching a Win32 palette entry: red, green, blue, then flags.
 */
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <exclude />
    [StructLayout(LayoutKind.Sequential)]
    public struct tagPALETTEENTRY
    {
        public byte peRed;
        public byte peGreen;
        public byte peBlue;
        public byte peFlags;
    }
}
