/*
 * Reports whether the running assembly's full display name contains a string returned by
 * iodiio.agynar; a match anywhere in the name counts.
 */
using System;
 using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal sealed class AssemblyNameCheck
    {
        internal static bool ContainsMarker()
        {
            return Assembly.GetExecutingAssembly().GetName().FullName.ToString().Contains(iodiio.agynar("", 61684));
        }
    }
}
