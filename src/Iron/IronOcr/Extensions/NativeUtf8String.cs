/*
 * Copies a string into unmanaged memory as zero-terminated UTF-8, and reads such memory back into
 * managed strings. An instance owns one buffer from AllocHGlobal and frees it on Dispose. The
 * static helpers convert in either direction without an instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IronOcr.Extensions
{
    sealed class NativeUtf8String : safqfc, IDisposable
    {
        nint pointer;

        private NativeUtf8String(string text)
        {
            Pointer = AllocateUtf8(text);
        }

        public nint Pointer
        {
            get { return pointer; }
            private set { pointer = value; }
        }

        public void Dispose()
        {
            if (Pointer == IntPtr.Zero)
            {
                return;
            }
            Marshal.FreeHGlobal(Pointer);
            // Zeroing the pointer makes a second Dispose return early instead of freeing the
            // memory twice.
            Pointer = IntPtr.Zero;
        }

        internal static safqfc Create(string text)
        {
            return new NativeUtf8String(text);
        }

        /// <summary>
        /// Allocates one byte more than the UTF-8 encoding needs and writes a zero there. For
        /// example, "é" encodes to 2 bytes, so 3 are allocated. Null text gives a zero pointer.
        /// </summary>
        internal static nint AllocateUtf8(string text)
        {
            if (text == null)
            {
                return IntPtr.Zero;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            IntPtr result = Marshal.AllocHGlobal(bytes.Length + 1);
            Marshal.Copy(bytes, 0, result, bytes.Length);
            Marshal.WriteByte(result + bytes.Length, (byte)0);
            return result;
        }

        internal static string ToManagedString(nint native)
        {
            var bytes = NativeBytes.Read(native);
            if (bytes == null)
            {
                return null;
            }
            if (bytes.Length != 0)
            {
                return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
            }
            else
            {
                return string.Empty;
            }
        }

        internal static string ToManagedStringAndRelease(nint native)
        {
            // The text is copied into a managed string before the pointer is handed on.
            var text = ToManagedString(native);
            safqfb.xeqtcz(native);
            return text;
        }
    }
}
