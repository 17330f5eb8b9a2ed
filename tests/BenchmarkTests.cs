using System;
using System.Windows.Forms;
using DirectDrawWrapper;
using ManagedDirectDrawTest;
using Xunit;

namespace Tests
{
    public class BenchmarkTests
    {
        static readonly TimeSpan TestTime = TimeSpan.FromSeconds(1);

        static TestBase RunOnAShownForm(Func<Form, TestBase> create)
        {
            using (Form form = new Form())
            {
                form.Show();
                TestBase test = create(form);
                test.Run();
                return test;
            }
        }

        [Fact]
        public void DirectDrawTestRendersFramesForItsTime()
        {
            DirectDrawGraphics.Init();

            TestBase test = RunOnAShownForm(form => new DirectDrawTest(form, TestTime, 3));

            Assert.True(test.FramesRendered > 0);
            Assert.True(test.Elapsed >= TestTime);
        }

        [Fact]
        public void GdiTestRendersFrames()
        {
            TestBase test = RunOnAShownForm(form => new GDITest(form, TestTime, 3));

            Assert.True(test.FramesRendered > 0);
        }
    }
}
