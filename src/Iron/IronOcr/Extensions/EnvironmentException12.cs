/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException12 : EnvironmentException
    {
        public EnvironmentException12(string message)
            : base(message) { }
    }
}
