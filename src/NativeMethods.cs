/*
 * Win32 calls used by GetBitmapFromResources to take a bitmap resource out of a module file.
 */
using System;
using System.Runtime.InteropServices;

namespace DalbeLor
{
    internal static class NativeMethods
    {
        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("user32", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr LoadBitmap(IntPtr hInstance, int lpBitmapID);

        [DllImport("gdi32")]
        internal static extern bool DeleteObject(IntPtr hObject);

        [DllImport("kernel32", SetLastError = true)]
        internal static extern bool FreeLibrary(IntPtr hModule);
    }
}
