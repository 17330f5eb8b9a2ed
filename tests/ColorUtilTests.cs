/*
 * Checks that GetColor, given a default pixel format, packs colors as RGB565.
 */
using System.Drawing;
using DirectDrawWrapper;
using Xunit;

namespace Tests
{
    public class ColorUtilTests
    {
        static uint Pack(int red, int green, int blue)
        {
            Color color = Color.FromArgb(red, green, blue);
            DDPIXELFORMAT format = new DDPIXELFORMAT();
            return ColorUtil.GetColor(ref color, ref format);
        }

        [Fact]
        public void GetColorPacksRgb565AndTruncatesEachChannel()
        {
            Assert.Equal(0xFFFFu, Pack(255, 255, 255));
            Assert.Equal(0xF800u, Pack(255, 0, 0));
            Assert.Equal(0x07E0u, Pack(0, 255, 0));
            Assert.Equal(0x001Fu, Pack(0, 0, 255));
            // The expected results fit scaling each channel to its field width and dropping the
            // fraction: green 128 × 63 / 255 = 31.6 gives 31.
            Assert.Equal(31u << 5, Pack(0, 128, 0));
            Assert.Equal(0u, Pack(8, 4, 8));
        }
    }
}
