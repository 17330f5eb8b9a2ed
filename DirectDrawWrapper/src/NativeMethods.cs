/*
 * Signatures through which native code calls back during enumeration; the DirectDrawGraphics
 * constructor passes an EnumSurfacesCallback as a function pointer to list the primary's attached
 * surfaces. NativeMethods holds the imports from ddraw.dll, the native helper and coredll.dll.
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
        ref DDSURFACEDESC lpDDSurfaceDesc, IntPtr lpContext);

    delegate uint DDEnumCallbackEx(IntPtr lpGUID, [MarshalAs(UnmanagedType.LPWStr)] string lpDriverDescription,
        [MarshalAs(UnmanagedType.LPWStr)] string lpDriverName, IntPtr lpContext, IntPtr hm);
    #endregion

    /// <summary>
    /// Native methods from ddraw.dll.
    /// ATTENTION: Only methods declared here will be available from ddraw.dll!
    /// </summary>
    /// <exclude />
    static class NativeMethods
    {
        [DllImport("ddraw.dll")]
        public static extern UInt32 DirectDrawCreate(IntPtr lpGUID, out IDirectDraw lplpDD, IntPtr pUnkOuter);

        [DllImport("ddraw.dll")]
        public static extern UInt32 DirectDrawCreateClipper(IntPtr lpGUID, out IDirectDrawClipper lplpDDClipper, IntPtr pUnkOuter);

        [DllImport("ddraw.dll")]
        public static extern Int32 DirectDrawEnumerateEx(IntPtr lpCallback, IntPtr lpContext, DirectDrawEnumFlag dwFlags);

        /// <summary>
        /// Flips the selected surface.
        /// </summary>
        [DllImport("DirectDrawWrapperUnmanaged.dll")]
        public unsafe static extern UInt32 Flip(void* surface, UInt32 dwFlags);

        /// <summary>
        /// Fills the entire surface with a color.
        /// </summary>
        [DllImport("DirectDrawWrapperUnmanaged.dll")]
        public unsafe static extern UInt32 Fill(void* surface, UInt32 color);

        [DllImport("coredll.dll")]
        public static extern IntPtr LoadLibrary(string libName);
    }
} // namespace
