/*
 * Wraps the Windows CE message calls from coredll.dll. HasMessage checks whether the thread's
 * queue holds a message without removing it. Run translates and dispatches each message until the
 * queue is empty or WM_QUIT arrives.
 */
using System;
using System.Runtime.InteropServices;

namespace ManagedDirectDrawTest {
    /// <summary>
    /// The fields must stay in the native MSG order, because PeekMessage fills this struct by its
    /// layout.
    /// </summary>
    public struct MSG {
        public IntPtr hWnd;
        public int msg;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public System.Drawing.Point p;
    }

    public static class MessageLoop {
        public const string LibraryName = "coredll.dll";
        [DllImport(LibraryName, SetLastError = true)]
        static extern bool TranslateMessage(ref MSG lpMsg);

        [DllImport(LibraryName, SetLastError = true)]
        static extern int DispatchMessage(ref MSG lpMsg);

        [DllImport(LibraryName, CharSet = CharSet.Auto, EntryPoint = "PeekMessage")]
        static extern bool InternalPeekMessage(out MSG msg,
               IntPtr hWnd, uint messageFilterMin, uint messageFilterMax,
               PeekMessageOption flags);

        private static int WM_QUIT = 0x0012; // 18;

        public static bool HasMessage {
            get {
                MSG msg = new MSG();
                // A null window handle and zero filter bounds ask for any message posted to this
                // thread.
                return MessageLoop.InternalPeekMessage(out msg,
                       IntPtr.Zero, 0, 0, MessageLoop.PeekMessageOption.PM_NOREMOVE);
            }
        }

        public static bool Run() {
            MSG msg = new MSG();

            while (MessageLoop.InternalPeekMessage(out msg, IntPtr.Zero,
                   0, 0, MessageLoop.PeekMessageOption.PM_REMOVE))
            {
                // Returning false lets the caller stop. WM_QUIT has already been taken off the
                // queue and is not dispatched.
                if (msg.msg == WM_QUIT)
                    return false;
                MessageLoop.TranslateMessage(ref msg);
                MessageLoop.DispatchMessage(ref msg);
            }
            return true;
        }

        private enum PeekMessageOption : uint {
            PM_NOREMOVE = 0,
            PM_REMOVE = 1
        }
    }
}
