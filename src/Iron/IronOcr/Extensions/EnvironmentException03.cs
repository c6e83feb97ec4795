/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException03 : EnvironmentException
    {
        public EnvironmentException03(string message)
            : base(message) { }
    }
}
