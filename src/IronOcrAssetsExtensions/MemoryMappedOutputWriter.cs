/*
 * Exposes a file, or a named mapping, as memory through one sliding view, so callers can read and
 * write bytes by absolute position. Constructors read the allocation granularity, create or open
 * the mapping, then map a first view one granularity long. Each read or write passes through
 * MapValidatedRange, which remaps the view when the requested range lies outside it. The fields
 * _offset, _viewLength and _dynamicViewPtr describe that single current view. Dispose unmaps the
 * view before closing the mapping handle.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace IronOcr.Assets.Extensions
{
    internal sealed class MemoryMappedOutputWriter :IDisposable
    {
        /// <summary>
        /// These values match the Win32 mapping access, page protection and error codes that the
        /// native calls below take and return.
        /// </summary>
        private const int FileMapWrite = 2;
        private const int FileMapRead = 4;
        private const int PageReadOnly = 2;
        private const int PageReadWrite = 4;
        private const int ErrorFileNotFound = 2;
        private const int ErrorAccessDenied = 5;

        /// <summary>
        /// Start of the current view in the stream; it is always a multiple of
        /// _allocationGranularity, because ExecuteNewViewWithMetadata aligns it down.
        /// </summary>
        private long _offset;
        /// <summary>
        /// Bytes mapped by the current view, counted from _offset, and never past _streamLength.
        /// </summary>
        private int _viewLength;
        private long _streamLength;
        private int _allocationGranularity;
        /// <summary>
        /// Base address of the current view, or zero once it has been unmapped.
        /// </summary>
        private IntPtr _dynamicViewPtr;
        private FileStream _fileStream;
        private string _filePath;
        private IntPtr _mappingHandle;
        private int _accessType;
        private bool _leaveOpen;

        // the file stream the mapping was created from, if any
        public FileStream AssociatedStream
        {
            get { return _fileStream; }
        }

        public int AccessType
        {
            get { return _accessType; }
        }

        // when set, the file stream is not closed on dispose
        public bool LeaveOpen
        {
            get { return _leaveOpen;}
            set { _leaveOpen = value; }
        }

        // the offset at which the current view starts
        public long CurrentStreamPosition
        {
            get
            {
                return _offset;
            }
            set
            {
                // Values outside 0 to StreamLength-1 are rejected. After a remap the getter
                // returns the aligned view start, not the value that was set.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value");
                if (value >= _streamLength)
                    throw new ArgumentOutOfRangeException("value");
                if (_offset == value)
                    return;
                ExecuteNewViewWithMetadata(value, _viewLength);
            }
        }

        public long StreamLength
        {
            get
            {
                return _streamLength;
            }
        }
        
        /// <summary>
        /// Opens the mapping with write access only and no backing FileStream.
        /// </summary>
        static public MemoryMappedOutputWriter CreateUsingFilePath(string filePath, long streamLength)
        {
            return new MemoryMappedOutputWriter(filePath, FileMapWrite, streamLength);
        }

        public MemoryMappedOutputWriter(string filePath, int accessType, long streamLength)
        {
            if (filePath == null)
                throw new ArgumentNullException("filePath");

            ReadAllocationGranularity();
            // A handle value of -1 is the invalid-handle value, so the mapping is not tied to a
            // disk file and filePath serves only as its name.
            CreateMemoryMapFileHandle(new SafeFileHandle(new IntPtr(-1), false), accessType, filePath, streamLength);
            ExecuteNewViewWithMetadata(0L, _allocationGranularity);
        }

        public MemoryMappedOutputWriter(FileStream fileStream, bool leaveOpen)
          : this(fileStream, (string)null, leaveOpen)
        {
        }

        public MemoryMappedOutputWriter(FileStream fileStream, string filePath, bool leaveOpen)
        {
            if (fileStream == null)
                throw new ArgumentNullException("fileStream");
            // Empty streams are rejected, since there would be no bytes to map.
            if (fileStream.Length == 0L)
                throw new ArgumentNullException("fileStream", "empty");

            // Read access is always requested; write access is added only when the stream is
            // writable.
            int accessType = FileMapRead;
            if (fileStream.CanWrite)
                accessType |= FileMapWrite;

            _fileStream = fileStream;
            ReadAllocationGranularity();
            _leaveOpen = leaveOpen;
            CreateMemoryMapFileHandle(fileStream.SafeFileHandle, accessType, filePath, _fileStream.Length);
            // The first view starts at the stream's current position, aligned down to the
            // granularity.
            ExecuteNewViewWithMetadata(fileStream.Position, _allocationGranularity);
        }

        private void ReadAllocationGranularity()
        {
            NativeMethods.SystemInfo systemInfo = default(NativeMethods.SystemInfo);
            NativeMethods.GetSystemInfo(ref systemInfo);
            // Views must start on multiples of this value, and AlignDown and AlignUp assume it is
            // a power of two.
            _allocationGranularity = systemInfo.AllocationGranularity;
        }

        ~MemoryMappedOutputWriter()
        {
            // The finalizer path releases only the native view and mapping handle; the FileStream
            // is left to its own finalization.
            Dispose(false);
        }

        public void WriteBlockBytesAtPosition(long pos, byte[] buffer, int offset, int count)
        {
            // MapValidatedRange may remap the view and may change count; the returned index is
            // relative to the new view base.
            int index = MapValidatedRange(pos, ref count);
            ExecuteMemoryCopyAtViewLength(index, buffer, offset, count);
        }

        /// <summary>
        /// Nothing checks the unmanaged buffer here, so the caller must make sure it holds at least
        /// count bytes.
        /// </summary>
        public void WriteBlockBytesAtPosition(long pos, IntPtr buffer, int count)
        {
            int index = MapValidatedRange(pos, ref count);
            NativeMethods.CopyMemory(new IntPtr(_dynamicViewPtr.ToInt64() + index), buffer, (uint)count);
        }
        
        public int ReadBytesFromBlockAtPosition(long pos, byte[] buffer, int offset, int count)
        {
            int num = MapValidatedRange(pos, ref count);
            // Returns count as MapValidatedRange left it, which can differ from the count the
            // caller passed in.
            return ExecuteMemoryCopyWithValidatedRange(num, buffer, offset, count);
        }

        public int ReadBytesFromBlockAtPosition(long pos, IntPtr buffer, int count)
        {
            int num = MapValidatedRange(pos, ref count);
            NativeMethods.CopyMemory(buffer, new IntPtr(_dynamicViewPtr.ToInt64() + num), (uint)count);
            return count;
        }
        
        public void Flush()
        {
            FlushView();
        }

        private void Dispose(bool isDisposing)
        {
            // The stream is closed only on an explicit Dispose and only when LeaveOpen is false.
            if (isDisposing && _fileStream != null && !_leaveOpen)
                _fileStream.Close();
            // Runs on both paths, so the view and mapping handle are released even when the object
            // is finalized.
            ExecuteCloseHandleSequence();
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        private void ExecuteMemoryCopyAtViewLength(int index, byte[] buffer, int offset, int count)
        {
            Marshal.Copy(buffer, offset, new IntPtr(_dynamicViewPtr.ToInt64() + index), count);
        }
        
        private int ExecuteMemoryCopyWithValidatedRange(int index, byte[] buffer, int offset, int count)
        {
            Marshal.Copy(new IntPtr(_dynamicViewPtr.ToInt64() + index), buffer, offset, count);
            return count;
        }
        
        private void CreateMemoryMapFileHandle(SafeFileHandle fileHandle, int accessType, string filePath, long streamLength)
        {
            _accessType = accessType;
            _filePath = filePath ?? string.Empty;
            _streamLength = streamLength;

            // Write access needs a read-write page protection; any other access gets read-only
            // pages.
            int protection = (accessType & FileMapWrite) == FileMapWrite ? PageReadWrite : PageReadOnly;
            // The native call takes the 64-bit size as two 32-bit halves, for example
            // 0x1_0000_0010 splits into high 1 and low 0x10.
            uint mapHighSize = (uint)(streamLength >> 32);
            uint mapLowSize = (uint)(streamLength & 0xFFFFFFFFL);

            // another process may be creating the same mapping, so retry with a growing delay
            int retries = 10;
            int delay = 10;
            // With ten attempts and the delay doubling from 10 ms, the loop sleeps 10+20+...+5120
            // ms, 10230 ms in all, before giving up.
            while (retries-- > 0)
            {
                _mappingHandle = NativeMethods.CreateFileMapping(fileHandle.DangerousGetHandle(), IntPtr.Zero, protection, mapHighSize, mapLowSize, filePath);
                if (_mappingHandle != IntPtr.Zero)
                    break;

                int errorCode = Marshal.GetLastWin32Error();
                // Access denied is treated as a sign that the named mapping already exists, so
                // opening it is tried next; any other error fails at once.
                if (errorCode != ErrorAccessDenied)
                    throw new IOException(NativeMethods.GetErrorMessage(errorCode), NativeMethods.MakeHResult(errorCode));

                _mappingHandle = NativeMethods.OpenFileMapping(accessType, false, filePath);
                if (_mappingHandle != IntPtr.Zero)
                    break;

                errorCode = Marshal.GetLastWin32Error();
                // File not found from the open means the mapping vanished between the two calls,
                // which is the only case that waits and retries.
                if (errorCode != ErrorFileNotFound)
                    throw new IOException(NativeMethods.GetErrorMessage(errorCode), NativeMethods.MakeHResult(errorCode));

                Thread.Sleep(delay);
                delay *= 2;
            }

            if (_mappingHandle == IntPtr.Zero)
            {
                Marshal.GetLastWin32Error();
                throw new InvalidOperationException("Create file mapping failed");
            }
        }
        
        private void ExecuteCloseHandleSequence()
        {
            // The view must be unmapped before the mapping handle it belongs to is closed.
            PrepareAndConfigureCloseOperationWithCheckSequence();

            // A zero handle means it was never created or was already closed, so repeated calls
            // are harmless.
            if (_mappingHandle == IntPtr.Zero)
                return;
            if (!NativeMethods.CloseHandle(_mappingHandle))
            {
                int errorCode = Marshal.GetLastWin32Error();
                throw new IOException(NativeMethods.GetErrorMessage(errorCode), NativeMethods.MakeHResult(errorCode));
            }
            _mappingHandle = IntPtr.Zero;
        }

        private void PrepareAndConfigureCloseOperationWithCheckSequence()
        {
            if (_dynamicViewPtr == IntPtr.Zero)
                return;
            if (!NativeMethods.UnmapViewOfFile(_dynamicViewPtr))
            {
                int errorCode = Marshal.GetLastWin32Error();
                throw new IOException(NativeMethods.GetErrorMessage(errorCode), NativeMethods.MakeHResult(errorCode));
            }
            _dynamicViewPtr = IntPtr.Zero;
            // Resetting these fields makes every later range check fail, so the next access always
            // maps a new view.
            _viewLength = 0;
            _offset = 0;
        }

        private void FlushView()
        {
            // A length of zero asks the system to flush the whole view.
            if (!NativeMethods.FlushViewOfFile(_dynamicViewPtr, new IntPtr(0)))
            {
                int errorCode = Marshal.GetLastWin32Error();
                throw new IOException(NativeMethods.GetErrorMessage(errorCode), NativeMethods.MakeHResult(errorCode));
            }
        }
        
        private int MapValidatedRange(long viewOffset, ref int viewUpperOffsetAsintType)
        {
            // Remaps when the range starts before the view or ends after it. Example with
            // granularity 65536 and a long stream: pos 70000 and count 100 map a view at 65536,
            // leave count at 100 and return index 4464.
            if (viewOffset < _offset || viewOffset + viewUpperOffsetAsintType > _offset + _viewLength)
                viewUpperOffsetAsintType = ExecuteNewViewWithMetadata(viewOffset, viewUpperOffsetAsintType);

            return (int) (viewOffset - _offset);
        }
        
        /// <summary>
        /// Replaces the current view with one covering viewOffset to viewOffset+viewLength, widened
        /// to granularity boundaries and clipped at the stream end, and returns the usable length
        /// from viewOffset.
        /// </summary>
        private int ExecuteNewViewWithMetadata(long viewOffset, int viewLength)
        {
            if (viewOffset > _streamLength)
                throw new ArgumentOutOfRangeException("offset");
            if (viewLength < 0)
                throw new ArgumentOutOfRangeException("length");
            if (_mappingHandle == IntPtr.Zero)
                throw new InvalidOperationException();

            // Only one view is kept at a time, so the old one is released before the new one is
            // mapped.
            PrepareAndConfigureCloseOperationWithCheckSequence();

            long alignedOffset = AlignDown(viewOffset, _allocationGranularity);
            int startInView = (int)(viewOffset - alignedOffset);
            long remaining = _streamLength - alignedOffset;
            // Example: viewOffset 70000 and viewLength 100 give alignedOffset 65536 and
            // startInView 4464, so 4564 rounds up to a mappedLength of 65536.
            int mappedLength = (int)AlignUp(viewLength + startInView, _allocationGranularity);
            // Near the end of the stream the mapping is cut to the bytes that remain, and the
            // returned length shrinks with it.
            if (mappedLength > remaining)
            {
                mappedLength = (int)remaining;
                viewLength = mappedLength - startInView;
            }

            uint offsetHigh = (uint)(alignedOffset >> 32);
            uint offsetLow = (uint)(alignedOffset & 0xFFFFFFFFL);
            _dynamicViewPtr = NativeMethods.MapViewOfFile(_mappingHandle, _accessType, offsetHigh, offsetLow, new IntPtr(mappedLength));
            if (_dynamicViewPtr == IntPtr.Zero)
            {
                int lastErrorCode = Marshal.GetLastWin32Error();
                throw new IOException(NativeMethods.GetErrorMessage(lastErrorCode), NativeMethods.MakeHResult(lastErrorCode));
            }

            // The fields are updated only after the map succeeds; on failure _dynamicViewPtr stays
            // zero from the unmap above.
            _offset = alignedOffset;
            _viewLength = mappedLength;
            return viewLength;
        }

        private long AlignDown(long value, int granularity)
        {
            // Clears the low bits, for example 70000 with 65536 gives 65536; the result is correct
            // only for power-of-two granularities.
            return value & ~(granularity - 1);
        }

        private long AlignUp(long value, int granularity)
        {
            // Addition binds tighter than &, so this is (value+granularity-1) masked, for example
            // 4564 with 65536 gives 65536 and 65537 gives 131072.
            return value + granularity - 1 & ~(granularity - 1);
        }
    }
}
