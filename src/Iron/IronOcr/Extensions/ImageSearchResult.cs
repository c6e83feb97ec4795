/*
 * Carries the result of an image search: a similarity image, the best-matching geometry and a
 * similarity metric. The result owns the similarity image, so disposing the result disposes that
 * image.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class ImageSearchResult : IImageSearchResult<byte>, IDisposable
    {
        internal ImageSearchResult(IImageData<byte> similarityImage, ImageGeometry bestMatch, double similarityMetric)
        {
            SimilarityImage = similarityImage;
            BestMatch = bestMatch;
            SimilarityMetric = similarityMetric;
        }

        public ImageGeometry BestMatch { get; }

        public IImageData<byte> SimilarityImage { get; private set; }

        public double SimilarityMetric { get; }

        public void Dispose()
        {
            if (SimilarityImage != null)
            {
                SimilarityImage.Dispose();
            }

            // Clearing the reference makes any later Dispose call do nothing.
            SimilarityImage = null;
        }
    }
}
