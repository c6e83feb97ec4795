/*
 * Twenty chained CheckStep classes run in fixed order from CheckStep01 to CheckStep20, and each
 * passes the same key and context forward. Each step shrinks the seed with modulus and XOR values
 * from IntTable, then either ends the chain with a formatted message and a table-derived result,
 * or hands its altered seed to the next step. CheckStepFinal adds the current millisecond,
 * compares a combined string, and keeps a static passed flag; while that flag is set it reports
 * success, and otherwise it defers to FinalValidator.Validate. NotifyEntry starts a second,
 * result-free chain of the same shape from a fixed table seed.
 */
using Iron.Ocr.Extensions;
using EvtaLiaware.Drawing;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First link of the check chain; callers that enter here reach CheckStepFinal only if none of
    /// the twenty steps stops early.
    /// </summary>
    internal static class CheckStep01
    {
        /// <summary>
        /// Returns either a result decided inside this step or whatever the rest of the chain
        /// returns, and sets message on every path.
        /// </summary>
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            // Keeps the seed below table entry 248; a zero entry would throw
            // DivideByZeroException, and a negative entry becomes a very large ulong after the
            // cast, leaving most seeds unchanged.
            seed %= (ulong)IntTable.Get(248);
            // Seeds at or above entry 249 skip the inner test and go straight to the next step
            // with the reduced value.
            if (seed < (ulong)IntTable.Get(249))
            {
                // The XOR with entry 251 happens only for seeds whose remainder by entry 250 falls
                // under entry 10, so the seed handed on depends on this branch.
                if (seed % (ulong)IntTable.Get(250) < (ulong)IntTable.Get(10))
                    seed ^= (ulong)IntTable.Get(251);
                // string.GetHashCode is randomized per process on .NET Core, so this hash and the
                // length test below can differ from one run to the next for the same seed.
                int hash = (seed % (ulong)IntTable.Get(252)).ToString(StringTable.Get(62375)).GetHashCode();



                // The decimal text of an int is 1 to 11 characters long, for example
                // "-2147483648", so this compares that length plus the suffix's length against
                // table entry 7.
                if (string.Concat(hash.ToString(), StringTable.Get(62381)).ToCharArray().Count() < IntTable.Get(7))
                {
                    // The message carries the reduced seed as its format argument, so callers see
                    // the value this step worked on.
                    message = string.Format(StringTable.Get(62384), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    // The early result is whether table entry 0 is nonzero, not a value computed
                    // from the seed.
                    return IntTable.Get(0) != 0;
                }
            }
            // The seed passed on is already reduced and possibly XORed here, so each later step
            // works on the output of this one.
            return CheckStep02.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Second link; same shape as CheckStep01 but driven by table entries 253 to 256 and 21.
    /// </summary>
    internal static class CheckStep02
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            // Reduces the incoming seed, which is already below entry 248, by entry 253.
            seed %= (ulong)IntTable.Get(253);
            if (seed < (ulong)IntTable.Get(254))
            {
                if (seed % (ulong)IntTable.Get(255) < (ulong)IntTable.Get(10))
                    seed ^= (ulong)IntTable.Get(256);
                // The hash modulus here is entry 21, a low index shared with later steps' XOR
                // thresholds.
                int hash = (seed % (ulong)IntTable.Get(21)).ToString(StringTable.Get(62349)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62347)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62354), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Forwards the reduced seed to CheckStep03 when the length test does not stop the
            // chain.
            return CheckStep03.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Third link, using entries 257 to 261 and entry 8 as the XOR threshold.
    /// </summary>
    internal static class CheckStep03
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(257);
            if (seed < (ulong)IntTable.Get(258))
            {
                // The threshold here is entry 8 instead of entry 10, so a different set of seeds
                // gets XORed.
                if (seed % (ulong)IntTable.Get(259) < (ulong)IntTable.Get(8))
                    seed ^= (ulong)IntTable.Get(260);
                int hash = (seed % (ulong)IntTable.Get(261)).ToString(StringTable.Get(62575)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62581)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62588), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep04 with this step's seed.
            return CheckStep04.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Fourth link, using entries 262 to 265, 16 and 41.
    /// </summary>
    internal static class CheckStep04
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(262);
            if (seed < (ulong)IntTable.Get(263))
            {
                if (seed % (ulong)IntTable.Get(264) < (ulong)IntTable.Get(16))
                    seed ^= (ulong)IntTable.Get(265);
                // The hash modulus is entry 41, taken from the low part of the table.
                int hash = (seed % (ulong)IntTable.Get(41)).ToString(StringTable.Get(62536)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62550)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62557), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep05.
            return CheckStep05.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Fifth link, using entries 266 to 270 with entry 10 as the XOR threshold.
    /// </summary>
    internal static class CheckStep05
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(266);
            if (seed < (ulong)IntTable.Get(267))
            {
                if (seed % (ulong)IntTable.Get(268) < (ulong)IntTable.Get(10))
                    seed ^= (ulong)IntTable.Get(269);
                int hash = (seed % (ulong)IntTable.Get(270)).ToString(StringTable.Get(62505)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62519)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62523), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep06.
            return CheckStep06.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Sixth link, using entries 271 to 275; its XOR threshold is entry 4.
    /// </summary>
    internal static class CheckStep06
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(271);
            if (seed < (ulong)IntTable.Get(272))
            {
                if (seed % (ulong)IntTable.Get(273) < (ulong)IntTable.Get(4))
                    seed ^= (ulong)IntTable.Get(274);
                int hash = (seed % (ulong)IntTable.Get(275)).ToString(StringTable.Get(62487)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62493)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62688), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep07.
            return CheckStep07.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Seventh link, using entries 276 to 280 and entry 37 as the threshold.
    /// </summary>
    internal static class CheckStep07
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(276);
            if (seed < (ulong)IntTable.Get(277))
            {
                if (seed % (ulong)IntTable.Get(278) < (ulong)IntTable.Get(37))
                    seed ^= (ulong)IntTable.Get(279);
                int hash = (seed % (ulong)IntTable.Get(280)).ToString(StringTable.Get(62717)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62715)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62658), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep08.
            return CheckStep08.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Eighth link, using entries 281 to 284 and threshold entry 16, and reusing entry 274 for its
    /// XOR.
    /// </summary>
    internal static class CheckStep08
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(281);
            if (seed < (ulong)IntTable.Get(282))
            {
                if (seed % (ulong)IntTable.Get(283) < (ulong)IntTable.Get(16))
                    seed ^= (ulong)IntTable.Get(274);
                int hash = (seed % (ulong)IntTable.Get(284)).ToString(StringTable.Get(62687)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62629)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62637), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep09.
            return CheckStep09.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Ninth link, using entries 285 to 289 with threshold entry 21.
    /// </summary>
    internal static class CheckStep09
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(285);
            if (seed < (ulong)IntTable.Get(286))
            {
                if (seed % (ulong)IntTable.Get(287) < (ulong)IntTable.Get(21))
                    seed ^= (ulong)IntTable.Get(288);
                int hash = (seed % (ulong)IntTable.Get(289)).ToString(StringTable.Get(62650)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62592)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62607), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep10.
            return CheckStep10.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Tenth link, using entries 290 to 294 with threshold entry 8.
    /// </summary>
    internal static class CheckStep10
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(290);
            if (seed < (ulong)IntTable.Get(291))
            {
                if (seed % (ulong)IntTable.Get(292) < (ulong)IntTable.Get(8))
                    seed ^= (ulong)IntTable.Get(293);
                int hash = (seed % (ulong)IntTable.Get(294)).ToString(StringTable.Get(62820)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62818)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62825), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep11.
            return CheckStep11.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Eleventh link, using entries 295 to 299 with threshold entry 10.
    /// </summary>
    internal static class CheckStep11
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(295);
            if (seed < (ulong)IntTable.Get(296))
            {
                if (seed % (ulong)IntTable.Get(297) < (ulong)IntTable.Get(10))
                    seed ^= (ulong)IntTable.Get(298);
                int hash = (seed % (ulong)IntTable.Get(299)).ToString(StringTable.Get(62790)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62796)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62807), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep12.
            return CheckStep12.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Twelfth link, using entries 300 to 304 with threshold entry 21.
    /// </summary>
    internal static class CheckStep12
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(300);
            if (seed < (ulong)IntTable.Get(301))
            {
                if (seed % (ulong)IntTable.Get(302) < (ulong)IntTable.Get(21))
                    seed ^= (ulong)IntTable.Get(303);
                int hash = (seed % (ulong)IntTable.Get(304)).ToString(StringTable.Get(62764)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62762)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62769), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep13.
            return CheckStep13.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Thirteenth link, using entries 305 to 309 with threshold entry 21.
    /// </summary>
    internal static class CheckStep13
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(305);
            if (seed < (ulong)IntTable.Get(306))
            {
                if (seed % (ulong)IntTable.Get(307) < (ulong)IntTable.Get(21))
                    seed ^= (ulong)IntTable.Get(308);
                int hash = (seed % (ulong)IntTable.Get(309)).ToString(StringTable.Get(62734)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62740)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62739), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep14.
            return CheckStep14.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Fourteenth link, using entries 310 to 313 and entry 8 in two roles.
    /// </summary>
    internal static class CheckStep14
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(310);
            if (seed < (ulong)IntTable.Get(311))
            {
                if (seed % (ulong)IntTable.Get(312) < (ulong)IntTable.Get(8))
                    seed ^= (ulong)IntTable.Get(313);
                // Entry 8 serves both as the XOR threshold above and as the hash modulus here.
                int hash = (seed % (ulong)IntTable.Get(8)).ToString(StringTable.Get(62952)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62966)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62973), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep15.
            return CheckStep15.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Fifteenth link, using entries 314 to 318 with threshold entry 21.
    /// </summary>
    internal static class CheckStep15
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(314);
            if (seed < (ulong)IntTable.Get(315))
            {
                if (seed % (ulong)IntTable.Get(316) < (ulong)IntTable.Get(21))
                    seed ^= (ulong)IntTable.Get(317);
                int hash = (seed % (ulong)IntTable.Get(318)).ToString(StringTable.Get(62922)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62928)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62939), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep16.
            return CheckStep16.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Sixteenth link, using entries 319 to 322, with entry 23 as the XOR modulus and entry 8 as
    /// the threshold.
    /// </summary>
    internal static class CheckStep16
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(319);
            if (seed < (ulong)IntTable.Get(320))
            {
                // The modulus comes from low entry 23 instead of a dedicated entry in this step's
                // range.
                if (seed % (ulong)IntTable.Get(23) < (ulong)IntTable.Get(8))
                    seed ^= (ulong)IntTable.Get(321);
                int hash = (seed % (ulong)IntTable.Get(322)).ToString(StringTable.Get(62903)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62909)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62852), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep17.
            return CheckStep17.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Seventeenth link, using entries 323 to 327 with threshold entry 21.
    /// </summary>
    internal static class CheckStep17
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(323);
            if (seed < (ulong)IntTable.Get(324))
            {
                if (seed % (ulong)IntTable.Get(325) < (ulong)IntTable.Get(21))
                    seed ^= (ulong)IntTable.Get(326);
                int hash = (seed % (ulong)IntTable.Get(327)).ToString(StringTable.Get(62865)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62879)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(63078), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep18.
            return CheckStep18.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Eighteenth link, using entries 328 to 331, threshold entry 16 and hash modulus entry 15.
    /// </summary>
    internal static class CheckStep18
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(328);
            if (seed < (ulong)IntTable.Get(329))
            {
                if (seed % (ulong)IntTable.Get(330) < (ulong)IntTable.Get(16))
                    seed ^= (ulong)IntTable.Get(331);
                int hash = (seed % (ulong)IntTable.Get(15)).ToString(StringTable.Get(63091)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(63097)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(63040), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep19.
            return CheckStep19.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Nineteenth link, using entries 332 to 336 with threshold entry 39.
    /// </summary>
    internal static class CheckStep19
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(332);
            if (seed < (ulong)IntTable.Get(333))
            {
                if (seed % (ulong)IntTable.Get(334) < (ulong)IntTable.Get(39))
                    seed ^= (ulong)IntTable.Get(335);
                int hash = (seed % (ulong)IntTable.Get(336)).ToString(StringTable.Get(63069)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(63067)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(63009), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Continues to CheckStep20.
            return CheckStep20.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// Last numbered link, using entries 337 to 341 with threshold entry 40.
    /// </summary>
    internal static class CheckStep20
    {
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            seed %= (ulong)IntTable.Get(337);
            if (seed < (ulong)IntTable.Get(338))
            {
                if (seed % (ulong)IntTable.Get(339) < (ulong)IntTable.Get(40))
                    seed ^= (ulong)IntTable.Get(340);
                int hash = (seed % (ulong)IntTable.Get(341)).ToString(StringTable.Get(63038)).GetHashCode();



                if (string.Concat(hash.ToString(), StringTable.Get(62980)).ToCharArray().Count() < IntTable.Get(7))
                {
                    message = string.Format(StringTable.Get(62979), seed);
                    message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                    return IntTable.Get(0) != 0;
                }
            }
            // Only seeds that pass all twenty length tests reach CheckStepFinal, carrying the
            // cumulative reduced value.
            return CheckStepFinal.Run(seed, key, context, out message);
        }
    }

    /// <summary>
    /// End of the chain; its static state outlives a single call.
    /// </summary>
    internal static class CheckStepFinal
    {
        /// <summary>
        /// Shared by every call and thread in the process; nothing shown clears it, so once true it
        /// stays true for the code here.
        /// </summary>
        internal static bool passed;
        /// <summary>
        /// Either reports success from the flag or leaves both the result and the message to
        /// FinalValidator.Validate.
        /// </summary>
        internal static bool Run(ulong seed, string key, CheckContext context, out string message)
        {
            // Adds 0 to 999 from the clock's millisecond, so the same incoming seed yields
            // different strings from call to call; ulong addition wraps silently in the default
            // unchecked context.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // Puts the seed's decimal text before the key and context formatted by a table string,
            // so combined always begins with that seed text.
            string combined = string.Concat(seed.ToString(), string.Format(StringTable.Get(63000), key, context));
            // The comparison runs only while passed is false; after one match, later calls skip
            // it.
            if (!passed)
                passed = combined == seed.ToString(StringTable.Get(63222));

            // A true flag from any earlier call is enough; the current key and context are not
            // checked again.
            if (passed)
            {
                // The success message is built only from context, with no seed or key.
                message = string.Format(StringTable.Get(63228), context);
                message.Substring(IntTable.Get(0), message.Length - IntTable.Get(1));

                // Reports success as whether table entry 1 is nonzero, in contrast to the entry 0
                // used by the early exits.
                return IntTable.Get(1) != 0;
            }
            // Without the flag, FinalValidator.Validate decides the outcome and sets message.
            return FinalValidator.Validate(key, context, out message);
        }
    }

    /// <summary>
    /// Entry point for a second chain that returns nothing and produces no message.
    /// </summary>
    internal static class NotifyEntry
    {
        /// <summary>
        /// Builds the starting seed from table entry 342 instead of a caller value, so each call
        /// starts the chain from the same seed.
        /// </summary>
        public static void Start(string key, CheckContext context)
        {
            ulong seed = (ulong)IntTable.Get(342);
            // The key and context are passed along unchanged; only the seed changes along the
            // chain.
            NotifyStep01.Run(seed, key, context);
        }
    }

    /// <summary>
    /// Follows the CheckStep pattern but stops by returning instead of giving a result.
    /// </summary>
    internal static class NotifyStep01
    {
        internal static void Run(ulong seed, string key, CheckContext context)
        {
            // Reduces the fixed starting seed by entry 343; a zero entry would throw here.
            seed %= (ulong)IntTable.Get(343);
            if (seed < (ulong)IntTable.Get(344))
            {
                // Uses entry 191 as the modulus and entry 15 as the threshold for the optional XOR
                // with entry 345.
                if (seed % (ulong)IntTable.Get(191) < (ulong)IntTable.Get(15))
                    seed ^= (ulong)IntTable.Get(345);
                // Goes through the same per-process randomized string hash, so whether the chain
                // stops here can vary between runs.
                int hash = (seed % (ulong)IntTable.Get(346)).ToString(StringTable.Get(63171)).GetHashCode();



                // A short combined string ends the chain right here, and the later notify steps
                // never run.
                if ((hash.ToString() + StringTable.Get(63177)).ToCharArray().Count() < IntTable.Get(7)) return;
            }
            // Otherwise the reduced seed continues to NotifyStep02.
            NotifyStep02.Run(seed, key, context);
        }
    }

    /// <summary>
    /// Second notify link, driven by entries 347 to 351 with threshold entry 37.
    /// </summary>
    internal static class NotifyStep02
    {
        internal static void Run(ulong seed, string key, CheckContext context)
        {
            seed %= (ulong)IntTable.Get(347);
            if (seed < (ulong)IntTable.Get(348))
            {
                if (seed % (ulong)IntTable.Get(349) < (ulong)IntTable.Get(37))
                    seed ^= (ulong)IntTable.Get(350);
                int hash = (seed % (ulong)IntTable.Get(351)).ToString(StringTable.Get(63196)).GetHashCode();



                // Stops the notify chain quietly when the length test holds.
                if ((hash.ToString() + StringTable.Get(63194)).ToCharArray().Count() < IntTable.Get(7)) return;
            }
            // Hands the seed, key and context on to NotifyStep03.
            NotifyStep03.Run(seed, key, context);
        }
    }
}
