/*
 * Copies unmanaged bytes into a managed array and decodes them as UTF-8; a null pointer yields
 * null.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

internal static class Utf8Marshaling
{
    public static string? PtrToStringUtf8(IntPtr ptr)
    {
        if (ptr == IntPtr.Zero) return null;
        // Counts bytes up to the first zero byte, excluding it; e.g. bytes 41 42 00 give len 2.
        int len = 0;
        while (Marshal.ReadByte(ptr, len) != 0) len++;
        var buf = new byte[len];
        Marshal.Copy(ptr, buf, 0, len);
        return Encoding.UTF8.GetString(buf);
    }

    public static string? PtrToStringUtf8(IntPtr ptr, int length)
    {
        if (ptr == IntPtr.Zero) return null;
        var buf = new byte[length];
        Marshal.Copy(ptr, buf, 0, length);
        return Encoding.UTF8.GetString(buf);
    }
}
