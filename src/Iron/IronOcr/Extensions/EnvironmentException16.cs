/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException16 : EnvironmentException
    {
        public EnvironmentException16(string message)
            : base(message) { }
    }
}
