/*
 * Provides a factory whose CreateInstance returns a new ExtensionInstance on each call.
 */
namespace IronOcr.Extensions
{
    internal sealed class ExtensionFactory : ExtensionBase<ExtensionSettings>, IExtensionFactory
    {
        public IExtensionInstance CreateInstance()
        {
            return new ExtensionInstance();
        }
    }
}
