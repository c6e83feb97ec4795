using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Contains P/Invoke functions.
    /// </summary>
    internal static partial class NativeMethods
    {
        /// <summary>Gets the absolute base path for the unmanaged library.</summary>
        public static string BasePath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
    }
}
