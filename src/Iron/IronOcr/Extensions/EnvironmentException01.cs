/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException01 : EnvironmentException
    {
        public EnvironmentException01(string message)
            : base(message) { }
    }
}
