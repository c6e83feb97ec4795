/*
 * Reports whether the full name of the running assembly contains the string returned by
 * tlqbmy.cxgscu.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class AssemblyIdentity
    {
        internal static bool IsExpectedAssembly()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName.ToString().Contains(tlqbmy.cxgscu("", 60491));
        }
    }
}
