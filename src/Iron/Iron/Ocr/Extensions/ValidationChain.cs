/*
 * Passes an unsigned seed through a fixed chain of twenty-three static steps, each reducing and
 * sometimes XOR-ing the seed, then either returning early with a formatted message or forwarding
 * to the next step. The last step forwards to sdrttd.blgxjm. Every step's numeric and string
 * values come from lookups on sdruhn.aaxlig and sdruhm.aaxlid by integer index. The only state
 * passed along is the seed, which each step may rewrite before handing it on, while input and
 * context are forwarded unchanged and never read. System.Linq is imported for the Count() call
 * each step makes on a char array.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First link of the chain and the entry point when the full sequence of checks must run;
    /// skipping it would bypass its reduction of the seed.
    /// </summary>
    internal static class ValidationStep01
    {
        /// <summary>
        /// Returns either its own early result or, unchanged, whatever the rest of the chain
        /// returns; message is assigned on both paths, so callers always receive a value for it.
        /// </summary>
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            // Brings the seed below the looked-up modulus, so the later comparisons work on a
            // bounded value; for instance, a seed of 47 with a modulus of 10 would become 7. A
            // zero entry would make this throw DivideByZeroException.
            seed %= (ulong)sdruhn.aaxlig(197);
            // Seeds at or above this second bound skip all of the step's own work and go straight
            // to the next step, keeping their reduced value.
            if (seed < (ulong)sdruhn.aaxlig(198))
            {
                // A further remainder picks which seeds get XOR-ed, so only a subset of those
                // passing the bound are altered before hashing.
                if (seed % (ulong)sdruhn.aaxlig(199) < (ulong)sdruhn.aaxlig(30))
                {
                    // The XOR can push the seed back above the bound just tested; the changed
                    // value is what this step hashes, formats and hands on.
                    seed ^= (ulong)sdruhn.aaxlig(200);
                }
                // Formats the seed, reduced again, with a looked-up format string and takes the
                // string's hash code as a signed int.
                int hash = (seed % (ulong)sdruhn.aaxlig(201)).ToString(sdruhm.aaxlid(46961)).GetHashCode();
                // Compares the length of the hash's decimal text plus a looked-up suffix with a
                // looked-up limit; a negative hash gains one character from its minus sign, so the
                // sign of the hash can decide which branch runs.
                if ((hash.ToString() + sdruhm.aaxlid(46859)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    // Builds the message from the seed as it stands after any XOR, so the text
                    // reflects this step's changed value rather than the caller's.
                    message = string.Format(sdruhm.aaxlid(46852), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    // The early result is whether the table entry at index 0 is nonzero, so this
                    // branch does not depend on the seed or input.
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Forwards the possibly rewritten seed, so each following step works on this step's
            // output and not on the original argument.
            return ValidationStep02.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Second link; same pattern as the first, with its own table indices, and it receives the seed
    /// already reduced by the step before.
    /// </summary>
    internal static class ValidationStep02
    {
        /// <summary>
        /// Its modulus is applied to a seed already bounded by the previous step, so the two
        /// reductions together set the range seen here.
        /// </summary>
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(202);
            if (seed < (ulong)sdruhn.aaxlig(203))
            {
                if (seed % (ulong)sdruhn.aaxlig(204) < (ulong)sdruhn.aaxlig(6))
                {
                    seed ^= (ulong)sdruhn.aaxlig(205);
                }
                // The hash here uses table index 18 as its modulus, an index also used by the XOR
                // test in the fifteenth step, so changing that entry affects both steps.
                int hash = (seed % (ulong)sdruhn.aaxlig(18)).ToString(sdruhm.aaxlid(46895)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(46889)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(46882), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the third step; the chain is linear, so reordering these calls changes
            // which moduli apply first and thus every later seed.
            return ValidationStep03.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Third link; it follows the same reduce, test, XOR, hash and length check sequence with its
    /// own indices.
    /// </summary>
    internal static class ValidationStep03
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(206);
            if (seed < (ulong)sdruhn.aaxlig(207))
            {
                if (seed % (ulong)sdruhn.aaxlig(208) < (ulong)sdruhn.aaxlig(4))
                {
                    seed ^= (ulong)sdruhn.aaxlig(209);
                }
                // The format and suffix strings for this step come from a different range of the
                // string table than the first two steps.
                int hash = (seed % (ulong)sdruhn.aaxlig(210)).ToString(sdruhm.aaxlid(45261)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45255)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45248), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Forwards to the fourth step with the seed as left by this one.
            return ValidationStep04.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Fourth link of the chain; identical logic, its own indices.
    /// </summary>
    internal static class ValidationStep04
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(211);
            if (seed < (ulong)sdruhn.aaxlig(212))
            {
                if (seed % (ulong)sdruhn.aaxlig(213) < (ulong)sdruhn.aaxlig(28))
                {
                    seed ^= (ulong)sdruhn.aaxlig(214);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(215)).ToString(sdruhm.aaxlid(45291)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45285)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45310), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the fifth step.
            return ValidationStep05.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Fifth link; its XOR test uses index 42 as the divisor and index 29 as the limit, both shared
    /// with other lookups.
    /// </summary>
    internal static class ValidationStep05
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(216);
            if (seed < (ulong)sdruhn.aaxlig(217))
            {
                // If the index 42 entry were zero, this remainder would throw
                // DivideByZeroException before any hashing.
                if (seed % (ulong)sdruhn.aaxlig(42) < (ulong)sdruhn.aaxlig(29))
                {
                    seed ^= (ulong)sdruhn.aaxlig(218);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(219)).ToString(sdruhm.aaxlid(45197)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45191)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45184), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the sixth step.
            return ValidationStep06.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Sixth link; same pattern, with index 84 as the divisor of its XOR test.
    /// </summary>
    internal static class ValidationStep06
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(220);
            if (seed < (ulong)sdruhn.aaxlig(221))
            {
                if (seed % (ulong)sdruhn.aaxlig(84) < (ulong)sdruhn.aaxlig(6))
                {
                    seed ^= (ulong)sdruhn.aaxlig(222);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(223)).ToString(sdruhm.aaxlid(45227)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45225)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45245), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the seventh step.
            return ValidationStep07.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Seventh link; here the modulus used before formatting is index 92 rather than a value unique
    /// to the step.
    /// </summary>
    internal static class ValidationStep07
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(224);
            if (seed < (ulong)sdruhn.aaxlig(225))
            {
                if (seed % (ulong)sdruhn.aaxlig(226) < (ulong)sdruhn.aaxlig(6))
                {
                    seed ^= (ulong)sdruhn.aaxlig(227);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(92)).ToString(sdruhm.aaxlid(45129)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45123)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45148), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the eighth step.
            return ValidationStep08.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Eighth link; same sequence with its own indices.
    /// </summary>
    internal static class ValidationStep08
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(228);
            if (seed < (ulong)sdruhn.aaxlig(229))
            {
                if (seed % (ulong)sdruhn.aaxlig(230) < (ulong)sdruhn.aaxlig(24))
                {
                    seed ^= (ulong)sdruhn.aaxlig(231);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(232)).ToString(sdruhm.aaxlid(45159)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45153)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45178), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the ninth step.
            return ValidationStep09.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Ninth link; its XOR test limit reuses index 24, as do the eighth, nineteenth and
    /// twenty-third steps.
    /// </summary>
    internal static class ValidationStep09
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(233);
            if (seed < (ulong)sdruhn.aaxlig(234))
            {
                if (seed % (ulong)sdruhn.aaxlig(235) < (ulong)sdruhn.aaxlig(24))
                {
                    seed ^= (ulong)sdruhn.aaxlig(236);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(237)).ToString(sdruhm.aaxlid(45065)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45063)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45083), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the tenth step.
            return ValidationStep10.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Tenth link; same pattern with its own indices.
    /// </summary>
    internal static class ValidationStep10
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(238);
            if (seed < (ulong)sdruhn.aaxlig(239))
            {
                if (seed % (ulong)sdruhn.aaxlig(240) < (ulong)sdruhn.aaxlig(8))
                {
                    seed ^= (ulong)sdruhn.aaxlig(241);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(242)).ToString(sdruhm.aaxlid(45094)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45092)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45112), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the eleventh step.
            return ValidationStep11.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Eleventh link; its upper bound is index 36, a shared entry, instead of a value unique to
    /// this step.
    /// </summary>
    internal static class ValidationStep11
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(243);
            // Because the bound comes from a shared index, editing entry 36 changes which seeds
            // this step handles as well as any other use of that entry.
            if (seed < (ulong)sdruhn.aaxlig(36))
            {
                if (seed % (ulong)sdruhn.aaxlig(244) < (ulong)sdruhn.aaxlig(27))
                {
                    seed ^= (ulong)sdruhn.aaxlig(245);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(246)).ToString(sdruhm.aaxlid(45511)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45505)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45530), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the twelfth step.
            return ValidationStep12.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Twelfth link; same sequence, with index 29 as the limit of its XOR test.
    /// </summary>
    internal static class ValidationStep12
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(247);
            if (seed < (ulong)sdruhn.aaxlig(248))
            {
                if (seed % (ulong)sdruhn.aaxlig(249) < (ulong)sdruhn.aaxlig(29))
                {
                    seed ^= (ulong)sdruhn.aaxlig(250);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(251)).ToString(sdruhm.aaxlid(45541)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45539)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45560), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the thirteenth step.
            return ValidationStep13.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Thirteenth link; the XOR test limit here is index 30, the same entry the first step uses.
    /// </summary>
    internal static class ValidationStep13
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(252);
            if (seed < (ulong)sdruhn.aaxlig(253))
            {
                if (seed % (ulong)sdruhn.aaxlig(254) < (ulong)sdruhn.aaxlig(30))
                {
                    seed ^= (ulong)sdruhn.aaxlig(255);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(256)).ToString(sdruhm.aaxlid(45447)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45445)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45465), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the fourteenth step.
            return ValidationStep14.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Fourteenth link; from here the fifteenth, sixteenth, seventeenth and twentieth steps also
    /// use index 10 as their XOR test limit.
    /// </summary>
    internal static class ValidationStep14
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(257);
            if (seed < (ulong)sdruhn.aaxlig(258))
            {
                if (seed % (ulong)sdruhn.aaxlig(259) < (ulong)sdruhn.aaxlig(10))
                {
                    seed ^= (ulong)sdruhn.aaxlig(260);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(261)).ToString(sdruhm.aaxlid(45476)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45502)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45495), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the fifteenth step.
            return ValidationStep15.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Fifteenth link; its XOR test divides by index 18, the same entry the second step uses before
    /// formatting.
    /// </summary>
    internal static class ValidationStep15
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(262);
            if (seed < (ulong)sdruhn.aaxlig(263))
            {
                if (seed % (ulong)sdruhn.aaxlig(18) < (ulong)sdruhn.aaxlig(10))
                {
                    seed ^= (ulong)sdruhn.aaxlig(264);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(265)).ToString(sdruhm.aaxlid(45378)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45376)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45397), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the sixteenth step.
            return ValidationStep16.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Sixteenth link; same pattern with its own indices.
    /// </summary>
    internal static class ValidationStep16
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(266);
            if (seed < (ulong)sdruhn.aaxlig(267))
            {
                if (seed % (ulong)sdruhn.aaxlig(268) < (ulong)sdruhn.aaxlig(10))
                {
                    seed ^= (ulong)sdruhn.aaxlig(269);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(270)).ToString(sdruhm.aaxlid(45408)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45434)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45427), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the seventeenth step.
            return ValidationStep17.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Seventeenth link; it reduces by index 30 before formatting, an entry also used as a limit by
    /// the first and thirteenth steps.
    /// </summary>
    internal static class ValidationStep17
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(271);
            if (seed < (ulong)sdruhn.aaxlig(272))
            {
                if (seed % (ulong)sdruhn.aaxlig(273) < (ulong)sdruhn.aaxlig(10))
                {
                    seed ^= (ulong)sdruhn.aaxlig(274);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(30)).ToString(sdruhm.aaxlid(45314)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45340)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45333), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the eighteenth step.
            return ValidationStep18.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Eighteenth link; its XOR test limit is index 8, shared with the tenth step.
    /// </summary>
    internal static class ValidationStep18
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(275);
            if (seed < (ulong)sdruhn.aaxlig(276))
            {
                if (seed % (ulong)sdruhn.aaxlig(277) < (ulong)sdruhn.aaxlig(8))
                {
                    seed ^= (ulong)sdruhn.aaxlig(278);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(279)).ToString(sdruhm.aaxlid(45344)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45374)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45363), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the nineteenth step.
            return ValidationStep19.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Nineteenth link; it reduces by index 31 before formatting.
    /// </summary>
    internal static class ValidationStep19
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(280);
            if (seed < (ulong)sdruhn.aaxlig(281))
            {
                if (seed % (ulong)sdruhn.aaxlig(282) < (ulong)sdruhn.aaxlig(24))
                {
                    seed ^= (ulong)sdruhn.aaxlig(283);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(31)).ToString(sdruhm.aaxlid(45763)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45789)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45782), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the twentieth step.
            return ValidationStep20.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Twentieth link; same sequence with its own indices.
    /// </summary>
    internal static class ValidationStep20
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(284);
            if (seed < (ulong)sdruhn.aaxlig(285))
            {
                if (seed % (ulong)sdruhn.aaxlig(286) < (ulong)sdruhn.aaxlig(10))
                {
                    seed ^= (ulong)sdruhn.aaxlig(287);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(288)).ToString(sdruhm.aaxlid(45794)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45820)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45812), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the twenty-first step.
            return ValidationStep21.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Twenty-first link; its XOR operand is index 292, which the twenty-third step also uses.
    /// </summary>
    internal static class ValidationStep21
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(289);
            if (seed < (ulong)sdruhn.aaxlig(290))
            {
                if (seed % (ulong)sdruhn.aaxlig(291) < (ulong)sdruhn.aaxlig(4))
                {
                    seed ^= (ulong)sdruhn.aaxlig(292);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(293)).ToString(sdruhm.aaxlid(45696)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45726)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45715), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the twenty-second step.
            return ValidationStep22.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Twenty-second link; same pattern, with index 28 as the XOR test limit, shared with the
    /// fourth step.
    /// </summary>
    internal static class ValidationStep22
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(294);
            if (seed < (ulong)sdruhn.aaxlig(295))
            {
                if (seed % (ulong)sdruhn.aaxlig(296) < (ulong)sdruhn.aaxlig(28))
                {
                    seed ^= (ulong)sdruhn.aaxlig(297);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(298)).ToString(sdruhm.aaxlid(45758)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45756)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45745), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Hands on to the final step.
            return ValidationStep23.Check(seed, input, context, out message);
        }
    }

    /// <summary>
    /// Last link; it runs the same checks but forwards outside the chain instead of to another
    /// step.
    /// </summary>
    internal static class ValidationStep23
    {
        internal static bool Check(ulong seed, string input, sdrtqp context, out string message)
        {
            seed %= (ulong)sdruhn.aaxlig(299);
            if (seed < (ulong)sdruhn.aaxlig(300))
            {
                if (seed % (ulong)sdruhn.aaxlig(301) < (ulong)sdruhn.aaxlig(24))
                {
                    // Uses the same XOR operand as the twenty-first step, so seeds reaching both
                    // steps can be XOR-ed twice with one value; two XORs with the same value
                    // cancel only if no modulo runs between them.
                    seed ^= (ulong)sdruhn.aaxlig(292);
                }
                int hash = (seed % (ulong)sdruhn.aaxlig(302)).ToString(sdruhm.aaxlid(45660)).GetHashCode();
                if ((hash.ToString() + sdruhm.aaxlid(45658)).ToCharArray().Count() < sdruhn.aaxlig(6))
                {
                    message = string.Format(sdruhm.aaxlid(45678), seed);
                    message.Substring(sdruhn.aaxlig(0), message.Length - sdruhn.aaxlig(1));
                    return sdruhn.aaxlig(0) != 0;
                }
            }
            // Ends the chain by calling sdrttd.blgxjm with the seed as left after all twenty-three
            // steps, along with the untouched input and context; its result and message become the
            // result of every earlier step that did not return early.
            return sdrttd.blgxjm(seed, input, context, out message);
        }
    }
}
