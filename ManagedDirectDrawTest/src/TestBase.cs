/*
 * Base for the timed rendering tests. Run calls Init once, then repeats RenderFrame and
 * Application.DoEvents until the test time has passed, counting frames. It then records the total
 * time and calls CleanUp. GetFrame maps elapsed time to an animation cell for the subclasses.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ManagedDirectDrawTest {
    public abstract class TestBase {
        protected Form _form;
        protected GameTime _gameTime;

        protected TimeSpan _testTime;
        protected int _framesRendered;
        
        #region Win32
        [DllImport("coredll.dll", EntryPoint = "GetWindowDC")]
        protected static extern IntPtr GetWindowDC(IntPtr ptr);

        [DllImport("coredll.dll", EntryPoint = "CeGetThreadQuantum")]
        protected static extern int CeGetThreadQuantum(IntPtr handle);

        [DllImport("Mmtimer.dll", EntryPoint = "timeBeginPeriod")]
        protected static extern void timeBeginPeriod(int value);

        [DllImport("Mmtimer.dll", EntryPoint = "timeEndPeriod")]
        protected static extern void timeEndPeriod(int value);

        #endregion

        protected int _spriteCount = 1;
        private int _currentFrame = 0;
        protected int _spriteSize = 32;
        private int _elapsed = 0;
        private const int _spriteFps = 15;
        private TimeSpan _elapsedTime;

        protected TestBase(Form form, TimeSpan testTime, int spriteCount) {
            _form = form;
            _testTime = testTime;
            _spriteCount = spriteCount;
        }

        public void Run() {
            // Init runs only on the first Run, and GameTime is created after it, so loading time
            // is not counted.
            if (_gameTime == null) {
                Init();
                _gameTime = new GameTime();
            }

            while (_testTime >= _gameTime.TotalElapsed) {
                // Update runs before RenderFrame so that GetFrame sees the time since the last
                // frame.
                _gameTime.Update();

                RenderFrame();

                Application.DoEvents();

                _framesRendered++;
            }

            _elapsedTime = _gameTime.TotalElapsed;
            CleanUp();
        }

        protected abstract void Init();
        protected abstract void RenderFrame();
        protected abstract void CleanUp();

        protected int GetFrame() {
            int msPerFrame = (1000 / _spriteFps);
            // Time left over from earlier calls (_elapsed) is added, so short frames still advance
            // the animation.
            int totalElapsed = (int) (_gameTime.Elapsed.TotalMilliseconds + _elapsed);

            if (totalElapsed > msPerFrame) {
                int framesElapsed = totalElapsed / msPerFrame;
                // Cells run from 0 to 5 and reset to 0 when the sum passes 5. For example,
                // msPerFrame is 1000/15 = 66, so 150 ms from cell 4 gives 2 cells; 6 > 5 becomes
                // 0, and 150 - 132 = 18 ms carries over.
                _currentFrame = (_currentFrame + framesElapsed) > 5 ? 0 : (_currentFrame + framesElapsed);
                _elapsed = totalElapsed - (framesElapsed * msPerFrame);
            }
            else {
                _elapsed = totalElapsed;
            }

            return _currentFrame;
        }

        protected static string GetPath() {
            return Path.GetDirectoryName(typeof(TestBase).Assembly.GetModules()[0].FullyQualifiedName);
        }

        protected static IntPtr GetThreadHandle(Thread thread) {
            // This reads the Thread's non-public m_ThreadId field by reflection. If the runtime
            // has no such field, GetField returns null and the call throws.
            return (IntPtr) typeof(Thread).
                GetField("m_ThreadId", BindingFlags.NonPublic | BindingFlags.Instance).
                GetValue(thread);
        }

        public int FramesRendered {
            get { return _framesRendered; }
        }

        public TimeSpan Elapsed {
            get {
                return _elapsedTime;
            }
        }
    }
}
