/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException02 : EnvironmentException
    {
        public EnvironmentException02(string message)
            : base(message) { }
    }
}
