/*
 * Keeps a window attached to a WPF parent's window chain and reports the parent's screen bounds to
 * subscribers whenever an ancestor moves or resizes. HookhWnd walks up from the parent through
 * GetParent, hooks windowProc into each ancestor that has an HwndSource, and makes the outermost
 * ancestor the owner of the hooked window. Moves are reported at once, while resizes wait on a 50
 * ms timer. All state is static, so delegates build up across calls until Clean removes them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public class OverlayControlManager
    {
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong);
        [DllImport("user32.dll")]
        static extern IntPtr GetParent(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int Y, int cx, int cy, int wFlags);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool GetWindowRect(IntPtr hwnd, out RECT lpRect);
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left, top, right, bottom;
        };

        public static void HookhWnd(Int32 hWndToHook, Int32 parenthWnd, ResizeNotificationDelegate resizeDelegate)
        {
            // Delegates accumulate across calls, but _parenthWnd is overwritten, so only the
            // latest parent's bounds are reported.
            _resizeDelegate += resizeDelegate;
            _parenthWnd = (IntPtr)parenthWnd;
            Int32 grandparenthWnd = parenthWnd;
            IntPtr topParenthWnd = IntPtr.Zero;
            do
            {
                topParenthWnd = (IntPtr)grandparenthWnd;
                HwndSource iHwndSource = HwndSource.FromHwnd(topParenthWnd);
                if (iHwndSource != null)
                {
                    iHwndSource.AddHook(windowProc);
                }
                // The loop ends when GetParent returns zero, which leaves topParenthWnd on the
                // outermost ancestor.
                grandparenthWnd = GetParent(topParenthWnd).ToInt32();
            } while (grandparenthWnd != 0);
            // Index -8 sets the owner of the hooked window to that outermost ancestor.
            SetWindowLong(new IntPtr(hWndToHook), -8, (UInt32)topParenthWnd.ToInt32());
            SetWindowPos(new IntPtr(hWndToHook), topParenthWnd.ToInt32(), 0, 0, 0, 0, 0x0043);
        }
        private static IntPtr windowProc(IntPtr hwnd, Int32 msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // WM_MOVE
            if (msg == 0x0003)
            {
                callResize();
            }
            // WM_SIZE
            if (msg == 0x0005 && _delayResize == null)
            {
                // A timer is created only when none is pending, so a burst of WM_SIZE messages
                // within 50 ms produces a single callResize.
                _delayResize = new DispatcherTimer();
                _delayResize.Tick += delayResize;
                _delayResize.Interval = new TimeSpan(0, 0, 0, 0, 50);
                _delayResize.Start();
            }
            // handled is left false, so the window still processes every message normally.
            return IntPtr.Zero;
        }
        static void delayResize(object sender, EventArgs e)
        {
            _delayResize.Stop();
            // Clearing the field lets the next WM_SIZE start a new delay.
            _delayResize = null;
            callResize();
        }
        static void callResize()
        {
            RECT rc;
            // Width and height are taken from the corners: for example, left 100 and right 900
            // give a width of 800.
            GetWindowRect(_parenthWnd, out rc);
            if (_resizeDelegate != null)
                _resizeDelegate(rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top);
        }

        public static void Clean(ResizeNotificationDelegate resizeDelegate)
        {
            _resizeDelegate = _resizeDelegate - resizeDelegate;
        }

        public static void Clean()
        {
            _resizeDelegate = null;
        }
        private static ResizeNotificationDelegate _resizeDelegate = null;
        private static IntPtr _parenthWnd = IntPtr.Zero;
        private static DispatcherTimer _delayResize = null;
    }
}
