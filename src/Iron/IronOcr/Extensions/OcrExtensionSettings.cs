/*
 * Holds three optional settings in a sealed class: a progress event handler, a text writer for
 * output and an encoding for that output, each kept in a private field behind a property that
 * stores and returns the value unchanged.
 */
namespace IronOcr.Extensions
{
    sealed class OcrExtensionSettings
    {
        /// <summary>
        /// Starts as null and nothing in this class raises it, so code that reads OnProgress must
        /// check for null before invoking it.
        /// </summary>
        private System.EventHandler<iodfna> onProgress;

        /// <summary>
        /// OnProgress event handler for IronOcr
        /// </summary>
        public System.EventHandler<iodfna> OnProgress
        {
            get
            {
                return onProgress;
            }
            set
            {
                // Assigning replaces any earlier handler rather than adding to it, because this is
                // a property, not an event.
                onProgress = value;
            }
        }

        /// <summary>
        /// Null until set; the setter stores whatever it gets, null included, with no check.
        /// </summary>
        private System.IO.TextWriter outputTextWriter;
        /// <summary>
        ///  <para>See _IronOCR Documentation <c>OutputTextWriter</c>_</para>
        /// </summary>
        public System.IO.TextWriter OutputTextWriter
        {
            get
            {
                return outputTextWriter;
            }
            set
            {
                outputTextWriter = value;
            }
        }

        /// <summary>
        /// Null until set; this class does not link it to the Encoding of OutputTextWriter, so the
        /// two can differ.
        /// </summary>
        private System.Text.Encoding outputTextEncoding;
        /// <summary>
        /// <para>See _IronOCR Documentation <c>OutputTextEncoding</c>_</para>
        /// </summary>
        public System.Text.Encoding OutputTextEncoding
        {
            get
            {
                return outputTextEncoding;
            }
            set
            {
                outputTextEncoding = value;
            }
        }
    }
}
