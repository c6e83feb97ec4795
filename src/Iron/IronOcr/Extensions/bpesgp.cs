using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Wraps a bpesgo stream over a memory-mapped file and a named Mutex which guards writes of a structure to that file.
    /// </summary>
    /// <typeparam name="T"> is a structure that can be marshalled to unmanaged memory. </typeparam>
    internal sealed class bpesgp<T> : System.IDisposable where T : struct
    {
        /// <summary>
        /// The byte length of type 'T'.
        /// </summary>
        private readonly int structureSize;
        /// <summary>
        /// The name of the memory-mapped file, also used to name the mutex.
        /// </summary>
        private readonly string fileName;
        /// <summary>
        /// The named mutex which guards writes to the file.
        /// </summary>
        private System.Threading.Mutex mutex;
        /// <summary>
        /// The stream over the memory-mapped file.
        /// </summary>
        private bpesgo stream;

        /// <summary>
        /// Constructs the object associated with a named file.
        /// </summary>
        /// <param name="name">
        /// The name of the memory-mapped file.
        /// </param>
        public bpesgp( string name)
        {
            if( name is null)
                throw new System.ArgumentNullException( bpespg.pyapmn( bpeuss.vskuhw( "", 62432), bpeusp.vskuhm( 1319)));
            this.fileName = name;
            this.structureSize = Marshal.SizeOf( typeof( T));
        } // bpesgp()


        /// <inheritdoc />
        /// <summary>
        /// Releases the stream and the mutex, in that order.
        /// </summary>
        public void Dispose()
        {
            this.poiurf();
            System.GC.SuppressFinalize( this);
        } // Dispose()


        /// <summary>
        /// This method opens the memory-mapped file and the named mutex.
        /// </summary>
        /// <returns>
        /// A value of false is returned if an exception occurred whilst opening them.
        /// </returns>
        public bool poiure()
        {
            try
            {
                bpesgn file = bpesgn.nxuihj( this.fileName, this.structureSize);

                this.stream = new bpesgo( file);
                this.mutex = new System.Threading.Mutex( false, this.fileName + bpespg.pyapmn( bpeuss.vskuhw( "", 59523), bpeusp.vskuhm( 1320)));
            }
            catch
            {
                return false;
            }
            return true;
        } // poiure()


        /// <summary>
        /// This method disposes the stream and closes the mutex, if they exist.
        /// </summary>
        public void poiurf()
        {
            this.stream?.Dispose();

            this.mutex?.Close();
        } // poiurf()


        /// <summary>
        /// Reads the structure from the file, or writes it to the file while holding the mutex.
        /// </summary>
        public T fuyaxo
        {
            get
            {
                this.stream.foninp( 0L, out T result);
                return result;
            }
            set
            {
                this.mutex.WaitOne();
                try
                {
                    var item = value;
                    this.stream.foninq( 0L, ref item);
                }
                finally
                {
                    this.mutex.ReleaseMutex();
                }
            }
        } // fuyaxo
    } // class bpesgp
} // namespace IronOcr.Extensions
