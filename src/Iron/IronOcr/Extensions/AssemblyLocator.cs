/*
 * Exposes a static handle on the assembly that holds this class, plus a mutable string field
 * starting empty.
 */
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Web;
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    internal class AssemblyLocator
    {
        public string Value = "";
        /// <summary>
        /// Resolved through typeof on each access.
        /// </summary>
        public static System.Reflection.Assembly OwnAssembly { get { return typeof(AssemblyLocator).Assembly; } }
    }
}
