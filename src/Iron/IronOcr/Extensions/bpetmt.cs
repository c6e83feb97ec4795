/*
 * Converts between .NET strings and NUL-terminated UTF-8 blocks in unmanaged memory. An instance
 * owns one block allocated from its text and frees it on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    internal sealed class bpetmt : bpetgp, IDisposable
    {
        private IntPtr handle;
        private bpetmt(string text)
        {
            tflxoi = pfvici(text);
        }

        public IntPtr tflxoi
        {
            get { return handle; }
            private set { handle = value; }
        }

        public void Dispose()
        {
            // Zeroing the handle after the free makes repeated Dispose calls harmless.
            if (tflxoi != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(tflxoi);
                tflxoi = IntPtr.Zero;
            }
        }

        internal static bpetgp pfvich(string text)
        {
            return new bpetmt(text);
        }

        internal static IntPtr pfvici(string text)
        {
            var result = IntPtr.Zero;
            if (text == null)
            {
                return IntPtr.Zero;
            }
            var bytes = System.Text.Encoding.UTF8.GetBytes(text);
            // Allocates 16 bytes beyond the encoded length and puts a 0 terminator right after the
            // text. Example: "abc" becomes 3 bytes in a 19-byte block, with the zero at offset 3.
            result = Marshal.AllocHGlobal(bytes.Length + 16);
            Marshal.Copy(bytes, 0, result, bytes.Length);
            Marshal.WriteByte(result + bytes.Length, 0);
            return result;
        }

        internal static string pfvicj(IntPtr pointer)
        {
            var bytes = bpetmn.kopkav(pointer);
            // A null byte result maps to null, and an empty one maps to string.Empty.
            if (bytes == null)
            {
                return null;
            }
            if (bytes.Length == 0)
            {
                return string.Empty;
            }
            return System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        internal static string pfvick(IntPtr pointer)
        {
            // The text is decoded before the pointer is handed to bpetgo.wyfinq.
            var result = pfvicj(pointer);
            bpetgo.wyfinq(pointer);
            return result;
        }
    }
}
