using System;
using System.Windows.Forms;
using DirectDrawWrapper;
using ManagedDirectDrawTest;
using Xunit;

namespace Tests
{
    public class BenchmarkTests
    {
        [Fact]
        public void DirectDrawTestRendersFramesForItsTime()
        {
            DirectDrawGraphics.Init();
            using (Form form = new Form())
            {
                form.Show();
                TestBase test = new DirectDrawTest(form, TimeSpan.FromSeconds(1), 3);

                test.Run();

                Assert.True(test.FramesRendered > 0);
                Assert.True(test.Elapsed >= TimeSpan.FromSeconds(1));
            }
        }
    }
}
