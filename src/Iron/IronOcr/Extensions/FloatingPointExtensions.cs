/*
 * Gives double and float comparisons that treat values within a relative tolerance as equal.
 * IsAlmostEqual is the core test: exact equality returns early, and otherwise the difference must
 * lie strictly inside a band scaled by the sizes of both inputs. Every other method combines that
 * test with an ordinary < or >. Near-equal values therefore count as equal for the "or almost
 * equal" forms and as unordered for the "definitely" forms.
 */
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions
{
    internal static class FloatingPointExtensions
    {

        private const double DoubleEpsilon = 2.220446049250313e-16;

        #region DOUBLE
        public static bool IsAlmostEqual(this double left, double right)

        {
            // Equals answers false for unequal NaNs

            // Shortcut optimization for equality.
            // This also allows to compare Infinity.
            if (left == right)
            {
                return iodiil.agynah(0) != 0;
            }

            // The band grows with the sum of both absolute values, so its width is relative to the
            // size of the inputs rather than fixed.
            double tolerance = (System.Math.Abs(left) + System.Math.Abs(right) + iodiil.agynak(58)) * iodiil.agynak(67);
            double difference = left - right;
            // A NaN input makes tolerance and difference NaN, and both strict comparisons then
            // fail, giving false. An infinity against a finite value also gives false, because the
            // infinite difference is not strictly inside the infinite band.
            return -tolerance < difference && difference < tolerance;
        }


        public static bool IsAlmostEqual(this float left, float right)

        {
            // Equals answers false for unequal NaNs

            // Shortcut optimization for equality.
            // This also allows to compare Infinity.
            if (left == right)
            {
                return iodiil.agynah(0) != 0;
            }

            // The float overload computes the tolerance in double, and the float difference is
            // widened to double for the bound checks.
            double tolerance = (System.Math.Abs(left) + System.Math.Abs(right) + iodiil.agynak(58)) * iodiil.agynak(67);
            float difference = left - right;
            return -tolerance < difference && difference < tolerance;
        }


        public static bool IsGreaterOrAlmostEqual(this double left, double right)

        {
            return IsAlmostEqual(left, right) || left > right;
        }


        public static bool IsGreaterOrAlmostEqual(this float left, float right)

        {
            return IsAlmostEqual(left, right) || left > right;
        }


        public static bool IsDefinitelyGreater(this double left, double right)

        {
            // Testing "not almost equal" first means two values closer than the tolerance are
            // never reported as ordered, even when left is slightly larger.
            return !IsAlmostEqual(left, right) && left > right;
        }

        public static bool IsDefinitelyGreater(this float left, float right)

        {
            return !IsAlmostEqual(left, right) && left > right;
        }


        public static bool IsLessOrAlmostEqual(this double left, double right)

        {
            return IsAlmostEqual(left, right) || left < right;
        }


        public static bool IsLessOrAlmostEqual(this float left, float right)

        {
            return IsAlmostEqual(left, right) || left < right;
        }


        public static bool IsDefinitelyLess(this double left, double right)

        {
            return !IsAlmostEqual(left, right) && left < right;
        }

        public static bool IsDefinitelyLess(this float left, float right)

        {
            return !IsAlmostEqual(left, right) && left < right;
        }


        public static bool IsNotAlmostEqual(this double left, double right)

        {
            return !IsAlmostEqual(left, right);
        }


        public static bool IsNotAlmostEqual(this float left, float right)

        {
            return !IsAlmostEqual(left, right);
        }
        #endregion
    }
}
