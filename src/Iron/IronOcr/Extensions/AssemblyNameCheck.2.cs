/*
 * Returns whether the executing assembly's full name contains the string returned by
 * ugszat.ydkbow.
 */
using System;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal sealed class AssemblyNameCheck
    {
        internal static bool IsExpectedAssembly()
        {
            return Assembly.GetExecutingAssembly().GetName().FullName.ToString().Contains(ugszat.ydkbow(":", 62520));
        }
    }
}
