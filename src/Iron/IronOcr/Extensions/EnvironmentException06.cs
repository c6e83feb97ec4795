/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException06 : EnvironmentException
    {
        public EnvironmentException06(string message)
            : base(message) { }
    }
}
