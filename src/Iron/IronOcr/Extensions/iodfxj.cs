/*
 * Runs a key check as a chain of generic static stages that each take a ulong seed and the key
 * string. lsuvhy starts the chain at iodfxq with a fixed seed and turns any exception into a
 * licensing exception. hrsjcn is a separate entry: it salts its seed with the clock, may set a
 * shared flag and return early with a message, and otherwise hands off to iodfyp. Each chain stage
 * reduces the seed with modulo and XOR, may return early, and otherwise passes the new seed and
 * the same key to the next stage, ending at iodfya.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class iodfxo<T> where T : iodftd, new()
    {
        /// <summary>
        /// Once set to true it stays true for the process, so later hrsjcn calls take the early
        /// return without reaching iodfyp. Static fields of a generic class are separate for each
        /// closed type, so each T has its own flag.
        /// </summary>
        internal static bool hylukv;
        /// <summary>
        /// message is assigned on both paths: directly on the early return, or by
        /// iodfyp&lt;T&gt;.bleqdz on the fall-through path.
        /// </summary>
        internal static bool hrsjcn(ulong seed, string first, string second, System.Reflection.Assembly assembly, out string message)
        {
            // Adds the current millisecond (0 to 999), so the same input seed can give different
            // results from call to call; for example seed 100 read at millisecond 250 becomes 350.
            long salted = (long)seed + System.DateTime.Now.Millisecond;
            seed = (ulong)salted;
            // Slots are filled through computed indices, and string.Concat below joins them in
            // index order, treating any slot left null as empty.
            string[] parts = new string[iodiil.agynah(4)];
            parts[iodiil.agynah(1)] = seed.ToString();
            parts[iodiil.agynah(0)] = iodiio.agynar("", 62004);
            parts[iodiil.agynah(11)] = first;
            parts[iodiil.agynah(6)] = second;
            parts[iodiil.agynah(8)] = iodiio.agynar("", 60353);
            string combined = string.Concat(parts);
            // The comparison runs only while the flag is false, so a later mismatch can never
            // clear it.
            if (!iodfxo<T>.hylukv)
            {
                // Compares the joined parts against the salted seed formatted with a format string
                // from iodiio.
                iodfxo<T>.hylukv = combined == seed.ToString(iodiio.agynar("", 63131));
            }
            if (iodfxo<T>.hylukv)
            {
                // On this path the message is second with a fixed suffix appended, and no further
                // check runs.
                message = string.Concat(second, iodiio.agynar("", 61969));
                return iodiil.agynah(0) != 0;
            }
            return iodfyp<T>.bleqdz(first, second, assembly, out message);
        }
    }
    internal static class iodfxp<T> where T : iodftd, new()
    {
        /// <summary>
        /// The seed passed to the chain is fixed, not derived from key, name or assembly.
        /// </summary>
        public static bool lsuvhy(string key, string name, System.Reflection.Assembly assembly)
        {
            try
            {
                return iodfxq<T>.rbefji((ulong)iodiil.agynah(3448), key);
            }
            catch (System.Exception exception)
            {
                // A null Message becomes an empty string so that Trim cannot throw here.
                string text = exception.Message ?? "";
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(text.Trim());
                // Runs only if LicensingException.Throw returns normally, so the catch block never
                // ends without an exception.
                throw new Exception(iodiio.agynar("", 57725));
            }
        }
    }
    internal static class iodfxq<T> where T : iodftd, new()
    {
        /// <summary>
        /// Each stage in this chain has the same shape: reduce the seed by a modulus, maybe XOR it,
        /// maybe return early, else forward it to the next stage.
        /// </summary>
        internal static bool rbefji(ulong seed, string key)
        {
            // A zero modulus would throw DivideByZeroException, which lsuvhy turns into a
            // licensing exception.
            seed = seed % (ulong)(long)iodiil.agynah(3449);
            // The seed is widened to decimal so that the comparison with the bound is exact across
            // the whole ulong range.
            if ((decimal)seed < new decimal(iodiil.agynah(182)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(1633);
                long limit = iodiil.agynah(13);
                // The XOR applies only when the seed's remainder under a second modulus falls
                // below the limit; otherwise the reduced seed goes on unchanged.
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3450);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3451);
                // Counts the characters of the formatted check plus a suffix, which equals that
                // string's length; for example a four-character formatted check plus a
                // two-character suffix gives 6.
                if (string.Concat(check.ToString(iodiio.agynar("", 61842)), iodiio.agynar("", 57385)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // The seed passed on is the reduced, possibly XORed value, so each later stage works
            // on the result of every earlier one.
            return iodfxr<T>.ffwssn(seed, key);
        }
    }
    internal static class iodfxr<T> where T : iodftd, new()
    {
        internal static bool ffwssn(ulong seed, string key)
        {
            // Same shape as rbefji, with its own moduli, bound, limit and XOR value.
            seed = seed % (ulong)(long)iodiil.agynah(3452);
            if ((decimal)seed < new decimal(iodiil.agynah(22)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(3453);
                long limit = iodiil.agynah(200);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3454);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3455);
                if (string.Concat(check.ToString(iodiio.agynar("", 57382)), iodiio.agynar("", 60438)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Forwards the reduced seed and the same key to the third stage.
            return iodfxs<T>.lhddxj(seed, key);
        }
    }
    internal static class iodfxs<T> where T : iodftd, new()
    {
        internal static bool lhddxj(ulong seed, string key)
        {
            // Same stage shape; only the constants taken from iodiil differ.
            seed = seed % (ulong)(long)iodiil.agynah(3456);
            if ((decimal)seed < new decimal(iodiil.agynah(163)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(2699);
                long limit = iodiil.agynah(274);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3457);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3458);
                if (string.Concat(check.ToString(iodiio.agynar("", 58985)), iodiio.agynar("", 58108)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Forwards to iodfxt; the key is passed along unchanged at every hop.
            return iodfxt<T>.jnpsdg(seed, key);
        }
    }
    internal static class iodfxt<T> where T : iodftd, new()
    {
        internal static bool jnpsdg(ulong seed, string key)
        {
            // Same stage shape, with its own constants.
            seed = seed % (ulong)(long)iodiil.agynah(3459);
            if ((decimal)seed < new decimal(iodiil.agynah(79)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(3460);
                long limit = iodiil.agynah(194);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3461);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3462);
                if (string.Concat(check.ToString(iodiio.agynar("", 63631)), iodiio.agynar("", 59469)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Forwards the seed as left by this stage.
            return iodfxu<T>.buimuc(seed, key);
        }
    }
    internal static class iodfxu<T> where T : iodftd, new()
    {
        internal static bool buimuc(ulong seed, string key)
        {
            // Same stage shape; its lower bound comes from the same agynah(22) call as in ffwssn.
            seed = seed % (ulong)(long)iodiil.agynah(3463);
            if ((decimal)seed < new decimal(iodiil.agynah(22)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(114);
                long limit = iodiil.agynah(5);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3464);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3465);
                if (string.Concat(check.ToString(iodiio.agynar("", 63732)), iodiio.agynar("", 60640)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Forwards to iodfxv.
            return iodfxv<T>.eobtxv(seed, key);
        }
    }
    internal static class iodfxv<T> where T : iodftd, new()
    {
        internal static bool eobtxv(ulong seed, string key)
        {
            // Same stage shape, with its own constants.
            seed = seed % (ulong)(long)iodiil.agynah(3466);
            if ((decimal)seed < new decimal(iodiil.agynah(85)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(44);
                long limit = iodiil.agynah(3);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3467);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3468);
                if (string.Concat(check.ToString(iodiio.agynar("", 59824)), iodiio.agynar("", 57947)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Forwards to iodfxw.
            return iodfxw<T>.iatniv(seed, key);
        }
    }
    internal static class iodfxw<T> where T : iodftd, new()
    {
        internal static bool iatniv(ulong seed, string key)
        {
            // Same stage shape, with its own moduli and XOR value.
            seed = seed % (ulong)(long)iodiil.agynah(3469);
            if ((decimal)seed < new decimal(iodiil.agynah(5)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(2852);
                long limit = iodiil.agynah(183);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(692);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3470);
                if (string.Concat(check.ToString(iodiio.agynar("", 63564)), iodiio.agynar("", 62519)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Forwards to iodfxx.
            return iodfxx<T>.lxyanh(seed, key);
        }
    }
    internal static class iodfxx<T> where T : iodftd, new()
    {
        internal static bool lxyanh(ulong seed, string key)
        {
            // Same stage shape; its lower bound comes from the same agynah(1552) call as in
            // ffjywn.
            seed = seed % (ulong)(long)iodiil.agynah(3471);
            if ((decimal)seed < new decimal(iodiil.agynah(1552)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(171);
                long limit = iodiil.agynah(295);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3472);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3473);
                if (string.Concat(check.ToString(iodiio.agynar("", 60092)), iodiio.agynar("", 61698)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Forwards to iodfxy.
            return iodfxy<T>.xmcjyi(seed, key);
        }
    }
    internal static class iodfxy<T> where T : iodftd, new()
    {
        internal static bool xmcjyi(ulong seed, string key)
        {
            // Same stage shape, with its own constants.
            seed = seed % (ulong)(long)iodiil.agynah(3474);
            if ((decimal)seed < new decimal(iodiil.agynah(196)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(269);
                long limit = iodiil.agynah(2531);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3475);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3476);
                if (string.Concat(check.ToString(iodiio.agynar("", 59899)), iodiio.agynar("", 62716)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Forwards to iodfxz, the last stage in this file.
            return iodfxz<T>.ffjywn(seed, key);
        }
    }
    internal static class iodfxz<T> where T : iodftd, new()
    {
        internal static bool ffjywn(ulong seed, string key)
        {
            // Same stage shape as the others, with its own moduli, limit and XOR value.
            seed = seed % (ulong)(long)iodiil.agynah(3477);
            if ((decimal)seed < new decimal(iodiil.agynah(1552)))
            {
                ulong remainder = seed % (ulong)(long)iodiil.agynah(56);
                long limit = iodiil.agynah(184);
                if (remainder < (ulong)limit)
                {
                    seed = seed ^ (ulong)iodiil.agynah(3478);
                }
                ulong check = seed % (ulong)(long)iodiil.agynah(3479);
                if (string.Concat(check.ToString(iodiio.agynar("", 63150)), iodiio.agynar("", 59694)).ToArray().Count() < iodiil.agynah(6))
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // Hands off to iodfya<T>.dwqiwh, which decides the result whenever no stage here
            // returned early.
            return iodfya<T>.dwqiwh(seed, key);
        }
    }
}
