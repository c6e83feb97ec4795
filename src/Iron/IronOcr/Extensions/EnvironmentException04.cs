/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException04 : EnvironmentException
    {
        public EnvironmentException04(string message)
            : base(message) { }
    }
}
