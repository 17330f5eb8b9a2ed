/*
 * Single-bit flags that select which color controls, such as brightness or gamma, a call
 * addresses.
 */
namespace DirectDrawWrapper
{
    public enum ColorControlFlags
    {
        BRIGHTNESS = 0x00000001,
        CONTRAST = 0x00000002,
        HUE = 0x00000004,
        SATURATION = 0x00000008,
        SHARPNESS = 0x00000010,
        GAMMA = 0x00000020,
        COLORENABLE = 0x00000040

    }
}
