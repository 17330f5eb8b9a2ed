/*
 * Draws the same sprite grid as the DirectDraw test, but through GDI+ with an off-screen buffer.
 * Init loads the sprite strip and makes Graphics objects for the window and for a form-sized
 * bitmap; RenderFrame paints each frame into the bitmap, then copies it to the window in one
 * DrawImage call.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ManagedDirectDrawTest {

    public class GDITest : TestBase {
        protected Graphics _screenGraphics;
        protected Graphics _backbufferGraphics;
        protected Bitmap _backbuffer;
        protected Bitmap _background;
        protected Image _marineRunning;

        public GDITest(Form form, System.TimeSpan time, int spriteCount)
            : base(form, time, spriteCount) {

        }

        protected override void Init() {
            _marineRunning = new Bitmap(GetPath() + Path.DirectorySeparatorChar + "MarineRifle-Running.bmp");
            _screenGraphics = Graphics.FromHdc(GetWindowDC(_form.Handle));

            _backbuffer = new Bitmap(_form.Width, _form.Height);
            _backbufferGraphics = Graphics.FromImage(_backbuffer);
        }

        protected override void RenderFrame() {
            _backbufferGraphics.FillRectangle(Brushes.Blue,
                new Rectangle(0, 0, _form.Width, _form.Height));

            int frame = GetFrame();

            ImageAttributes attributes = new ImageAttributes();
            // A range from black to black makes only pure black pixels transparent.
            attributes.SetColorKey(Color.Black, Color.Black);

            int x = 0;
            int y = 0;
            int srcX = (frame * _spriteSize);

            for (int i = 0; i < _spriteCount; i++) {
                _backbufferGraphics.DrawImage(
                    _marineRunning,
                    new Rectangle(x, y, _spriteSize, _spriteSize),
                    srcX, 0, _spriteSize, _spriteSize, GraphicsUnit.Pixel, attributes);

                // This moves to the next row when another sprite would not fit. With a 240-pixel
                // form and 32-pixel sprites, x=192 gives 256 ≥ 240, so each row holds seven
                // sprites; y returns to 0 once a further row would pass the bottom.
                if (x + (_spriteSize * 2) >= _form.Width) {
                    x = 0;
                    y = y + (_spriteSize * 2) > _form.Height ? 0 : y + _spriteSize;
                }
                else {
                    x += _spriteSize;
                }
            }

            _screenGraphics.DrawImage(_backbuffer, 0, 0);
            attributes.Dispose();
        }

        protected override void CleanUp() {
            _marineRunning.Dispose();
            _backbuffer.Dispose();
            _backbufferGraphics.Dispose();
            _screenGraphics.Dispose();
        }
    }
}
