/*
 * Declares the COM vtable for a DirectDraw clipper: reading or setting its clip region as RGNDATA,
 * binding a window handle, and polling for clip-list changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DirectDrawWrapper
{
    /// <exclude />
    [ComImport]
    [Guid("6c14db85-a733-11ce-a521-0020af0be560")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDirectDrawClipper
    {
        /// <summary>
        /// Method order must match the native vtable slots; PreserveSig returns each HRESULT as
        /// uint instead of throwing.
        /// </summary>
        [PreserveSig]
        uint GetClipList([In] tagRECT lpRect, out RGNDATA lpClipList, ref uint lpdwSize);

        [PreserveSig]
        uint GetHWnd(ref IntPtr lpHwnd);

        [PreserveSig]
        uint IsClipListChanged(out bool lpbChanged);

        [PreserveSig]
        uint SetClipList(ref RGNDATA lpClipList, uint dwFlags);

        [PreserveSig]
        uint SetHWnd(IntPtr hWnd);
    }
}
