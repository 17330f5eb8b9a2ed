/*
 * Signatures through which native code calls back during enumeration; the DirectDrawGraphics
 * constructor passes an EnumSurfacesCallback as a function pointer to list the primary's attached
 * surfaces.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DirectDrawWrapper
{
    #region Callbacks
    /// <summary>
    /// Callback for EnumDisplayModes
    /// </summary>
    /// <param name="desc">Surface description</param>
    delegate uint EnumModesCallback(ref DDSURFACEDESC desc, IntPtr lpContext);

    delegate uint EnumSurfacesCallback(IDDrawSurface lpDDSurface,
        ref DDSURFACEDESC lpDDSurfaceDesc, IntPtr lpContent);

    delegate uint DDEnumCallbackEx(IntPtr lpGUID, [MarshalAs(UnmanagedType.LPWStr)] string lpDriverDescription,
        [MarshalAs(UnmanagedType.LPWStr)] string lpDriverName, IntPtr lpContext, IntPtr hm);
    #endregion
} // namespace
