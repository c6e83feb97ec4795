/*
 * Sets a value under a string key on the given object.
 */
namespace IronOcr.Extensions
{
    internal delegate void ExtensionDataSetter(object o, string key, object value);
}
