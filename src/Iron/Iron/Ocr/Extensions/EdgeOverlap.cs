/*
 * Carries the outcome of EdgeOverlapDetector.Detect: a flag and a count of intruding intervals for
 * each of a span's two edges.
 */
namespace Iron.Ocr.Extensions
{
    internal struct EdgeOverlap
    {
        public bool EndOverlap;

        public bool StartOverlap;

        public int EndOverlapCount;

        public int StartOverlapCount;

        public bool HasOverlap
        {
            get
            {
                // True if either flag is set; the counts are not consulted.
                if (!EndOverlap)
                {
                    return StartOverlap;
                }

                return true;
            }
        }
    }
}
