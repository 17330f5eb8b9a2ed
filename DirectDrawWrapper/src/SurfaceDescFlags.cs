/*
 * Bits saying which surface-description fields hold valid values; each is a distinct bit, so WIDTH
 * | HEIGHT | CAPS gives 0x7 and marks three fields.
 */
namespace DirectDrawWrapper
{
    /// <exclude />
    public enum SurfaceDescFlags : uint
    {
        CAPS = 0x00000001,
        HEIGHT = 0x00000002,
        WIDTH = 0x00000004,
        PITCH = 0x00000008,
        /// pitch not on 8 BYTE boundary, but a multiple of 2
        XPITCH = 0x00000010,
        BACKBUFFERCOUNT = 0x00000020,
        LPSURFACE = 0x00000800,
        PIXELFORMAT = 0x00001000,
        CKDESTOVERLAY = 0x00002000,
        CKDESTBLT = 0x00004000,
        CKSRCOVERLAY = 0x00008000,
        CKSRCBLT = 0x00010000,
        REFRESHRATE = 0x00040000,
        SURFACESIZE = 0x00080000,
    }
}
