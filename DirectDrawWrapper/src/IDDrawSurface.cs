/*
 * Declares the COM surface that the wrapper drives through runtime-callable interop. Declaration
 * order sets the vtable slots after the three IUnknown ones, so adding, removing or reordering
 * members would send calls to the wrong methods. PreserveSig hands back the raw HRESULT as a uint
 * instead of throwing, and Surface turns any value other than DD_OK into an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// A DirectDraw surface, in vtable order up to Unlock, the last slot the wrapper calls;
    /// slots it does not call take plain pointers.
    /// </summary>
    /// <exclude />
    [ComImport]
    [Guid("0b0e83e4-f37f-11d2-8b15-00c04f689292")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDDrawSurface
    {
        [PreserveSig]
        uint AddOverlayDirtyRect(IntPtr lpRect);

        /// <summary>
        /// Both rectangles go by reference as RECT pointers, and the DDBLTFX needs its dwSize set,
        /// as Surface.Draw does.
        /// </summary>
        [PreserveSig]
        uint Blt(ref tagRECT lpDestRect, IDDrawSurface lpDDSrcSurface, ref tagRECT lpSrcRect,
            BltFlags dwFlags, ref DDBLTFX lpDDBltFx);

        [PreserveSig]
        uint EnumAttachedSurfaces(IntPtr lpContext, IntPtr lpEnumSurfacesCallback);

        [PreserveSig]
        uint EnumOverlayZOrders(uint dwFlags, IntPtr lpContext, IntPtr lpfnCallback);

        [PreserveSig]
        uint Flip(IntPtr lpDDSurfaceTargetOverride, FlipFlags dwFlags);

        [PreserveSig]
        uint GetBltStatus(uint dwFlags);

        [PreserveSig]
        uint GetCaps(IntPtr lpDDSCaps);

        [PreserveSig]
        uint GetClipper(IntPtr lplpDDClipper);

        [PreserveSig]
        uint GetColorKey(uint dwFlags, IntPtr lpDDColorKey);

        [PreserveSig]
        uint GetDC(IntPtr lphDC);

        [PreserveSig]
        uint GetFlipStatus(uint dwFlags);

        [PreserveSig]
        uint GetOverlayPosition(IntPtr lplX, IntPtr lplY);

        [PreserveSig]
        uint GetPalette(IntPtr lplpDDPalette);

        [PreserveSig]
        uint GetPixelFormat(IntPtr lpDDPixelFormat);

        /// <summary>
        /// Callers set dwSize in the description first, as Surface.GetSurfaceDesc does.
        /// </summary>
        [PreserveSig]
        uint GetSurfaceDesc(ref DDSURFACEDESC lpDDSurfaceDesc);

        [PreserveSig]
        uint IsLost();

        /// <summary>
        /// A zero rectangle locks the whole surface. lpSurface and the pitches in the description
        /// are only meaningful until the matching Unlock.
        /// </summary>
        [PreserveSig]
        uint Lock(IntPtr lpDestRect, ref DDSURFACEDESC lpDDSurfaceDesc, LockFlags dwFlags, IntPtr hEvent);

        [PreserveSig]
        uint ReleaseDC(IntPtr hDC);

        [PreserveSig]
        uint Restore();

        [PreserveSig]
        uint SetClipper(IDirectDrawClipper lpDDClipper);

        [PreserveSig]
        uint SetColorKey(ColorKeyFlags dwFlags, ref DDCOLORKEY lpDDColorKey);

        [PreserveSig]
        uint SetOverlayPosition(int lX, int lY);

        [PreserveSig]
        uint SetPalette(IntPtr lpDDPalette);

        [PreserveSig]
        uint Unlock(IntPtr lpRect);
    }
}
