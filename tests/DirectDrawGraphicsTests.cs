/*
 * Exercises DirectDrawGraphics on a shown form: keyed blits, the software flip, filling, the back
 * buffer modes, a null control and a repeated Dispose. Results are checked by reading RGB565
 * pixels straight from a locked surface, so the expected values are packed colors, such as 0xF800
 * for red and 0xFFFF for white.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectDrawWrapper;
using Xunit;

namespace Tests
{
    public class DirectDrawGraphicsTests
    {
        /// <summary>
        /// Reads the RGB565 pixels of a surface, row by row, through the surface's own Lock.
        /// </summary>
        internal static ushort[] ReadPixels(Surface surface)
        {
            DDSURFACEDESC desc = new DDSURFACEDESC();
            desc.dwSize = (uint)Marshal.SizeOf(typeof(DDSURFACEDESC));
            // Lock must return 0, which is DD_OK, before lpSurface can be read.
            Assert.Equal(0u, surface._surface.Lock(IntPtr.Zero, ref desc, LockFlags.READONLY, IntPtr.Zero));
            int width = (int)desc.dwWidth;
            ushort[] pixels = new ushort[width * desc.dwHeight];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = (ushort)Marshal.ReadInt16(desc.lpSurface, i / width * desc.lPitch + i % width * desc.lXPitch);
            surface._surface.Unlock(IntPtr.Zero);
            return pixels;
        }

        /// <summary>
        /// Builds a one-row bitmap with one pixel per color, to be loaded by
        /// CreateSurfaceFromImage.
        /// </summary>
        static Bitmap Pixels(params Color[] colors)
        {
            Bitmap bitmap = new Bitmap(colors.Length, 1);
            for (int x = 0; x < colors.Length; x++)
                bitmap.SetPixel(x, 0, colors[x]);
            return bitmap;
        }

        [Fact]
        public void KeyedDrawLeavesKeyPixelsAndCopiesTheOthers()
        {
            using (Form form = new Form())
            {
                form.Show();
                using (DirectDrawGraphics graphics = new DirectDrawGraphics(form, CooperativeFlags.Fullscreen, BackbufferMode.Any))
                {
                    Surface screen = graphics.ScreenSurface;
                    Assert.Equal(form.Size, new Size(screen.Width, screen.Height));
                    Surface background = graphics.CreateSurfaceFromImage(Pixels(Color.Red, Color.Red));
                    Surface sprite = graphics.CreateSurfaceFromImage(Pixels(Color.Black, Color.FromArgb(0, 128, 255)));
                    // Black becomes the sprite's source key, so the keyed blit skips the sprite's
                    // first pixel.
                    sprite.SetColorKey(Color.Black, ColorKeyFlags.SRCBLT);
                    tagRECT rect = new tagRECT(0, 0, 2, 1);

                    // The unkeyed red blit fills both pixels first, so the skipped key pixel stays
                    // red, 0xF800.
                    screen.Draw(ref rect, background, ref rect, 0);
                    screen.Draw(ref rect, sprite, ref rect, BltFlags.DDBLT_KEYSRC);

                    ushort[] pixels = ReadPixels(screen);
                    Assert.Equal(0xF800, pixels[0]);
                    // The second pixel takes the sprite's color: green 128 gives field 31 and blue
                    // 255 gives 31, so 31 << 5 | 31 = 0x03FF.
                    Assert.Equal(0x03FF, pixels[1]);
                }
            }
        }

        [Fact]
        public void SoftwareFlipCopiesTheBackBufferOntoThePrimary()
        {
            using (Form form = new Form())
            {
                form.Show();
                using (DirectDrawGraphics graphics = new DirectDrawGraphics(form, CooperativeFlags.Fullscreen, BackbufferMode.Software))
                {
                    // Takes the private primary by reflection, since the drawing goes to
                    // ScreenSurface and the test checks that Flip carries it to the primary.
                    Surface primary = (Surface)typeof(DirectDrawGraphics)
                        .GetField("_primarySurface", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graphics);
                    Surface white = graphics.CreateSurfaceFromImage(Pixels(Color.White));
                    tagRECT whole = new tagRECT(0, 0, primary.Width, primary.Height);
                    tagRECT one = new tagRECT(0, 0, 1, 1);
                    // Stretches the one white pixel over the whole surface.
                    graphics.ScreenSurface.Draw(ref whole, white, ref one, 0);

                    graphics.Flip();

                    Assert.All(ReadPixels(primary), pixel => Assert.Equal(0xFFFF, pixel));
                }
            }
        }

        [Fact]
        public void InitLoadsTheNativeHelperAndFillColorsTheWholeSurface()
        {
            Assert.NotEqual(IntPtr.Zero, DirectDrawGraphics.Init());
            using (Form form = new Form())
            {
                form.Show();
                using (DirectDrawGraphics graphics = new DirectDrawGraphics(form, CooperativeFlags.Fullscreen, BackbufferMode.Any))
                {
                    // 31 is already in the surface's format: full blue in RGB565.
                    graphics.ScreenSurface.Fill(31);

                    Assert.All(ReadPixels(graphics.ScreenSurface), pixel => Assert.Equal(31, pixel));
                }
            }
        }

        [Fact]
        public void NoneHasNoScreenSurfaceAndNormalBuildsWithItsClipper()
        {
            using (Form form = new Form())
            {
                form.Show();
                using (DirectDrawGraphics none = new DirectDrawGraphics(form, CooperativeFlags.Fullscreen, BackbufferMode.None))
                    Assert.Null(none.ScreenSurface);
                // A Normal level must still give a screen surface.
                using (DirectDrawGraphics normal = new DirectDrawGraphics(form, CooperativeFlags.Normal, BackbufferMode.Any))
                    Assert.NotNull(normal.ScreenSurface);
            }
        }

        [Fact]
        public void NullControlThrowsAndASecondDisposeDoesNothing()
        {
            Assert.Throws<ArgumentNullException>(
                () => new DirectDrawGraphics(null, CooperativeFlags.Fullscreen, BackbufferMode.Any));
            using (Form form = new Form())
            {
                form.Show();
                DirectDrawGraphics graphics = new DirectDrawGraphics(form, CooperativeFlags.Fullscreen, BackbufferMode.Any);
                graphics.Dispose();
                // The second Dispose must return without throwing.
                graphics.Dispose();
            }
        }
    }
}
