/*
 * Draws animated, color-keyed sprites in a grid through DirectDraw for TestBase's timed loop. Init
 * builds the fullscreen DirectDraw object and the sprite surface, RenderFrame clears the screen,
 * blits one animation cell per sprite and flips, and CleanUp releases both objects.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DirectDrawWrapper;

namespace ManagedDirectDrawTest {
    public class DirectDrawTest : TestBase {
        private DirectDrawGraphics _graphics;
        private Surface _marine;
        private Surface _screen;
        private Surface _background;

        public DirectDrawTest(Form form, TimeSpan time, int spriteCount) : base(form, time, spriteCount) {
        }

        protected override void Init() {
            // initialise directdraw
            _graphics = new DirectDrawGraphics(
                _form,
                CooperativeFlags.Fullscreen,
                BackbufferMode.Any
            );

            // The bitmap is only needed to build the surface, so the using block frees it as soon
            // as the surface exists.
            using (System.Drawing.Bitmap marine = new System.Drawing.Bitmap(GetPath() + Path.DirectorySeparatorChar + "MarineRifle-Running.bmp"))
                _marine = _graphics.CreateSurfaceFromImage(marine);
            // Black becomes the source color key, so the DDBLT_KEYSRC blit below skips black
            // pixels and the sprite's background stays see-through.
            _marine.SetColorKey(System.Drawing.Color.Black, ColorKeyFlags.SRCBLT);

            _screen = _graphics.ScreenSurface;
        }

        protected override void RenderFrame() {
            _screen.Fill(31);

            int frame = GetFrame();

            // The cells sit side by side in one row; with 32-pixel sprites, frame 3 copies x 96 to
            // 128.
            tagRECT src = new tagRECT(frame * _spriteSize, 0, (frame * _spriteSize) + _spriteSize, _spriteSize);

            int x = 0;
            int y = 0;

            for (int i = 0; i < _spriteCount; i++) {
                tagRECT dest = new tagRECT(x, y, x + _spriteSize, y + _spriteSize);
                _screen.Draw(ref dest, _marine, ref src, BltFlags.DDBLT_KEYSRC);

                 if (x + (_spriteSize * 2) >= _form.Width) {
                    x = 0;
                    y = y + (_spriteSize * 2) > _form.Height ? 0 : y + _spriteSize;
                }
                else {
                    x += _spriteSize;
                }
            }

            _graphics.Flip();
        }

        protected override void CleanUp() {
            _marine.Dispose();
            _graphics.Dispose();
        }
    }
}
