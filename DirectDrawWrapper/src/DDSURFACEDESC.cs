using System;
using System.Runtime.InteropServices;

namespace DirectDrawWrapper
{
    /// <summary>
    /// DDSURFACEDESC structure; dwFlags tells which members are valid.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DDSURFACEDESC
    {
        public uint dwSize;
        public SurfaceDescFlags dwFlags;
        public uint dwHeight;
        public uint dwWidth;
        /// <summary>
        /// bytes to the next row
        /// </summary>
        public int lPitch;
        /// <summary>
        /// bytes to the next pixel to the right
        /// </summary>
        public int lXPitch;
        public uint dwBackBufferCount;
        public uint dwRefreshRate;
        /// <summary>
        /// pixel memory, valid while the surface is locked
        /// </summary>
        public IntPtr lpSurface;
        public DDCOLORKEY ddckCKDestOverlay;
        public DDCOLORKEY ddckCKDestBlt;
        public DDCOLORKEY ddckCKSrcOverlay;
        public DDCOLORKEY ddckCKSrcBlt;
        public DDPIXELFORMAT ddpfPixelFormat;
        public DDSCAPS ddsCaps;
        public uint dwSurfaceSize;
    } // DDSURFACEDESC
} // DirectDrawWrapper
