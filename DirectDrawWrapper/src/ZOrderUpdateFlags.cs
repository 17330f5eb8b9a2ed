/*
 * Sequential codes 0 to 5, not bits: 1 | 4 gives 5, INSERTINBACKOF.
 */
namespace DirectDrawWrapper
{
    /// <exclude />
    public enum ZOrderUpdateFlags
    {
        SENDTOFRONT = 0,
        SENDTOBACK = 1,
        MOVEFORWARD = 2,
        MOVEBACKWARD = 3,
        INSERTINFRONTOF = 4,
        INSERTINBACKOF = 5,
    }
}
