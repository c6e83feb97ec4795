using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Provides random-access reading/writing of a memory-mapped file that is shared across processes.
    /// </summary>
    internal sealed class CrossProcessMemoryStream : Stream
    {
        private CrossProcessMemoryMap cpm;
        private long pos;
        private long origin;
        private bool open;
        private bool read;
        private bool write;

        /// <summary>Initializes the CrossProcessMemoryStream.</summary>
        /// <param name="map">The shared stream.</param>
        public CrossProcessMemoryStream(CrossProcessMemoryMap map)
        {
            if (map == null) throw new ArgumentNullException("map");
            init(map);
        }

        /// <summary>Initializes the CrossProcessMemoryStream.</summary>
        /// <param name="map">The shared map.</param>
        private void init(CrossProcessMemoryMap map)
        {
            cpm = map;
            pos = cpm.position;
            origin = pos;
            open = true;
            read = (map.access & (int)MemoryMappedFileAccess.Read) != 0;
            write = (map.access & (int)MemoryMappedFileAccess.Write) != 0;
        }

        public override long Position
        {
            get
            {
                return pos;
            }
            set
            {
                ValidateState();
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                cpm.position = value;
                pos = cpm.position;
            }
        }

        public override long Length
        {
            get { ValidateState(); return cpm.length; }
        }

        public override bool CanRead
        {
            get { return open && read; }
        }

        public override bool CanWrite
        {
            get { return open && write; }
        }

        public override bool CanSeek
        {
            get { return open; }
        }

        public override void Flush()
        {
            ValidateState();
            cpm.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            ValidateState();
            if (buffer == null) throw new ArgumentNullException("buffer");
            if (offset < 0) throw new ArgumentOutOfRangeException("offset");
            if (count < 0) throw new ArgumentOutOfRangeException("count");
            if ((buffer.Length - offset) < count) throw new ArgumentOutOfRangeException("count");

            // Advance past the bytes read through the Position setter, which keeps the map's
            // position in step.
            int bytesRead = cpm.Read(pos, buffer, offset, count);
            Position += bytesRead;
            return bytesRead;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            ValidateState();
            if (!write) throw new ArgumentException("write");
            if (buffer == null) throw new ArgumentNullException("buffer");
            if (offset < 0) throw new ArgumentOutOfRangeException("offset");
            if (count < 0) throw new ArgumentOutOfRangeException("count");
            if ((buffer.Length - offset) < count) throw new ArgumentOutOfRangeException("count");

            cpm.Write(pos, buffer, offset, count);
            Position += count;
        }

        /// <summary>Reads a structure at the stated position in to the stream.</summary>
        /// <typeparam name="T">The type of the struct.</typeparam>
        /// <param name="position">As byte-offset that the structure </param>
        /// <param name="structure">The structure to read.</param>
        /// <returns>The number of bytes read.</returns>
        public int Read<T>(long position, out T structure) where T : struct
        {
            ValidateState();
            if (position < 0) throw new ArgumentOutOfRangeException("position");

            int size = Marshal.SizeOf(typeof(T));

            if (cpm.length - position < size) throw new ArgumentOutOfRangeException("position");

            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                cpm.Read(position, ptr, size);
                structure = (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return size;
        }

        /// <summary>Writes a structure to a given position in the stream.</summary>
        /// <typeparam name="T">The type of the structure.</typeparam>
        /// <param name="position">The position in the stream.</param>
        /// <param name="structure">The structure.</param>
        public void Write<T>(long position, ref T structure) where T : struct
        {
            ValidateState();
            if (!write) throw new ArgumentException("write");
            if (position < 0) throw new ArgumentOutOfRangeException("position");
            int size = Marshal.SizeOf(typeof(T));

            if (cpm.length - position < size) throw new ArgumentOutOfRangeException("position");

            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, ptr, true);
                cpm.Write(position, ptr, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            ValidateState();

            long base_loc;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    {
                        if (offset < 0) EndOfStream();
                        base_loc = this.origin + offset;
                        break;
                    }
                case SeekOrigin.Current:
                    if (offset + pos < this.origin) EndOfStream();
                    base_loc = pos + offset;
                    break;
                case SeekOrigin.End:
                    if (cpm.length + offset < this.origin) EndOfStream();
                    base_loc = cpm.length + offset;
                    break;
                default:
                    throw new ArgumentException("origin !");
            }
            cpm.position = base_loc;
            pos = base_loc;
            return pos;
        }

        private static void EndOfStream()
        {
            throw new IOException("An attempt was made to move the position before the beginning of the stream."); 
        }

        public override void SetLength(long value)
        {
            ValidateState();
            bool ownsStream = cpm.ownsStream;
            FileStream file = cpm.fileStream;
            cpm.ownsStream = false;
            cpm.Dispose();
            file.SetLength(value);
            cpm = new CrossProcessMemoryMap(file, ownsStream);
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                open = false;

                if (disposing && cpm != null)
                {
                    cpm.Dispose();
                    cpm = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void ValidateState()
        {
            if (!open) throw new ObjectDisposedException("Cannot access closed stream.");
        }
    }

    /// <summary>Provides securely synchronized, cross-process, read/ write memory-mapped struct access.</summary>
    /// <typeparam name="T">An unmanaged struct.</typeparam>
    internal sealed class CrossProcessMemoryMap<T> : IDisposable where T : struct
    {
        private readonly int size;
        private readonly string name;
        private Mutex mtx;
        private CrossProcessMemoryStream stream;

        /// <summary>Initializes the enclosed struct across processes.</summary>
        /// <param name="name">A file-system valid name for this shared struct.</param>
        public CrossProcessMemoryMap(string name)
        {
            if (name == null) throw new ArgumentNullException("name");
            this.name = name;
            this.size = Marshal.SizeOf(typeof(T));
        }

        public void Dispose()
        {
            Close();
            GC.SuppressFinalize(this);
        }

        /// <summary>Attempts to open the named memory map if it already exists
        /// otherwise the map is created and opened.</summary>
        /// <returns>True, if opened.</returns>
        public bool Open()
        {
            CrossProcessMemoryMap map;
            try
            {
                map = CrossProcessMemoryMap.CreateOrOpen(name, size);

                mtx = new Mutex(false, name + "mutex");
                stream = new CrossProcessMemoryStream(map);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Close all opened resources.</summary>
        public void Close()
        {
            if (stream != null)
                stream.Dispose();
            if (mtx != null)
                mtx.Close();
        }

        /// <summary>Provides a path to stream write/ read.</summary>
        /// <remarks>Reading of the structure via the CrossProcessMemoryStream class does not use the mutex; it's the consumer's responsibility to ensure that changes are communicated to read accessors.</remarks>
        public T Value
        {
            get
            {
                T struc;
                stream.Read<T>(0, out struc);
                return struc;
            }
            set
            {
                mtx.WaitOne();
                try
                { stream.Write(0, ref value); }
                finally { mtx.ReleaseMutex(); }
            }
        }
    }
}
