// Stand-in: the core of the CAD component is not in the commit. Its native loaders and message
// helpers: this stand-in reports a non-Windows platform and loads nothing.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MiviTro.WinMessages
{
    public static partial class Kernel32
    {
        /// <summary>False: the stand-in takes the component's non-Windows paths everywhere.</summary>
        public static bool IsWindowsPlatform { get { return false; } }
        public static bool IsUnix { get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; } }
        public static bool IsMonoVM { get { return Type.GetType("Mono.Runtime") != null; } }
        /// <summary>Native libraries are not loaded: always IntPtr.Zero.</summary>
        public static IntPtr LoadLibrary(string fileName) { return IntPtr.Zero; }
        public static IntPtr LoadLibrary(string fileName, string folder) { return IntPtr.Zero; }
        /// <summary>The bytes of a native memory block; none come off Windows (empty).</summary>
        public static byte[] HandleToBytes(IntPtr handle) { return new byte[0]; }
        public static void GlobalFree(IntPtr handle) { }
        public static IntPtr GetProcAddress(IntPtr module, string name) { return IntPtr.Zero; }
    }

    public static partial class MessageManager
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct MSG
        {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam, lParam;
            /// <summary>The answer to the message (non-zero: handled).</summary>
            public IntPtr Result;
        }
        /// <summary>The platforms the component tells apart (ordered: the ones above VDMONO are Windows and Mac).</summary>
        public enum eOperatingSystem { VDLINUX = 0, VDMONO = 1 }
        public static eOperatingSystem GetOperatingSystem() { return Kernel32.IsMonoVM ? eOperatingSystem.VDMONO : eOperatingSystem.VDLINUX; }
        /// <summary>Which waiting messages break a long drawing.</summary>
        public enum BreakMessageMethod { None = 0, All = 1, ActionDraw = 2 }
        /// <summary>Off Windows the queue is not looked at: always empty.</summary>
        public static bool IsMessageQueEmpty(IntPtr hwnd, BreakMessageMethod method) { return true; }
        static int mNextMessage = 0xC000;
        /// <summary>A message number of this process for the name (no window messages are posted off Windows).</summary>
        public static int vdRegisterWindowMessage(string name) { return ++mNextMessage; }
        /// <summary>Not available off Windows: nothing is posted.</summary>
        public static bool PostMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam) { return false; }
        /// <summary>Not available off Windows: the message is not dispatched.</summary>
        public static void TranslateAndDispatchMessage(ref MSG msg) { }
        /// <summary>Whether the key is held down now (only modifier keys can be told off Windows).</summary>
        public static bool IsKeyPressed(IntPtr hwnd, Keys key)
        {
            return key == Keys.ShiftKey ? (Control.ModifierKeys & Keys.Shift) != 0
                : key == Keys.ControlKey ? (Control.ModifierKeys & Keys.Control) != 0
                : key == Keys.Menu && (Control.ModifierKeys & Keys.Alt) != 0;
        }
    }
}
