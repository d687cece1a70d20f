/*
 * Wraps two user32 calls so form-dragging code can call them on any platform.
 */
using System;
using System.Runtime.InteropServices;

namespace BMS.Common
{
    /// <summary>
    /// user32 的窗体拖动调用。只有 Windows 有 user32：其他系统上什么都不做，由窗口管理器负责移动窗体。
    /// </summary>
    public static class Win32
    {
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public static bool ReleaseCapture()
        {
            // The && short-circuits, so off Windows the native call is never reached, user32 is
            // never loaded and the result is false.
            return IsWindows && NativeReleaseCapture();
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            // Off Windows the message is dropped and IntPtr.Zero is returned.
            return IsWindows ? NativeSendMessage(hWnd, msg, wParam, lParam) : IntPtr.Zero;
        }
    }
}
