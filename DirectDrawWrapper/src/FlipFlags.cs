/*
 * Single-bit options for Flip; DirectDrawGraphics passes WAITNOTBUSY when it flips its chain.
 */
namespace DirectDrawWrapper
{
    public enum FlipFlags
    {
        EVEN = 0x00000002,
        ODD = 0x00000004,
        INTERVAL1 = 0x01000000,
        INTERVAL2 = 0x02000000,
        INTERVAL4 = 0x04000000,
        WAITNOTBUSY = 0x00000008,
        WAITVSYNC = 0x00000001,
    }
}
