/*
 * Holds three settable output options, an event handler, a text writer and an encoding, each null
 * until assigned and stored without checks.
 */
using System;
using System.IO;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    sealed class OutputSettings
    {
        private EventHandler<tlpzko> outputHandler;

        private TextWriter writer;

        private Encoding encoding;

        /// <summary>
        /// Assignment replaces any earlier handler rather than combining with it.
        /// </summary>
        public EventHandler<tlpzko> OutputHandler
        {
            get
            {
                return outputHandler;
            }
            set
            {
                outputHandler = value;
            }
        }

        public TextWriter Writer
        {
            get
            {
                return writer;
            }
            set
            {
                writer = value;
            }
        }

        /// <summary>
        /// Nothing here ties this value to the Writer's own encoding.
        /// </summary>
        public Encoding Encoding
        {
            get
            {
                return encoding;
            }
            set
            {
                encoding = value;
            }
        }
    }
}
