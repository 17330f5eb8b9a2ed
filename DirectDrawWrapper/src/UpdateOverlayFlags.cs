/*
 * Overlay update option bits, each a distinct power of two, combined with OR; without [Flags],
 * ToString prints combinations as plain numbers.
 */
namespace DirectDrawWrapper
{
    /// <exclude />
    public enum UpdateOverlayFlags
    {
        ALPHADEST = 0x00000001,
        ALPHADESTNEG = 0x00000002,
        ALPHASRC = 0x00000004,
        ALPHASRCNEG = 0x00000008,
        ALPHACONSTOVERRIDE = 0x00000010,
        /// <summary>
        /// HIDE and SHOW are separate bits, so nothing here stops both being set.
        /// </summary>
        HIDE = 0x00000020,
        KEYDEST = 0x00000040,
        KEYDESTOVERRIDE = 0x00000080,
        KEYSRC = 0x00000100,
        KEYSRCOVERRIDE = 0x00000200,
        SHOW = 0x00000400,
        MIRRORLEFTRIGHT = 0x00001000,
        MIRRORUPDOWN = 0x00002000,
        WAITNOTBUSY = 0x00004000,
        WAITVSYNC = 0x00008000,
    }
}
