/*
 * Blit flags that tell a blit which effects fields to honor and how to wait. They combine with OR,
 * so DDBLT_KEYSRC | DDBLT_WAITNOTBUSY is 0x01008000. DirectDrawGraphics.Flip passes
 * DDBLT_WAITNOTBUSY on its copying path, when it copies the back buffer onto the primary.
 */
namespace DirectDrawWrapper
{
    public enum BltFlags
    {
        /// <summary>
        /// use dwFillColor as fill color 
        /// </summary>
        DDBLT_COLORFILL = 0x00000400,
        /// <summary>
        /// use DDBLTFX ddckDestColorkey 
        /// </summary>
        DDBLT_KEYDEST = 0x00002000,
        DDBLT_KEYDESTOVERRIDE = 0x00004000,
        /// <summary>
        /// use DDBLTFX ddckSrcColorkey 
        /// </summary>
        DDBLT_KEYSRC = 0x00008000,
        /// <summary>
        /// use dwFillColor as colorkey for source surface 
        /// </summary>
        DDBLT_KEYSRCOVERRIDE = 0x00010000,
        /// <summary>
        /// rdBLTFX contains dwROP code. use in combination of dwRotation 
        /// </summary>
        DDBLT_ROP = 0x00020000,
        /// <summary>
        /// Return DDERR_WASSTILLDRAWING if the Blt would take a long time to complete. This 
        /// flag ensures most efficient use of hardware resources by not waiting for the device to be ready if it expects 
        /// to be busy (as when rendering a polygon 
        /// </summary>
        DDBLT_WAITNOTBUSY = 0x01000000,
        /// <summary>
        /// Synchronize the Blt with the vertical blank. Equivalent to calling IDirectDraw2::WaitForVerticalBlank but confined to Blt. 
        /// </summary>
        DDBLT_WAITVSYNC = 0x00000001,

    }
}
