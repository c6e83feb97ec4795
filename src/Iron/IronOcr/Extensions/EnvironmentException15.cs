/*
 * A sealed EnvironmentException subclass that only passes its message to the base.
 */
namespace IronOcr.Extensions
{
    internal sealed class EnvironmentException15 : EnvironmentException
    {
        public EnvironmentException15(string message)
            : base(message) { }
    }
}
