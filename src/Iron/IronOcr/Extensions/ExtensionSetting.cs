/*
 * Holds an event handler, a text writer and an encoding as plain mutable settings; each starts
 * null and every setter stores its value unchecked.
 */
using System;
using System.IO;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed class ExtensionSetting
    {
        private EventHandler<ExtensionEventArgs> handler;
        private TextWriter writer;
        private Encoding encoding;
        public EventHandler<ExtensionEventArgs> Handler
        {
            get { return handler; }
            set { handler = value; }
        }
        public TextWriter Writer
        {
            get { return writer; }
            set { writer = value; }
        }
        /// <summary>
        /// Setting Encoding does not change Writer, so any caller that needs both must pair them
        /// itself.
        /// </summary>
        public Encoding Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }
    }
}
