/*
 * Implements the ioddws input and output hooks so each hands back its stream unchanged.
 */
using System.Runtime.Serialization.Json;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;

namespace IronOcr.Extensions
{
    internal sealed class PassThroughStreamFilter : ioddws
    { 
        /// <summary>
        /// The same instance comes back, including null.
        /// </summary>
        public Stream ProcessInput (Stream stream) { return stream; } 
        public Stream ProcessOutput (Stream stream) { return stream; }
    }
}
