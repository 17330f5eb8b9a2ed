/*
 * Initialises DirectDraw, shows a form and runs one timed sprite test on it for 10 seconds with 14
 * sprites. It then writes the frame count and the duration to debug output.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DirectDrawWrapper;
using ManagedDirectDrawTest.Properties;

namespace ManagedDirectDrawTest {
    static class Program {
        [MTAThread]
        static void Main(string[] args) {
            try {
                int spriteCount = 14;
                TimeSpan time = TimeSpan.FromSeconds(10);

                DirectDrawGraphics.Init();
                using (Form form = new Form()) {
                    form.Show();

                    // "gdi" runs the same scene through GDI+
                    TestBase test = args.Length > 0 && args[0] == "gdi"
                        ? (TestBase)new GDITest(form, time, spriteCount)
                        : new DirectDrawTest(form, time, spriteCount);
                    test.Run();
                    Debug.Write(string.Format("{0} in {1}", test.FramesRendered, test.Elapsed));
                    test = null;
                }
            }
            catch (Exception e) {
                // Any failure, including one in DirectDraw setup, is only written to debug output
                // before the program exits.
                Debug.Write(e);
            }
        }
    }
}
