/*
 * Two-value option; Default is 0, so an unset field already holds Default.
 */
namespace IronOcr.Extensions
{
    internal enum ConstructorHandling
    {
        Default = 0,
        AllowNonPublicDefaultConstructor = 1,
    }
}
