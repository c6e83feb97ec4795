/*
 * Holds internal helpers for an OCR wrapper: a table lookup, a 32-bit string hash, an iterator
 * over a native handle, a disposal base class and several value holders. NativeIterator derives
 * from DisposableBase and calls ThrowIfDisposed before each native call. DirectorySettings copies
 * its directory into three other static holders whenever it is set. EntryState wraps an
 * EntryDescriptor, and both take all their values in the constructor and keep them read-only
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    internal static class ConstantTable
    {
        private static int[] values;

        /// <summary>
        /// Reads straight from the shared static array, so an index outside its bounds throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static int Get(int index) => values[index];
    }
}
namespace IronOcr.Extensions
{
    internal sealed class StringHash
    {
        /// <summary>
        /// Computes 32-bit FNV-1a over UTF-16 chars rather than bytes, so non-ASCII text hashes
        /// differently from byte-wise FNV-1a. Null returns 0, while an empty string returns the
        /// offset basis 2166136261.
        /// </summary>
        internal static uint Compute(string text)
        {
            uint hash = 0;
            if (text == null)
                return hash;
            hash = 2166136261U;
            int index = 0;
            while (index < text.Length)
            {
                // XOR comes before the multiply, and the product wraps mod 2^32 in the default
                // unchecked context. For "A" (65): 0x811C9DC5 ^ 0x41 = 0x811C9D84, and times
                // 16777619 this gives 0xC40BF6CC (3289118412).
                hash = ((uint)text[index] ^ hash) * 16777619U;
                ++index;
            }
            return hash;
        }
    }
}
namespace IronOcr.Extensions
{
    internal sealed class NativeIterator : DisposableBase
    {
        /// <summary>
        /// HandleRef ties the native pointer to this object, so the wrapper stays alive while a
        /// native call that receives it is running.
        /// </summary>
        private readonly HandleRef handle;
        private iodfpi api;

        internal NativeIterator(IntPtr nativeHandle, iodfpi nativeApi)
        {
            api = nativeApi;
            handle = new HandleRef((object) this, nativeHandle);
        }

        /// <summary>
        /// Returns false without a native call when the handle is zero. Otherwise any nonzero
        /// result from api.idsata counts as a successful advance.
        /// </summary>
        public bool Next()
        {
            ThrowIfDisposed();
            if (handle.Handle == IntPtr.Zero)
                return false;
            return (uint) api.idsata(handle) > 0U;
        }

        /// <summary>
        /// Returns 0 for a zero handle, so callers cannot tell a missing handle from a genuine zero
        /// confidence.
        /// </summary>
        public float GetConfidence()
        {
            ThrowIfDisposed();
            if (handle.Handle == IntPtr.Zero)
                return 0f;
            return api.idsatc(handle);
        }

        public string GetText()
        {
            ThrowIfDisposed();
            if (handle.Handle == IntPtr.Zero)
                return string.Empty;
            return iodfqq.ccifis(api, handle);
        }

        /// <summary>
        /// Releases the native handle through api.idsasz on both the Dispose and the finalizer
        /// paths, but only when it is nonzero.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (handle.Handle != IntPtr.Zero)
                api.idsasz(handle);
        }
    }
}
namespace IronOcr.Extensions
{
    internal abstract partial class DisposableBase : IDisposable
    {
        private bool isDisposed;
        private static readonly TraceSource trace = new TraceSource(iodiio.agynar("", 60523));

        protected abstract void Dispose(bool disposing);

        protected DisposableBase() => IsDisposed = false;

        /// <summary>
        /// The finalizer passes false, so Dispose overrides run from here must not touch other
        /// managed objects.
        /// </summary>
        ~DisposableBase() => Dispose(false);

        public bool IsDisposed
        {
            get => isDisposed;
            private set => isDisposed = value;
        }

        public event EventHandler<EventArgs> Disposed;

        /// <summary>
        /// Uses ToString() as the object name in the exception. It is virtual, so derived types can
        /// replace the check.
        /// </summary>
        protected virtual void ThrowIfDisposed()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(ToString());
        }
    }
}
namespace IronOcr.Extensions
{
    internal struct PageOrientationInfo
    {
        private iodfos orientation;
        private iodfoy writingDirection;
        private iodfoz textLineOrder;
        private float deskewAngle;

        public PageOrientationInfo(iodfos orientationValue, iodfoy writingDirectionValue, iodfoz textLineOrderValue, float deskewAngleValue)
        {
            orientation = orientationValue;
            writingDirection = writingDirectionValue;
            textLineOrder = textLineOrderValue;
            deskewAngle = deskewAngleValue;
        }

        public iodfos Orientation => orientation;

        public iodfoy WritingDirection => writingDirection;

        public iodfoz TextLineOrder => textLineOrder;

        public float DeskewAngle => deskewAngle;
    }
}
namespace IronOcr.Extensions
{
    internal static class DirectorySettings
    {
        /// <summary>
        /// Defaults to the application base directory until the setter is first used.
        /// </summary>
        private static string customDirectory = AppDomain.CurrentDomain.BaseDirectory;

        public static string CustomDirectory
        {
            get => customDirectory;
            set
            {
                // A missing directory only prints a console note; the value is still stored and
                // pushed onward.
                if (!Directory.Exists(value))
                    Console.WriteLine($"NOTE: IronOcr Custom Directory ({value}) does not exist on this PC.");
                customDirectory = value;
                // Each set replaces the three other static holders with fresh single-element lists
                // or values, so earlier directories are not kept.
                iodfpk.ajbvrs = new List<string> { customDirectory };
                iodfpe.gumrqp = customDirectory;
                iodfpm.xvqrnh = new List<string> { customDirectory };
            }
        }
    }
}
namespace IronOcr.Extensions
{
    internal sealed class EntryState
    {
        private EntryDescriptor descriptor;
        private bool isSelected;
        private bool isLoaded;
        private int count;

        public EntryDescriptor Descriptor
        {
            get => descriptor;
            private set => descriptor = value;
        }

        public bool IsSelected
        {
            get => isSelected;
            private set => isSelected = value;
        }

        public bool IsLoaded
        {
            get => isLoaded;
            private set => isLoaded = value;
        }

        public int Count
        {
            get => count;
            private set => count = value;
        }

        /// <summary>
        /// Assigns through private setters, so the state cannot change after construction.
        /// </summary>
        public EntryState(EntryDescriptor descriptorValue, bool isSelectedValue, bool isLoadedValue, int countValue)
        {
            Descriptor = descriptorValue;
            IsSelected = isSelectedValue;
            IsLoaded = isLoadedValue;
            Count = countValue;
        }
    }
}
namespace IronOcr.Extensions
{
    internal sealed class EntryDescriptor
    {
        private string name;
        private int number;
        private bool isPrimary;
        private bool isSecondary;
        private bool isTertiary;
        private bool isQuaternary;
        private bool isOptional;

        /// <summary>
        /// isOptionalValue defaults to false. The order of the assignments does not matter because
        /// each one writes its own field.
        /// </summary>
        internal EntryDescriptor(string nameValue, int numberValue, bool isPrimaryValue, bool isSecondaryValue, bool isTertiaryValue, bool isQuaternaryValue, bool isOptionalValue = false)
        {
            IsQuaternary = isQuaternaryValue;
            IsSecondary = isSecondaryValue;
            IsOptional = isOptionalValue;
            IsTertiary = isTertiaryValue;
            Number = numberValue;
            IsPrimary = isPrimaryValue;
            Name = nameValue;
        }

        public string Name
        {
            get => name;
            private set => name = value;
        }

        public int Number
        {
            get => number;
            private set => number = value;
        }

        public bool IsPrimary
        {
            get => isPrimary;
            private set => isPrimary = value;
        }

        public bool IsSecondary
        {
            get => isSecondary;
            private set => isSecondary = value;
        }

        public bool IsTertiary
        {
            get => isTertiary;
            private set => isTertiary = value;
        }

        public bool IsQuaternary
        {
            get => isQuaternary;
            private set => isQuaternary = value;
        }

        public bool IsOptional
        {
            get => isOptional;
            private set => isOptional = value;
        }
    }
}
