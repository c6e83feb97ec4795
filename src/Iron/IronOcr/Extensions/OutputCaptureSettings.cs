/*
 * Bundles three mutable settings with no validation or coupling between them: an event callback
 * taking safppt arguments, a TextWriter and an Encoding.
 */
using System;
using System.IO;
using System.Text;
namespace IronOcr.Extensions
{
    internal sealed class OutputCaptureSettings
    {
        private EventHandler<safppt> outputReceived;
        /// <summary>
        /// The setter replaces any previously assigned handler rather than combining with it, so
        /// assigning a new delegate drops earlier ones.
        /// </summary>
        public EventHandler<safppt> OutputReceived
        {
            get
            {
                return this.outputReceived;
            }
            set
            {
                this.outputReceived = value;
            }
        }
        private TextWriter writer;
        public TextWriter Writer
        {
            get
            {
                return this.writer;
            }
            set
            {
                this.writer = value;
            }
        }
        private Encoding encoding;
        public Encoding Encoding
        {
            get
            {
                return this.encoding;
            }
            set
            {
                this.encoding = value;
            }
        }
        /// <summary>
        /// Leaves all three settings null until they are assigned.
        /// </summary>
        public OutputCaptureSettings()
        {
        }
    }
}
