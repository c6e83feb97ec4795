/*
 * Exposes the executing assembly's version as text. It is computed on first read and cached in a
 * static field, and a null result is replaced with an empty string so later reads reuse it.
 */
using System;

namespace IronOcr.Extensions
{
	internal sealed class VersionInfo
    {
        private static string cachedVersion;
        public static string AssemblyVersion
        {
            get
            {
                if (cachedVersion == null)
                {
                    cachedVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    if (cachedVersion == null)
                    {
                        cachedVersion = string.Empty;
                    }
                }
                return cachedVersion;
            }
        }
    }
}
