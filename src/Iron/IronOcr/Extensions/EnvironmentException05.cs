/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException05 : EnvironmentException
    {
        public EnvironmentException05(string message)
            : base(message) { }
    }
}
