/*
 * Flag bits for alpha blits; each member is a single bit, so they combine with OR, for example
 * WAITVSYNC | NOBLEND gives 0x02000001.
 */
namespace DirectDrawWrapper
{
    public enum AlphaBltFlags
    {
        NOBLEND = 0x02000000,  // no alpha blend - just a stretchblt
        COLORFILL = 0x00100000,
        ALPHADESTNEG = 0x00000004, // take alpha data from the destination 
                                   // surface - see note.
        ALPHASRCNEG = 0x00000080,  // take alpha data from the source 
                                   // surface - see note.
        WAITNOTBUSY = 0x01000000,  // query only - will return 
                                   // DDERR_WASSTILLDRAWING if hardware is 
                                   // busy - no blt is set up 
        WAITVSYNC = 0x00000001,
    }
}
