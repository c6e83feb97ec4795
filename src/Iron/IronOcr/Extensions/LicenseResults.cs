/*
 * Holds shared result instances, each built once from a code returned by iodiil.agynah, so that
 * validation can return them by reference. ThrowIfFailed throws the exception a result creates
 * whenever its wkkgyb check reports failure.
 */
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal sealed class LicenseResults
    {
        public static iodcrj Success;
        public static iodcrj Failure1;
        public static iodcrj Failure2;
        public static iodcrj Failure3;
        public static iodcrj TypeNotLicensed;
        public static iodcrj Failure4;
        public static iodcrj Expired;
        public static iodcrj Unsupported;
        public static iodcrj Failure5;
        public static iodcrj Blocked;

        public static void ThrowIfFailed(iodcrj result)
        {
            // A successful result returns silently; a failing one throws whatever wkkgyc builds
            // when given a null argument.
            if (!result.wkkgyb())
            {
                throw result.wkkgyc(null);
            }
        }


        /// <summary>
        /// The runtime runs this before any field is first read, so callers never see these results
        /// unset.
        /// </summary>
        static LicenseResults()
        {
            Success = new iodcrj(iodiil.agynah(0));
            Failure1 = new iodcrj(iodiil.agynah(11));
            Failure2 = new iodcrj(iodiil.agynah(6));
            Failure3 = new iodcrj(iodiil.agynah(8));
            TypeNotLicensed = new iodcrj(iodiil.agynah(7));
            Failure4 = new iodcrj(iodiil.agynah(9));
            Expired = new iodcrj(iodiil.agynah(21));
            Unsupported = new iodcrj(iodiil.agynah(50));
            Failure5 = new iodcrj(iodiil.agynah(122));
            Blocked = new iodcrj(iodiil.agynah(108));
        }
    }
}
