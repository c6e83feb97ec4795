/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException11 : EnvironmentException
    {
        public EnvironmentException11(string message)
            : base(message) { }
    }
}
