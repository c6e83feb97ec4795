/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException08 : EnvironmentException
    {
        public EnvironmentException08(string message)
            : base(message) { }
    }
}
