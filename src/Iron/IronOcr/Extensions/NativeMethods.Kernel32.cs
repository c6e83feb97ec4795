/*
 * Declares kernel32 bindings for system information, file mappings, handle closing, raw memory
 * copying and message formatting, plus two helpers for error codes. Callers map a view from a
 * mapping handle, then unmap the view and close the handle. The bindings themselves do not enforce
 * that order. GetErrorMessage turns a numeric error into text through FormatMessage, or falls back
 * to a fixed prefix plus the number.
 */
namespace IronOcr.Extensions
{
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.Permissions.HostProtection(System.Security.Permissions.SecurityAction.LinkDemand, MayLeakOnAbort = true)]
    internal static partial class NativeMethods
    {
        /// <summary>
        /// The struct is filled in place, so its field order and widths must match the native
        /// layout.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetSystemInfo", SetLastError = true)]
        internal static extern void GetSystemInfo(ref SystemInfo systemInfo);
        /// <summary>
        /// The maximum size is split into high and low 32-bit halves. On failure the call returns
        /// IntPtr.Zero, and because SetLastError is true, Marshal.GetLastWin32Error gives the
        /// cause.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CreateFileMapping", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern System.IntPtr CreateFileMapping(System.IntPtr file, System.IntPtr attributes, int protect, uint maximumSizeHigh, uint maximumSizeLow, string name);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "OpenFileMapping", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern System.IntPtr OpenFileMapping(int desiredAccess, bool inheritHandle, string name);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "FlushViewOfFile", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern bool FlushViewOfFile(System.IntPtr baseAddress, System.IntPtr numberOfBytesToFlush);
        /// <summary>
        /// The offset is split into high and low halves. Windows requires it to be a multiple of
        /// the allocation granularity reported in SystemInfo.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "MapViewOfFile", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern System.IntPtr MapViewOfFile(System.IntPtr fileMapping, int desiredAccess, uint fileOffsetHigh, uint fileOffsetLow, System.IntPtr numberOfBytesToMap);
        /// <summary>
        /// Takes the base address that MapViewOfFile returned.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "UnmapViewOfFile", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern bool UnmapViewOfFile(System.IntPtr baseAddress);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        internal static extern bool CloseHandle(System.IntPtr handle);
        /// <summary>
        /// Bound to RtlMoveMemory, so overlapping ranges copy correctly; length counts bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        internal static extern void CopyMemory(System.IntPtr destination, System.IntPtr source, uint length);
        /// <summary>
        /// Returns the number of characters written, or zero on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "FormatMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern int FormatMessage(int flags, System.IntPtr source, int messageId, int languageId, System.Text.StringBuilder buffer, int size, System.IntPtr arguments);
        /// <summary>
        /// Combines code with a fixed mask by bitwise OR, so bits set in either value stay set.
        /// </summary>
        internal static int ToErrorCode(int code)
        {
            return bpeusp.vskuhm(1289) | code;
        }

        internal static string GetErrorMessage(int errorCode)
        {
            // Buffer.Capacity is passed as the size limit, which keeps FormatMessage within the
            // buffer.
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(bpeusp.vskuhm(58));
            // A nonzero FormatMessage return means text was written; that outcome is mapped
            // through bpeusp.vskuhm values and compared with zero to choose the text or the
            // fallback.
            if ((FormatMessage(bpeusp.vskuhm(1290), System.IntPtr.Zero, errorCode, bpeusp.vskuhm(2), buffer, buffer.Capacity, System.IntPtr.Zero) != 0 ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
            {
                return buffer.ToString();
            }
            // The fallback appends the code in decimal, so code 5 yields the prefix followed by
            // "5".
            return bpespg.pyapmn(bpeuss.vskuhw("ẅẾẻẾếầẾỰẕẢẢếẢỪỰ", (char)62764), bpeusp.vskuhm(1291)) + errorCode.ToString();
        }

        /// <summary>
        /// C# structs default to sequential layout, and the IntPtr fields follow process bitness,
        /// matching the native record.
        /// </summary>
        internal struct SystemInfo
        {
            internal int OemId;
            internal int PageSize;
            internal System.IntPtr MinimumApplicationAddress;
            internal System.IntPtr MaximumApplicationAddress;
            internal System.IntPtr ActiveProcessorMask;
            internal int NumberOfProcessors;
            internal int ProcessorType;
            internal int AllocationGranularity;
            internal short ProcessorLevel;
            internal short ProcessorRevision;
        }
    }
}
