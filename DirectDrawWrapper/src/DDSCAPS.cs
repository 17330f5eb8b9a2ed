using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// DDSCAPS structure
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DDSCAPS
    {
        /// <summary>
        /// capabilities of surface wanted
        /// </summary>
        public SurfaceCapsFlags dwCaps;
    }

} // DirectDrawWrapper
