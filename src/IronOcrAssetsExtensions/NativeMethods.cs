/*
 * Declares kernel32 imports for system information, file-mapping objects, raw memory copies and
 * error-message text. GetSystemInfo fills a SystemInfo passed by reference, so the struct's layout
 * must match the native one. GetErrorMessage wraps FormatMessage, and WithFlag ORs a constant from
 * tlqbmv.cxgscu into the caller's value.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Skips the runtime's unmanaged-code permission stack walk on every call into these imports.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [HostProtection(SecurityAction.LinkDemand, MayLeakOnAbort = true)]
    internal static class NativeMethods
    {
        /// <summary>
        /// SetLastError lets callers read the Win32 error code through Marshal.GetLastWin32Error
        /// after a failed call.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetSystemInfo", SetLastError = true)]
        internal static extern void GetSystemInfo(ref NativeMethods.SystemInfo info);

        /// <summary>
        /// The 64-bit maximum size is passed as separate high and low 32-bit halves.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFileMapping", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr CreateFileMapping(IntPtr file, IntPtr attributes, int protect, uint maximumSizeHigh, uint maximumSizeLow, string name);

        [DllImport("kernel32.dll", EntryPoint = "OpenFileMapping", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr OpenFileMapping(int desiredAccess, bool inheritHandle, string name);

        [DllImport("kernel32.dll", EntryPoint = "FlushViewOfFile", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool FlushViewOfFile(IntPtr baseAddress, IntPtr numberOfBytes);

        /// <summary>
        /// numberOfBytes is IntPtr to match the pointer-sized native parameter; zero maps from the
        /// offset to the end of the mapping.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "MapViewOfFile", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr MapViewOfFile(IntPtr mapping, int desiredAccess, uint fileOffsetHigh, uint fileOffsetLow, IntPtr numberOfBytes);

        [DllImport("kernel32.dll", EntryPoint = "UnmapViewOfFile", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool UnmapViewOfFile(IntPtr baseAddress);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handle);

        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        internal static extern void MoveMemory(IntPtr destination, IntPtr source, uint length);

        [DllImport("kernel32.dll", EntryPoint = "FormatMessage", CharSet = CharSet.Auto)]
        internal static extern int FormatMessage(int flags, IntPtr source, int messageId, int languageId, StringBuilder buffer, int size, IntPtr arguments);

        internal static int WithFlag(int value)
        {
            return tlqbmv.cxgscu(1261) | value;
        }

        internal static string GetErrorMessage(int errorCode)
        {
            StringBuilder stringBuilder = new StringBuilder(tlqbmv.cxgscu(157));
            // FormatMessage returns the number of characters written, so zero means no text was
            // produced and the message is built from the code instead.
            bool flag = FormatMessage(tlqbmv.cxgscu(1262), IntPtr.Zero, errorCode, 0, stringBuilder, stringBuilder.Capacity, IntPtr.Zero) == 0;
            string result;
            if (flag)
            {
                result = "Unknown error (0x" + errorCode.ToString();
            }
            else
            {
                result = stringBuilder.ToString();
            }

            return result;
        }

        /// <summary>
        /// The fields must keep SYSTEM_INFO's order and sizes. The IntPtr fields make the struct
        /// correct in both 32-bit and 64-bit processes.
        /// </summary>
        internal struct SystemInfo
        {
            internal int ProcessorArchitecture;

            internal int PageSize;

            internal IntPtr MinimumApplicationAddress;

            internal IntPtr MaximumApplicationAddress;

            internal IntPtr ActiveProcessorMask;

            internal int NumberOfProcessors;

            internal int ProcessorType;

            internal int AllocationGranularity;

            internal short ProcessorLevel;

            internal short ProcessorRevision;
        }
    }
}
