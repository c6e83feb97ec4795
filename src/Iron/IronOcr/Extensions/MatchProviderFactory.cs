namespace IronOcr.Extensions
{
    /// <summary>
    /// A factory that supplies <see cref="MatchProvider"/> instances.
    /// </summary>
    internal sealed class MatchProviderFactory : ProviderFactoryBase<MatchOptions>, IProviderFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="MatchProvider"/>.
        /// </summary>
        /// <returns>A new instance of <see cref="MatchProvider"/>.</returns>
        public IProvider CreateProvider()
        {
            // Nothing is cached here, so separate calls never hand back the same provider object.
            return new MatchProvider();
        }
    }
}
