/*
 * Computes a symmetric cubic interpolation weight for a sample at distance x from the target
 * point; the weight is zero once |x| reaches 2.
 */
namespace IronOcr.Extensions
{
    static class bpesvu
    {
        public static double vwngou(double x)	// CUBIC INTERPOLATION KERNEL
        {
            if (x < 0.0)
                x = -x;

            double res = 0.0;

            // The weight is 1 at x=0 and falls to 0 at x=1, so a sample exactly one step away adds
            // nothing.
            if (x <= 1.0)
                res = (1.5 * x - 2.5) * x * x + 1.0;
            else if (x < 2.0)
                res = ((-0.5 * x + 2.5) * x - 4.0) * x + 2.0;

            return res;
        }
    }
}
