/*
 * Palette capability bits; the two values are separate and may be combined.
 */
namespace DirectDrawWrapper
{
    /// <exclude />
    public enum PaletteCapsFlags
    {
        PRIMARYSURFACE = 0x00000010,
        ALPHA = 0x00000400,
    }
}
