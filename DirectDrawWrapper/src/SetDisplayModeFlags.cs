/*
 * Display-mode option flags stored as uint; only None, meaning no options, is defined.
 */
namespace DirectDrawWrapper
{
    /// <exclude />
    public enum SetDisplayModeFlags : uint
    {
        None = 0,
    }
}
