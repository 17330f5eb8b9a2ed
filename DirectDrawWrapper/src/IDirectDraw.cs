/*
 * Declares the DirectDraw object that creates surfaces and clippers and sets the cooperative
 * level. As with the surface interface, member order is the vtable order after IUnknown, and
 * PreserveSig returns each HRESULT as a uint for the caller to check.
 */
using System;
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// The DirectDraw object, in vtable order up to SetCooperativeLevel, the last slot the
    /// wrapper calls; slots it does not call take plain pointers.
    /// </summary>
    /// <exclude />
    [ComImport]
    [Guid("9c59509a-39bd-11d1-8c4a-00c04fd930c5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDirectDraw
    {
        [PreserveSig]
        uint CreateClipper(uint dwFlags, out IDirectDrawClipper lplpDDClipper, IntPtr pUnkOuter);

        [PreserveSig]
        uint CreatePalette(uint dwFlags, IntPtr lpColorTable, IntPtr lplpDDPalette, IntPtr pUnkOuter);

        /// <summary>
        /// Takes a filled-in description and returns the new surface as an interface, which Surface
        /// then wraps and later releases.
        /// </summary>
        [PreserveSig]
        uint CreateSurface(ref DDSURFACEDESC lpDDSurfaceDesc, out IDDrawSurface lplpDDSurface, IntPtr pUnkOuter);

        [PreserveSig]
        uint EnumDisplayModes(uint dwFlags, IntPtr lpDDSurfaceDesc, IntPtr lpContext, IntPtr lpEnumModesCallback);

        [PreserveSig]
        uint EnumSurfaces(uint dwFlags, IntPtr lpDDSD, IntPtr lpContext, IntPtr lpEnumSurfacesCallback);

        [PreserveSig]
        uint FlipToGDISurface();

        /// <summary>
        /// Fills two capability records: the first for the hardware driver, the second for the
        /// emulation layer.
        /// </summary>
        [PreserveSig]
        uint GetCaps(out DDCAPS lpDDDriverCaps, out DDCAPS lpDDHELCaps);

        [PreserveSig]
        uint GetDisplayMode(IntPtr lpDDSurfaceDesc);

        [PreserveSig]
        uint GetFourCCCodes(IntPtr lpNumCodes, IntPtr lpCodes);

        [PreserveSig]
        uint GetGDISurface(IntPtr lplpGDIDDSSurface);

        [PreserveSig]
        uint GetMonitorFrequency(IntPtr lpdwFrequency);

        [PreserveSig]
        uint GetScanLine(IntPtr lpdwScanLine);

        [PreserveSig]
        uint GetVerticalBlankStatus(IntPtr lpbIsInVB);

        [PreserveSig]
        uint RestoreDisplayMode();

        /// <summary>
        /// Takes the handle of the window whose cooperative mode is being set.
        /// </summary>
        [PreserveSig]
        uint SetCooperativeLevel(IntPtr hWnd, CooperativeFlags dwFlags);
    }
}
