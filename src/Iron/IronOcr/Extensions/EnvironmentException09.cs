/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException09 : EnvironmentException
    {
        public EnvironmentException09(string message)
            : base(message) { }
    }
}
