/*
 * Vertical-blank wait options as uint, blocking until the blank begins or ends.
 */
namespace DirectDrawWrapper
{
    /// <exclude />
    public enum WaitForVBlankFlags : uint
    {
        WAITVB_BLOCKBEGIN = 0x00000001,
        WAITVB_BLOCKEND = 0x00000004,
    }
}
