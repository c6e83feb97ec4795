/*
 * Runs a seed and a key through five numeric steps and a final step, and exposes a validation
 * entry point that starts this kind of check through another generic type and turns any exception
 * into a licensing error. Each KeyCheckStep reduces the seed by a modulus and may flip its bits
 * with XOR. It then either returns early from a length test on a formatted string or passes the
 * updated seed and the unchanged key to the next step. The steps run in fixed order, 1 through 5,
 * then KeyCheckFinal, whose result comes from a static flag or from iodfyp<T>.bleqea. That flag is
 * static per closed generic type, so every call with the same T shares it.
 */
using System;

// ReSharper disable once CheckNamespace
namespace IronOcr.Extensions
{
    internal static class KeyCheckStep1<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key)
        {
            // Reducing first bounds the seed below the modulus before the decimal comparison, and
            // a zero modulus would throw DivideByZeroException.
            seed %= (ulong)(long)iodiil.agynah(3258);
            if ((decimal) seed < iodiil.agynah(165))
            {
                // The XOR applies only when this remainder falls under the threshold, and the
                // XORed seed is what the later steps receive.
                if (seed % (ulong)(long)iodiil.agynah(2313) < (ulong)(long)iodiil.agynah(8))
                    seed ^= (ulong)iodiil.agynah(3259);
                var remainder = seed % (ulong)(long)iodiil.agynah(3260);
                // The remainder is formatted, joined to a second string, and its character count
                // is tested, so a short result ends the chain here with the boolean from the
                // looked-up value.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(remainder.ToString(iodiio.agynar("83 90 95 94 90 97 91 97 89 95 96", 63228)) + iodiio.agynar("93 99 83 93 98 86 94 92", 57630))) < iodiil.agynah(6))
                    return iodiil.agynah(1) != 0;
            }

            // The transformed seed, not the caller's, is passed on, so each step's changes build
            // on the previous ones.
            return KeyCheckStep2<T>.Check(seed, key);
        }
    }

    internal static class KeyCheckStep2<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key)
        {
            // Same pattern as KeyCheckStep1 with its own moduli and thresholds, applied to a seed
            // that step 1 has already reduced and may have XORed.
            seed %= (ulong)(long)iodiil.agynah(3261);
            if ((decimal) seed < iodiil.agynah(200))
            {
                if (seed % (ulong)(long)iodiil.agynah(201) < (ulong)(long)iodiil.agynah(2810))
                    seed ^= (ulong)iodiil.agynah(3262);
                var remainder = seed % (ulong)(long)iodiil.agynah(3263);
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(remainder.ToString(iodiio.agynar("91 92 96 91 98", 61641)) + iodiio.agynar("83 85 86 96 96 90 97 95 93 99 83 97 94", 63328))) < iodiil.agynah(6))
                    return iodiil.agynah(1) != 0;
            }

            return KeyCheckStep3<T>.Check(seed, key);
        }
    }

    internal static class KeyCheckStep3<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key)
        {
            // Third step of the same pattern, with its own constants.
            seed %= (ulong)(long)iodiil.agynah(3264);
            if ((decimal) seed < iodiil.agynah(105))
            {
                if (seed % (ulong)(long)iodiil.agynah(3265) < (ulong)(long)iodiil.agynah(1747))
                    seed ^= (ulong)iodiil.agynah(3266);
                var remainder = seed % (ulong)(long)iodiil.agynah(3267);
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(remainder.ToString(iodiio.agynar("86 81 80 96 82", 59406)) + iodiio.agynar("85 93 93 88 92 97 90 92 91 92 85 92 90", 60297))) < iodiil.agynah(6))
                    return iodiil.agynah(1) != 0;
            }

            return KeyCheckStep4<T>.Check(seed, key);
        }
    }

    internal static class KeyCheckStep4<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key)
        {
            // Fourth step of the same pattern, with its own constants.
            seed %= (ulong)(long)iodiil.agynah(3268);
            if ((decimal) seed < iodiil.agynah(76))
            {
                if (seed % (ulong)(long)iodiil.agynah(2534) < (ulong)(long)iodiil.agynah(2823))
                    seed ^= (ulong)iodiil.agynah(3269);
                var remainder = seed % (ulong)(long)iodiil.agynah(3270);
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(remainder.ToString(iodiio.agynar("94 82 82 89 93", 63685)) + iodiio.agynar("87 88 83 98 94 83 93 95 88 96 86 84 93 97", 59082))) < iodiil.agynah(6))
                    return iodiil.agynah(1) != 0;
            }

            return KeyCheckStep5<T>.Check(seed, key);
        }
    }

    internal static class KeyCheckStep5<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key)
        {
            // Fifth step of the same pattern, after which only KeyCheckFinal remains.
            seed %= (ulong)(long)iodiil.agynah(886);
            if ((decimal) seed < iodiil.agynah(131))
            {
                if (seed % (ulong)(long)iodiil.agynah(3271) < (ulong)(long)iodiil.agynah(2637))
                    seed ^= (ulong)iodiil.agynah(3272);
                var remainder = seed % (ulong)(long)iodiil.agynah(3273);
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(remainder.ToString(iodiio.agynar("85 97 81 84 89", 61036)) + iodiio.agynar("88 85 96 89 96 93 88 92 93 88 87 94 95", 57600))) < iodiil.agynah(6))
                    return iodiil.agynah(1) != 0;
            }

            return KeyCheckFinal<T>.Check(seed, key);
        }
    }

    internal static class KeyCheckFinal<T> where T : iodftd, new()
    {
        /// <summary>
        /// Once this flag is true it stays true, because the comparison below runs only while it is
        /// false.
        /// </summary>
        internal static bool alreadyMatched;

        internal static bool Check(ulong seed, string key)
        {
            // Adding the current millisecond, 0 to 999, makes the seed differ between calls made
            // at different times.
            seed = (ulong)((long)seed + DateTime.Now.Millisecond);
            // The text begins with the seed's plain decimal form, followed by the formatted key
            // and the seed's hash code.
            var text = seed.ToString() + string.Format(iodiio.agynar("97 82 85", 59888), key, seed.GetHashCode());
            if (!alreadyMatched)
                alreadyMatched = text == seed.ToString(iodiio.agynar("88 93", 61951));
            if (alreadyMatched)
            {
                // The formatted string is discarded, so only the return value matters on this
                // path.
                string.Format(iodiio.agynar("85 91", 62322), seed.GetHashCode());
                return iodiil.agynah(0) != 0;
            }

            // With no cached match, the original key alone decides the result, and the seed is not
            // used.
            return iodfyp<T>.bleqea(key);
        }
    }

    internal static class LicenseValidation<T> where T : iodftd, new()
    {
        public static bool Validate(string key, string data, System.Reflection.Assembly assembly, out string message)
        {
            // The out parameter is assigned before the try so it is set on every path, including
            // the catch.
            message = "";
            try
            {
                // Delegates with a fixed starting seed, and echtvz fills message.
                return iodfvx<T>.echtvz((ulong)iodiil.agynah(3274), key, data, assembly, out message);
            }
            catch (Exception e)
            {
                // The error text joins any partial message from echtvz with the exception's
                // message, trimmed.
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw((message + iodiio.agynar("84 97 97 93 89 87 89 92 97", 61664) + e.Message).Trim());
                // This throw runs only if LicensingException.Throw returns, and it ends the method
                // on that path because the catch returns no value.
                throw new Exception(iodiio.agynar("91 87 96 81 96 81 80 88 84 87 96 85 87 81", 62903));
            }
        }
    }
}
