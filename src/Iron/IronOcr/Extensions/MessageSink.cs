/*
 * Routes category-tagged messages through one shared MessageSink object: the static Post forwards
 * each call to the shared instance's Write.
 */
using System.Collections.Concurrent;
using System.Management;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Xml.Linq;
using System.Web;

namespace IronOcr.Extensions
{
    sealed class MessageSink
    {
        internal static MessageSink instance;
        /// <summary>
        /// Creates the object on first read and returns that same object afterwards; the field is
        /// internal, so other code in the assembly can also set it.
        /// </summary>
        internal static MessageSink Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MessageSink();
                }
                return instance;
            }
        }

        void Write(string category, string message)
        { }
        
        /// <summary>
        /// Callers need no reference to the sink; the first Post creates it through Instance.
        /// </summary>
        public static void Post(string category, string message)
        {
            Instance.Write(category, message);
        }
    }
}
