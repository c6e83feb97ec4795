/*
 * Passes a source item's Value to one of two factories, producing either a primary or a secondary
 * result.
 */
namespace IronOcr.Extensions
{
    internal sealed class ExtensionBridge : ExtensionBridgeBase
    {
        public PrimaryResult CreatePrimary(SourceItem source)
        { return PrimaryFactory.Create(source.Value); }
        public SecondaryResult CreateSecondary(SourceItem source)
        { return SecondaryFactory.Create(source.Value); }
        public ExtensionBridge() { }
    }
}
