/*
 * Bit flags that name which color key a caller supplies, for blits or for overlays, on the source
 * side or the destination side.
 */
namespace DirectDrawWrapper
{
    /// <summary>
    /// Each member is a distinct single bit from 0x1 to 0x10, so several can be OR'ed into one
    /// value. The enum has no Flags attribute, so ToString on a combination such as SRCBLT |
    /// DESTBLT prints the number 10 rather than member names.
    /// </summary>
    public enum ColorKeyFlags
    {
        COLORSPACE = 0x00000001,// caller will specify a hardware color key 
                                // range in ddckCKSrcBlt member of this 
                                // structure. 
        DESTBLT = 0x00000002,   // caller will specify a color key for the 
                                // destination in ddckCKDestBlt member of 
                                // this structure. This is an alternate way 
                                // of specifying transparent color. 
        DESTOVERLAY = 0x00000004,// caller will specify a color key in the 
                                // destination for the surface passed into the 
                                // UpdateOverlay method. This is an alternate 
                                // way of specifying transparent color and will 
                                // override the ddckDestColorKey members in the 
                                // ddofxEffectsStructure. 
        SRCBLT = 0x00000008,    // caller will specify a color key for the 
                                // source in ddckCKSrcBlt member of this 
                                // structure. This is an alternate way of 
                                // specifying transparent color. 
        SRCOVERLAY = 0x00000010,// caller will specify a color key in the 
                                // source for the surface passed into the 
                                // UpdateOverlay method. This is an alternate 
                                // way of specifying transparent color and will 
                                // override the ddckSrcColorKey members in the 
                                // ddofxEffectsStructure. 

    }
}
