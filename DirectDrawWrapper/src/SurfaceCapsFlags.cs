/*
 * Surface capability bits; [Flags] marks them combinable, e.g. PRIMARYSURFACE | FLIP gives 0x44.
 */
namespace DirectDrawWrapper
{
    /// <exclude />
    [System.Flags]
    public enum SurfaceCapsFlags : uint
    {
        ALPHA = 0x00000001,
        BACKBUFFER = 0x00000002,
        FLIP = 0x00000004,
        FRONTBUFFER = 0x00000008,
        OVERLAY = 0x00000010,
        PALETTE = 0x00000020,
        PRIMARYSURFACE = 0x00000040,
        /// <summary>
        /// SYSTEMMEMORY and VIDEOMEMORY are separate bits, so the enum alone does not keep both
        /// from being set.
        /// </summary>
        SYSTEMMEMORY = 0x00000080,
        VIDEOMEMORY = 0x00000100,
        WRITEONLY = 0x00000200,
        READONLY = 0x00000800,
        NOTUSERLOCKABLE = 0x00002000,
        DYNAMIC = 0x00004000,
    }
}
