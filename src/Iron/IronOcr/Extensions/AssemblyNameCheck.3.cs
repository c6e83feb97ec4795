/*
 * Tests whether the full name of the assembly holding this code, which includes its version and
 * public key token, contains a string from safrrf.hkaley.
 */
namespace IronOcr.Extensions {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    internal sealed class AssemblyNameCheck
    {
        internal static bool ContainsMarker() => 
            Assembly.GetExecutingAssembly().GetName().FullName.ToString().Contains(safrrf.hkaley("", 0xec46));
    }
}
