/*
 * Tracks frame timing. Update restarts a stopwatch and keeps the span since the previous Update,
 * or since construction, as Elapsed; TotalElapsed measures time since construction.
 */
using System;
using System.Diagnostics;

namespace ManagedDirectDrawTest {
    public class GameTime {
        private DateTime _createTime;
        private Stopwatch _watch;
        private TimeSpan _lastUpdatedElapsed;

        public GameTime() {
            _createTime = DateTime.Now;
            _watch = Stopwatch.StartNew();
            _lastUpdatedElapsed = TimeSpan.Zero;
        }

        public void Update() {
            _watch.Stop();
            _lastUpdatedElapsed = _watch.Elapsed;
            _watch.Reset();
            _watch.Start();
        }

        public TimeSpan Elapsed {
            get { return _lastUpdatedElapsed; }
        }

        public TimeSpan TotalElapsed {
            // This is read from the system clock, not from the stopwatch.
            get { return DateTime.Now - _createTime; }
        }
    }
}
