/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException07 : EnvironmentException
    {
        public EnvironmentException07(string message)
            : base(message) { }
    }
}
