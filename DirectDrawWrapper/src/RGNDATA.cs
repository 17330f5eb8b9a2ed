/*
 * Mirrors the Win32 region layout: a header followed by rectangle data that the one-byte buffer
 * only marks.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DirectDrawWrapper
{
    /// <exclude />
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct RGNDATA
    {
        public RGNDATAHEADER rdh;
        public fixed byte Buffer[1];
    }
}
