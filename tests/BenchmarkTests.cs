/*
 * Runs the DirectDraw and GDI benchmark scenes on a shown form for one second and checks that
 * frames were drawn. The DirectDraw run also keeps the screen pixels so that one of them can be
 * checked after the run.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DirectDrawWrapper;
using ManagedDirectDrawTest;
using Xunit;

namespace Tests
{
    public class BenchmarkTests
    {
        /// <summary>
        /// Serves both as the run length and as the least Elapsed time allowed.
        /// </summary>
        static readonly TimeSpan TestTime = TimeSpan.FromSeconds(1);

        /// <summary>
        /// The form is disposed once Run returns, so anything needed from the surfaces must be read
        /// inside the run, as CleanUp does.
        /// </summary>
        static TestBase RunOnAShownForm(Func<Form, TestBase> create)
        {
            using (Form form = new Form())
            {
                // Taller than wide, so that the sprite rows wrap by the height.
                form.Size = new Size(200, 400);
                form.Show();
                TestBase test = create(form);
                test.Run();
                return test;
            }
        }

        /// <summary>
        /// Keeps the pixels of the screen surface, read before CleanUp releases it.
        /// </summary>
        class ScreenKeepingDirectDrawTest : DirectDrawTest
        {
            public ushort[] Pixels;
            public int Width;

            public ScreenKeepingDirectDrawTest(Form form, TimeSpan time, int spriteCount) : base(form, time, spriteCount) { }

            protected override void CleanUp()
            {
                // Reads the private field by name; if the field is renamed, GetField returns null
                // and this line throws.
                Surface screen = (Surface)typeof(DirectDrawTest)
                    .GetField("_screen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
                Pixels = DirectDrawGraphicsTests.ReadPixels(screen);
                Width = screen.Width;
                base.CleanUp();
            }
        }

        [Fact]
        public void DirectDrawTestRendersFramesForItsTime()
        {
            DirectDrawGraphics.Init();

            // Six sprites a row, so 48 sprites fill eight rows, down to y = 224.
            ScreenKeepingDirectDrawTest test = (ScreenKeepingDirectDrawTest)RunOnAShownForm(
                form => new ScreenKeepingDirectDrawTest(form, TestTime, 48));

            Assert.True(test.FramesRendered > 0);
            Assert.True(test.Elapsed >= TestTime);
            // Row 208 lies above y = 224, inside the sprite area, and the pixel there must be
            // white, which is 0xFFFF in RGB565.
            Assert.Equal(0xFFFF, test.Pixels[208 * test.Width + 16]);
        }

        [Fact]
        public void GdiTestRendersFrames()
        {
            TestBase test = RunOnAShownForm(form => new GDITest(form, TestTime, 3));

            Assert.True(test.FramesRendered > 0);
        }
    }
}
