namespace IronOcr.Extensions
{
    using System.Linq;

    internal static class Interpolation
    {
        /// <summary>
        /// Weight of the bicubic convolution kernel at the given distance.
        /// </summary>
        /// <param name="val">The distance from the sample point.</param>
        /// <returns>The kernel weight, zero outside the support of 2.</returns>
        public static double BiCubicKernel(double val)
        {
            if (val < 0)
            {
                val = -val;
            }

            double final = 0;

            if (val <= 1)
            {
                final = (1.5 * val - 2.5) * val * val + 1;
            }
            else if (val < 2)
            {
                final = ((-0.5 * val + 2.5) * val - 4) * val + 2;
            }

            return final;
        }
    }
}
