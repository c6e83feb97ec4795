using System;
using System.IO;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Holds the fragment event target, base writer and encoding for fragment writing.
    /// </summary>
    sealed class FragmentWriterSettings
    {
        // Fields
        private EventHandler<FragmentEventArgs> _fragmentWritten;
        /// <summary>
        /// All three fields start null and setters never check values, so users must handle a
        /// missing writer or encoding.
        /// </summary>
        private TextWriter _baseWriter;
        private Encoding _fragmentEncoding;

        // Properties
        /// <summary>
        /// Fragment Event Target
        /// </summary>
        public EventHandler<FragmentEventArgs> FragmentWritten
        {
            get { return _fragmentWritten; }
            // This is a plain delegate property, not an event, so assigning replaces every handler
            // already held, and null clears them.
            set { _fragmentWritten = value; }
        }
        /// <summary>
        /// The base Writer for a jagged writer
        /// </summary>
        public TextWriter BaseWriter
        {
            get { return _baseWriter; }
            set { _baseWriter = value; }
        }
        /// <summary>
        /// The encoding used for fragments
        /// </summary>
        public Encoding FragmentEncoding
        {
            get { return _fragmentEncoding; }
            set { _fragmentEncoding = value; }
        }
    }
}
