/*
 * Marshals strings between managed text and null-terminated UTF-8 in memory from
 * Marshal.AllocHGlobal. An instance owns one such buffer and frees it in Dispose, and static
 * helpers convert in either direction.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed class Utf8NativeString : ugsxoq, IDisposable
    {
        private Utf8NativeString(string text)
        {
            this.Pointer = Utf8NativeString.ToNativeUtf8(text);
        }

        public IntPtr Pointer
        {
            get;
            private set;
        }

        /// <summary>
        /// Zeroing Pointer after freeing makes repeated Dispose calls do nothing.
        /// </summary>
        public void Dispose()
        {
            bool flag = !(this.Pointer != IntPtr.Zero);
            if (!flag)
            {
                Marshal.FreeHGlobal(this.Pointer);
                this.Pointer = IntPtr.Zero;
            }
        }

        internal static ugsxoq Create(string text)
        {
            return new Utf8NativeString(text);
        }

        /// <summary>
        /// A null string gives IntPtr.Zero. One extra byte is allocated for the terminator, so "é",
        /// which is two UTF-8 bytes, takes three. The caller owns the memory and must release it
        /// with FreeHGlobal.
        /// </summary>
        internal static IntPtr ToNativeUtf8(string text)
        {
            if (text == null)
            {
                return IntPtr.Zero;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            IntPtr pointer = Marshal.AllocHGlobal(bytes.Length + 1);
            Marshal.Copy(bytes, 0, pointer, bytes.Length);
            Marshal.WriteByte(pointer + bytes.Length, 0);
            return pointer;
        }

        /// <summary>
        /// A null byte array yields null, and an empty array yields an empty string rather than a
        /// decode call.
        /// </summary>
        internal static string FromNativeUtf8(IntPtr pointer)
        {
            byte[] array = ugsxuo.gavwnu(pointer);
            if (array == null)
            {
                return null;
            }
            if (array.Length != 0)
            {
                return Encoding.UTF8.GetString(array, 0, array.Length);
            }
            return string.Empty;
        }

        /// <summary>
        /// The string is fully built before the pointer is passed on for release.
        /// </summary>
        internal static string FromNativeUtf8AndFree(IntPtr pointer)
        {
            string result = Utf8NativeString.FromNativeUtf8(pointer);
            ugsxop.crpjgi(pointer);
            return result;
        }
    }
}
