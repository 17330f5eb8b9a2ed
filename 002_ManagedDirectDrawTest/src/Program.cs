using System;
using System.Diagnostics;
using System.Windows.Forms;
using DirectDrawWrapper;
using ManagedDirectDrawTest.Properties;

namespace ManagedDirectDrawTest {
    static class Program {
        [MTAThread]
        static void Main() {
            try {
                int spriteCount = 14;
                TimeSpan time = TimeSpan.FromSeconds(10);

                DirectDrawGraphics.Init();
                using (Form form = new Form()) {
                    form.Show();

                    TestBase test = new DirectDrawTest(form, time, spriteCount);
                    test.Run();
                    Debug.Write(string.Format("{0} in {1}", test.FramesRendered, test.Elapsed));
                    test = null;
                }
            }
            catch (Exception e) {
                Debug.Write(e);
            }
        }
    }
}
