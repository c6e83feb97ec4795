/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException14 : EnvironmentException
    {
        public EnvironmentException14(string message)
            : base(message) { }
    }
}
