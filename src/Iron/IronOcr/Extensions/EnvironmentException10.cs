/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException10 : EnvironmentException
    {
        public EnvironmentException10(string message)
            : base(message) { }
    }
}
