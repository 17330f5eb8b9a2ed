/*
 * Two single-bit palette creation options, 0x10 and 0x400, which can be combined with OR.
 */
namespace DirectDrawWrapper
{
    public enum CreatePaletteFlags
    {
        PRIMARYSURFACE = 0x00000010,// Create a primary surface color and 
                                    // palette. 
        ALPHA = 0x00000400,         // Palette contains indexes applied to the 
                                    // DD_RGBA_COLOR structures. 
    }
}
