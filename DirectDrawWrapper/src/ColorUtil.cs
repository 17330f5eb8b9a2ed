/*
 * Packs a System.Drawing color into a 16-bit value with 5 bits of red, 6 of green and 5 of blue,
 * and holds a private helper that scans bit positions of a mask.
 */
using System.Drawing;

namespace DirectDrawWrapper
{
    internal static class ColorUtil
    {
        public static uint GetColor(ref Color color, ref DDPIXELFORMAT pixelFormat)
        {
            // Each channel is scaled from 0..255 down to its field width and truncated: red 255
            // gives 31, and green 128 gives 128*63/255 = 31.
            byte red = (byte)(color.R * 0x1f / 255);
            byte green = (byte)(color.G * 0x3f / 255);
            byte blue = (byte)(color.B * 0x1f / 255);
            // Red lands in bits 11-15, green in 5-10 and blue in 0-4, so white packs to 0xFFFF and
            // pure red to 0xF800.
            return (uint)((red & 0x1f) << 11 | 
                (green & 0x3f) << 5 | (blue & 0x1f));

        }

        static void GetMaskSize(int mask, out int start, out int end)
        {
            int maskPixel;
            int Bits = 4; // 4 bytes is 32 bit color;
            bool active = false;
            start = end = 0;
            for (int index = 0; index < Bits; index++)
            {
                maskPixel = 1 << index;
                if ((mask & maskPixel) == maskPixel)
                {
                    if (active == false)
                    {
                        start = index;
                        end = index;
                    }
                    else
                        end = index;
                }
            }
        }
    }
}
