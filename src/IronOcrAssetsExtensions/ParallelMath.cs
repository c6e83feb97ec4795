/*
 * Computes a piecewise cubic weight for one input value: it picks one of two cubic polynomials by
 * range, and any input outside both ranges returns the constant it started with.
 */
namespace IronOcr.Assets.Extensions {
    internal static class ParallelMath
    {
        public static   double  BiCubicKernel(double x )
        {
            double result = tlqbmv.rea(3);

            if ( x < tlqbmv.rea(3) )
                x = -x;

            // Each branch evaluates its cubic in nested (Horner) form, so the ranges are tested in
            // order and the first match wins.
            if ( x <= tlqbmv.rea(5) )
            {
                result = (tlqbmv.rea(24) * x - tlqbmv.rea(25)) * x * x + tlqbmv.rea(5);
            }
            else if ( x < tlqbmv.rea(1) )
            {
                result = ((tlqbmv.rea(26) * x + tlqbmv.rea(25)) * x - tlqbmv.rea(27)) * x + tlqbmv.rea(1) ;
            }
            return result;

        }
        
        
        
    }
}
