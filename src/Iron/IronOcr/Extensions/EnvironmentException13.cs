/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException13 : EnvironmentException
    {
        public EnvironmentException13(string message)
            : base(message) { }
    }
}
