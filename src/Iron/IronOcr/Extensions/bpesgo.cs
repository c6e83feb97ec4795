using System;
using System.IO;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    /// <inheritdoc />
    /// <summary>
    /// A stream over a memory-mapped file which reads and writes bytes and structures at the current position.
    /// </summary>
    internal sealed class bpesgo : System.IO.Stream
    {
        /// <summary>
        /// This object represents the memory-mapped file.
        /// </summary>
        private bpesgn mappedFile;
        /// <summary>
        /// Location at which bytes are read or written.
        /// </summary>
        private long position;
        /// <summary>
        /// Position of the mapped file when the stream was opened; seeks from the beginning are relative to it.
        /// </summary>
        private long basePosition;
        /// <summary>
        /// When true, indicates that the stream is open.
        /// </summary>
        private bool isOpen;
        /// <summary>
        /// Is true if the access flags of the mapped file permit reading.
        /// </summary>
        private bool canRead;
        /// <summary>
        /// Is true if the access flags of the mapped file permit writing.
        /// </summary>
        private bool canWrite;

        /// <summary>
        /// Returns or sets the position within the stream where bytes will be read or written by subsequent calls to Read() and Write().
        /// Throws an ArgumentOutOfRangeException for negative values.
        /// </summary>
        public override long Position
        {
            get
            {
                return this.position;
            }

            set
            {
                this.ThrowIfClosed();
                if( value < 0L)
                    throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( nameof( value), 58152), bpeusp.vskuhm( 198)));
                this.mappedFile.paodrb = value;
                this.position = this.mappedFile.paodrb;
            }
        } // Position property

        /// <summary>
        /// Gets the length of the file.
        /// </summary>
        public override long Length
        {
            get
            {
                this.ThrowIfClosed();
                return this.mappedFile.paodrc;
            } // get
        } // Length property

        /// <summary>
        /// When true, indicates that this stream is open and the mapped file permits reading.
        /// </summary>
        public override bool CanRead
        {
            get
            {
                return this.isOpen &&
                       this.canRead;
            }
        } // CanRead property

        /// <summary>
        /// When true, indicates that this stream is open and the mapped file permits writing.
        /// </summary>
        public override bool CanWrite
        {
            get
            {
                return this.isOpen &&
                       this.canWrite;
            }
        } // CanWrite property

        /// <summary>
        /// This property is true while the stream is open.
        /// </summary>
        public override bool CanSeek
        {
            get
            {
                return this.isOpen;
            }
        } // CanSeek property

        /// <summary>
        /// A constructor for opening a stream over a memory-mapped file.
        /// </summary>
        /// <param name="file">
        /// The memory-mapped file. It is disposed when this stream is disposed.
        /// </param>
        public bpesgo( bpesgn file)
        {
            if( file is null)
                throw new System.ArgumentNullException( bpespg.pyapmn( bpeuss.vskuhw( "", 61333), bpeusp.vskuhm( 583)));
            this.Initialize( file);
        } // bpesgo()


        /// <summary>
        /// Stores the mapped file, reads its access flags and takes its current position as the starting position.
        /// </summary>
        /// <param name="file">
        /// The value of this parameter is copied to the 'mappedFile' private data member.
        /// </param>
        private void Initialize( bpesgn file)
        {
            this.mappedFile = file;
            this.canRead = ( file.paodqz & bpeusp.vskuhm( 5)) != 0;
            this.canWrite = ( file.paodqz & bpeusp.vskuhm( 3)) != 0;
            this.isOpen = true;

            this.position = this.mappedFile.paodrb;
            this.basePosition = this.position;
        } // Initialize()


        /// <summary>
        /// Flushes the memory-mapped file.
        /// </summary>
        public override void Flush()
        {
            this.ThrowIfClosed();
            this.mappedFile.nxuihp();
        } // Flush()


        /// <summary>
        /// Read bytes from the file.
        /// </summary>
        /// <param name="buffer">
        /// The array into which bytes will be copied by this routine.
        /// </param>
        /// <param name="offset">
        /// The zero-based index in 'buffer' at which the first byte is to be copied.
        /// </param>
        /// <param name="count">
        /// The number of bytes to be copied from the file into 'buffer'.
        /// </param>
        /// <returns>
        /// The number of bytes that were actually transferred from the file to the buffer.
        /// </returns>
        public override int Read( byte[] buffer, int offset, int count)
        {
            this.ThrowIfClosed();

            if( buffer is null)
                throw new System.ArgumentNullException( bpespg.pyapmn( bpeuss.vskuhw( "", 60056), bpeusp.vskuhm( 1307)));
            if( offset < 0L)
                throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( "", 60674), bpeusp.vskuhm( 1240)));
            if( count < 0L ||
                buffer.Length - offset < count)
                throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( "", 57694), bpeusp.vskuhm( 1308)));

            int bytesRead = this.mappedFile.nxuihn( this.position, buffer, offset, count);
            this.Position += bytesRead;
            return bytesRead;
        } // Read()


        /// <summary>
        /// Writes bytes from the supplied 'buffer' to the stream.
        /// </summary>
        /// <param name="buffer">
        /// Transfers the array of bytes to the stream representing the file.
        /// </param>
        /// <param name="offset">
        /// This indicates the position relative to the first element of 'buffer' that should be transferred; if it is zero, then bytes
        ///are transferred from buffer[0] to buffer[count-1] into the stream file; if it is nine, then bytes are transferred from
        /// buffer[9] to buffer[9 + count - 1] into the stream file.
        /// </param>
        /// <param name="count">
        /// The number of bytes to be transferred from the buffer to the stream file.
        /// </param>
        public override void Write( byte[] buffer, int offset, int count)
        {
            this.ThrowIfClosed();

            if( !this.canWrite)
                throw new System.ArgumentException( bpespg.pyapmn( bpeuss.vskuhw( "", 62895), bpeusp.vskuhm( 1309)));

            if( buffer is null)
                throw new System.ArgumentNullException( bpespg.pyapmn( bpeuss.vskuhw( "", 61896), bpeusp.vskuhm( 1310)));
            if( offset < 0L)
                throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( "", 59642), bpeusp.vskuhm( 1311)));
            if( count < 0L ||
                buffer.Length - offset < count)
                throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( "", 62023), bpeusp.vskuhm( 1312)));

            this.mappedFile.nxuihl( this.position, buffer, offset, count);
            this.Position += count;
        } // Write()


        /// <summary>
        /// Read a struct from the underlying stream at the current position.
        /// </summary>
        /// <typeparam name="T"> a structure that can be marshalled to unmanaged memory. </typeparam>
        /// <param name="offset"> must not be negative, and the file must hold the structure's size beyond it. </param>
        /// <param name="value">  This struct is filled with bytes from the file. </param>
        /// <returns>
        /// the number of bytes that were copied from the file into 'value'.
        /// </returns>
        public int foninp<T>( long offset, out T value) where T : struct
        {
            this.ThrowIfClosed();
            if( offset < 0L)
                throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( "", 58646), bpeusp.vskuhm( 1313)));
            if( this.mappedFile.paodrc - offset < Marshal.SizeOf( typeof( T)))
                throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( "", 61783), bpeusp.vskuhm( 408)));
            var buffer = Marshal.AllocHGlobal( Marshal.SizeOf( typeof( T)));
            try
            {
                this.mappedFile.nxuiho( this.position, buffer, Marshal.SizeOf( typeof( T)));
                value = (T) Marshal.PtrToStructure( buffer, typeof( T));
            }
            finally
            {
                Marshal.FreeHGlobal( buffer);
            }
            return Marshal.SizeOf( typeof( T));
        } // foninp<T>()


        /// <summary>
        /// Writes a struct to the underlying stream at the current position.
        /// </summary>
        /// <typeparam name="T">
        /// A structure that can be marshalled to unmanaged memory.
        /// </typeparam>
        /// <param name="offset"> Must not be negative, and the file must hold the structure's size beyond it. </param>
        /// <param name="value"> Bytes that represent the struct will be copied to the memory-mapped file. </param>
        public void foninq<T>( long offset, ref T value) where T : struct
        {
            this.ThrowIfClosed();
            if( !this.canWrite)
                throw new System.ArgumentException( bpespg.pyapmn( bpeuss.vskuhw( "", 62554), bpeusp.vskuhm( 1314)));

            if( offset < 0L)
                throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( "", 57838), bpeusp.vskuhm( 1315)));
            if( this.mappedFile.paodrc - offset < Marshal.SizeOf( typeof( T)))
                throw new System.ArgumentOutOfRangeException( bpespg.pyapmn( bpeuss.vskuhw( "", 60960), bpeusp.vskuhm( 1316)));
            var buffer = Marshal.AllocHGlobal( Marshal.SizeOf( typeof( T)));
            try
            {
                Marshal.StructureToPtr( value, buffer, true);
                this.mappedFile.nxuihm( this.position, buffer, Marshal.SizeOf( typeof( T)));
            }
            finally
            {
                Marshal.FreeHGlobal( buffer);
            }
        } // foninq<T>()


        /// <summary>
        /// This method permits the stream file position to be reset.
        /// </summary>
        /// <param name="offset"> The number of bytes to be added to the beginning, current position or end of the file; the value may be negative. </param>
        /// <param name="origin"> This indicates whether to add the offset to the file's beginning, current position or ending. </param>
        /// <returns>
        /// the new position that was assigned to `this.position`.
        /// </returns>
        public override long Seek( long offset, System.IO.SeekOrigin origin)
        {
            this.ThrowIfClosed();

            long value;
            switch( origin)
            {
            case SeekOrigin.Begin:
                if( offset < 0L)
                    ThrowSeekBeforeBegin();
                value = this.basePosition + offset;
                break;
            case SeekOrigin.Current:
                if( offset + this.position < this.basePosition)
                    ThrowSeekBeforeBegin();
                value = this.position + offset;
                break;
            case SeekOrigin.End:
                if( this.mappedFile.paodrc + offset < this.basePosition)
                    ThrowSeekBeforeBegin();
                value = this.mappedFile.paodrc + offset;
                break;
            default:
                throw new System.ArgumentException( bpespg.pyapmn( bpeuss.vskuhw( "", 62326), bpeusp.vskuhm( 1317)));
            }
            this.mappedFile.paodrb = value;
            this.position = value;
            return value;
        }  // Seek()


        /// <summary>
        /// This method changes the length of the underlying file and maps the file again.
        /// </summary>
        /// <param name="value">
        /// The new length of the file in bytes.
        /// </param>
        public override void SetLength( long value)
        {
            this.ThrowIfClosed();
            bool keepOpen = this.mappedFile.paodra;
            System.IO.FileStream fileStream = this.mappedFile.paodqy;
            this.mappedFile.paodra = false;
            this.mappedFile.Dispose();
            fileStream.SetLength( value);
            this.mappedFile = new bpesgn( fileStream, keepOpen);
        } // SetLength()


        /// <summary>
        /// Closes the stream and, when disposing, disposes the memory-mapped file.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            try
            {
                this.isOpen = false;
                if( disposing &&
                    !(this.mappedFile is null))
                {
                    this.mappedFile.Dispose();
                    this.mappedFile = null;
                }
            }
            finally
            {
                base.Dispose( disposing);
            }
        } // Dispose()


        /// <summary>
        /// Verifies that the stream has not been closed.
        /// </summary>
        private void ThrowIfClosed()
        {
            if( !this.isOpen)
                throw new System.ObjectDisposedException( bpespg.pyapmn( bpeuss.vskuhw( "", 62372), bpeusp.vskuhm( 1318)));
        } // ThrowIfClosed()


        /// <summary>
        /// This method is invoked when a seek would move the position before the starting position of the stream.
        /// </summary>
        private static void ThrowSeekBeforeBegin()
        {
            throw new System.IO.IOException( bpespg.pyapmn( bpeuss.vskuhw( "", 60055), bpeusp.vskuhm( 1019)));
        } // ThrowSeekBeforeBegin()

    } // class bpesgo
} // namespace IronOcr.Extensions
