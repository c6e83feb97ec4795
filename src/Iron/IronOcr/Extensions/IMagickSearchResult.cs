/*
 * Search result that is IDisposable, so whoever obtains it should dispose it.
 */
using System;

namespace IronOcr.Extensions
{
    internal interface IMagickSearchResult<TQuantumType> : IDisposable
        where TQuantumType : struct
    {
        IMagickGeometry BestMatch { get; }
        iodhjo<TQuantumType> SimilarityImage { get; }
        double SimilarityMetric { get; }
    }
}
