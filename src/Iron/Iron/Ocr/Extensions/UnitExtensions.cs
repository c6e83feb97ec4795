/*
 * Scales doubles by factors fetched at runtime from oxyjch.gvdrln, either for points-to-pixels at
 * a dpi or as a paired scale up and down.
 */
using IronEngine.Internal.Runtime;

namespace Iron.Ocr.Extensions
{
    internal static class UnitExtensions
    {
        private const double INCH_UNIT_PER_POINT_UNIT = 0.0138888888746798;
        private const double POINT_UNIT_PER_MM_UNIT = 2.8346456693;

        internal static double PointsToPixels( this double points, int dpi )
        {
            return points * oxyjch.gvdrln( 33 ) * dpi;
        }

        internal static double ScaleUp( this double value )
        {
            return value * oxyjch.gvdrln( 34 );
        }

        /// <summary>
        /// Divides by the factor ScaleUp multiplies by, so ScaleDown(ScaleUp(x)) returns x up to
        /// rounding.
        /// </summary>
        internal static double ScaleDown( this double value )
        {
            return value / oxyjch.gvdrln( 34 );
        }
    }
}
