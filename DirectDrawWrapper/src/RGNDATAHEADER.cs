/*
 * Sequential region header; nCount counts rectangles, nRgnSize sizes the trailing buffer in bytes,
 * rcBound bounds them all.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DirectDrawWrapper
{
    /// <exclude />
    [StructLayout(LayoutKind.Sequential)]
    public struct RGNDATAHEADER
    {
        public UInt32 dwSize;
        public UInt32 iType;
        public UInt32 nCount;
        public UInt32 nRgnSize;
        public tagRECT rcBound;
    }
}
