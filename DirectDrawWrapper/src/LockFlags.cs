/*
 * Lock option bits, each a distinct power of two, combinable with OR.
 */
namespace DirectDrawWrapper
{
    /// <exclude />
    public enum LockFlags
    {
        READONLY = 0x00000001,
        WRITEONLY = 0x00000002,
        DISCARD = 0x00000004,
        WAITNOTBUSY = 0x00000008,
    }
}
