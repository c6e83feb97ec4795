/*
 * Passes a numeric seed through two chains of stage methods, using values from the vnbchj.wmxmbl
 * table and strings from vnbchi.wmxmbi. The void chain runs from vnbbyx.vrejnd through
 * LicenseGateStage02 to LicenseGateStage18 and ends in LicenseGateFinalStage, which calls
 * vnbcap.iwfiqn with the key and context unless a stage returned early or the static skip flag is
 * set. The bool chain runs from vnbbzq.rhrgix through nine LicenseValidationStage classes and
 * returns vnbcaa.bqfkyz's result, rewrapping any exception as a LicensingException. The seed moves
 * only as a by-value parameter, and skipFurtherChecks is the only shared state.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class vnbbyx
    {
        /// <summary>
        /// First stage of the void chain. Every later stage repeats these steps with its own table
        /// indexes, so a change to the pattern must be copied to each of them. Nothing here catches
        /// exceptions, so a zero divisor from the table or a failure in vnbcap.iwfiqn reaches the
        /// caller directly.
        /// </summary>
        internal static void vrejnd(ulong seed, string licenseKey, vnbbql context)
        {
            // After this the seed is strictly below the table value at 931, which keeps the later
            // remainders bounded. A zero table value would throw DivideByZeroException here.
            seed %= (ulong)vnbchj.wmxmbl(931);
            // Only seeds below this bound run the block. Larger ones go to the next stage
            // unchanged apart from the reduction above.
            if (seed < (ulong)vnbchj.wmxmbl(932))
            {
                // The XOR runs only when this remainder is below the second table value. It can
                // push the seed past the current bound, and the next stage's modulo brings it back
                // into range.
                if (seed % (ulong)vnbchj.wmxmbl(933) < (ulong)vnbchj.wmxmbl(28))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(934);
                }
                // The remainder is formatted with a table-supplied format string and then hashed
                // with string.GetHashCode. On runtimes that randomize string hashing this value
                // changes between processes, so nothing may depend on a particular hash.
                int hash = (seed % (ulong)vnbchj.wmxmbl(874)).ToString(vnbchi.wmxmbi(7251)).GetHashCode();
                // ToArray().Count() is just the character count of the concatenation. An int
                // prints as 1 to 11 characters (-2147483648 is 11), so this compares that length
                // plus the suffix length with the table value at 7. Returning here ends the whole
                // chain before vnbcap.iwfiqn runs.
                if ((hash.ToString() + vnbchi.wmxmbi(7593)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            // The next stage receives the reduced and possibly XORed seed, not the caller's
            // original value.
            LicenseGateStage02.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage02
    {
        /// <summary>
        /// Second void stage, using the same steps with modulus 935, bound 936 and XOR value 938.
        /// Its early return also cancels every later stage and the final call.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(935);
            if (seed < (ulong)vnbchj.wmxmbl(936))
            {
                if (seed % (ulong)vnbchj.wmxmbl(937) < (ulong)vnbchj.wmxmbl(20))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(938);
                }
                // The hash modulus comes from index 765, so the formatted number is bounded by
                // that value rather than by this stage's own modulus.
                int hash = (seed % (ulong)vnbchj.wmxmbl(765)).ToString(vnbchi.wmxmbi(7584)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7614)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            // Only seeds that pass the length test, or that skipped the block, continue to stage
            // three.
            LicenseGateStage03.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage03
    {
        /// <summary>
        /// Third stage. Its remainder test divides by index 929, an entry outside this stage's run
        /// of indexes 939 to 941.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(939);
            if (seed < (ulong)vnbchj.wmxmbl(940))
            {
                if (seed % (ulong)vnbchj.wmxmbl(929) < (ulong)vnbchj.wmxmbl(16))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(941);
                }
                // Format string 7600 and suffix 7566 together decide the length that is compared
                // at the next step.
                int hash = (seed % (ulong)vnbchj.wmxmbl(863)).ToString(vnbchi.wmxmbi(7600)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7566)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage04.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage04
    {
        /// <summary>
        /// Fourth stage. It reduces by index 942 and XORs with 945 when the remainder by 944 is
        /// below the value at 9.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(942);
            if (seed < (ulong)vnbchj.wmxmbl(943))
            {
                if (seed % (ulong)vnbchj.wmxmbl(944) < (ulong)vnbchj.wmxmbl(9))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(945);
                }
                // The hash step here takes its modulus from index 260.
                int hash = (seed % (ulong)vnbchj.wmxmbl(260)).ToString(vnbchi.wmxmbi(7553)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7583)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage05.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage05
    {
        /// <summary>
        /// Fifth stage. It works like the earlier stages, with modulus 946 and a remainder test
        /// against the value at 4.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(946);
            if (seed < (ulong)vnbchj.wmxmbl(947))
            {
                if (seed % (ulong)vnbchj.wmxmbl(948) < (ulong)vnbchj.wmxmbl(4))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(949);
                }
                // The hash step here takes its modulus from index 904, with format string 7570.
                int hash = (seed % (ulong)vnbchj.wmxmbl(904)).ToString(vnbchi.wmxmbi(7570)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7656)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage06.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage06
    {
        /// <summary>
        /// Sixth stage, with modulus 950, bound 951 and XOR value 953.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(950);
            if (seed < (ulong)vnbchj.wmxmbl(951))
            {
                if (seed % (ulong)vnbchj.wmxmbl(952) < (ulong)vnbchj.wmxmbl(22))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(953);
                }
                // Modulus 954 and format 7651 feed the hash whose printed length is tested below.
                int hash = (seed % (ulong)vnbchj.wmxmbl(954)).ToString(vnbchi.wmxmbi(7651)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7673)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage07.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage07
    {
        /// <summary>
        /// Seventh stage. Its remainder test uses the value at 20, the same threshold as stage two.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(955);
            if (seed < (ulong)vnbchj.wmxmbl(956))
            {
                if (seed % (ulong)vnbchj.wmxmbl(957) < (ulong)vnbchj.wmxmbl(20))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(958);
                }
                int hash = (seed % (ulong)vnbchj.wmxmbl(959)).ToString(vnbchi.wmxmbi(7628)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7626)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            // This call only passes the seed forward, because nothing else changes between stages.
            LicenseGateStage08.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage08
    {
        /// <summary>
        /// Eighth stage. Its bound comes from index 402 rather than from the index after its
        /// modulus 960.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(960);
            if (seed < (ulong)vnbchj.wmxmbl(402))
            {
                if (seed % (ulong)vnbchj.wmxmbl(961) < (ulong)vnbchj.wmxmbl(4))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(962);
                }
                // The hash step here takes its modulus from index 244.
                int hash = (seed % (ulong)vnbchj.wmxmbl(244)).ToString(vnbchi.wmxmbi(7645)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7643)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage09.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage09
    {
        /// <summary>
        /// Ninth stage, with modulus 963, bound 964 and XOR value 966.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(963);
            if (seed < (ulong)vnbchj.wmxmbl(964))
            {
                if (seed % (ulong)vnbchj.wmxmbl(965) < (ulong)vnbchj.wmxmbl(4))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(966);
                }
                // The hash step here takes its modulus from index 851, with format and suffix
                // strings 7469 and 7467.
                int hash = (seed % (ulong)vnbchj.wmxmbl(851)).ToString(vnbchi.wmxmbi(7469)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7467)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage10.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage10
    {
        /// <summary>
        /// Tenth stage. Its remainder threshold is the same table value at 7 that every stage uses
        /// for its length test.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(967);
            if (seed < (ulong)vnbchj.wmxmbl(968))
            {
                if (seed % (ulong)vnbchj.wmxmbl(969) < (ulong)vnbchj.wmxmbl(7))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(970);
                }
                // Modulus 971 bounds the number that is formatted with string 7486.
                int hash = (seed % (ulong)vnbchj.wmxmbl(971)).ToString(vnbchi.wmxmbi(7486)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7476)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage11.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage11
    {
        /// <summary>
        /// Eleventh stage. It XORs with 975 when the remainder by 974 is below the value at 24.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(972);
            if (seed < (ulong)vnbchj.wmxmbl(973))
            {
                if (seed % (ulong)vnbchj.wmxmbl(974) < (ulong)vnbchj.wmxmbl(24))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(975);
                }
                // The hash step here takes its modulus from index 597.
                int hash = (seed % (ulong)vnbchj.wmxmbl(597)).ToString(vnbchi.wmxmbi(7439)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7429)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage12.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage12
    {
        /// <summary>
        /// Twelfth stage. Its remainder divisor comes from index 352.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(976);
            if (seed < (ulong)vnbchj.wmxmbl(977))
            {
                if (seed % (ulong)vnbchj.wmxmbl(352) < (ulong)vnbchj.wmxmbl(28))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(978);
                }
                // Modulus 979 and format 7448 feed the hash.
                int hash = (seed % (ulong)vnbchj.wmxmbl(979)).ToString(vnbchi.wmxmbi(7448)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7446)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage13.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage13
    {
        /// <summary>
        /// Thirteenth stage, with modulus 980, bound 981 and threshold 22.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(980);
            if (seed < (ulong)vnbchj.wmxmbl(981))
            {
                if (seed % (ulong)vnbchj.wmxmbl(982) < (ulong)vnbchj.wmxmbl(22))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(983);
                }
                // Format 7530 and suffix 7520 set the length that is tested.
                int hash = (seed % (ulong)vnbchj.wmxmbl(984)).ToString(vnbchi.wmxmbi(7530)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7520)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage14.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage14
    {
        /// <summary>
        /// Fourteenth stage. It shares the threshold at 22 with stages six and thirteen.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(985);
            if (seed < (ulong)vnbchj.wmxmbl(986))
            {
                if (seed % (ulong)vnbchj.wmxmbl(987) < (ulong)vnbchj.wmxmbl(22))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(988);
                }
                // The hash step here takes its modulus from index 715.
                int hash = (seed % (ulong)vnbchj.wmxmbl(715)).ToString(vnbchi.wmxmbi(7547)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7537)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage15.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage15
    {
        /// <summary>
        /// Fifteenth stage. It XORs with 992 when the remainder by 991 is below the value at 4.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(989);
            if (seed < (ulong)vnbchj.wmxmbl(990))
            {
                if (seed % (ulong)vnbchj.wmxmbl(991) < (ulong)vnbchj.wmxmbl(4))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(992);
                }
                // Modulus 993 bounds the value before it is formatted with string 7492.
                int hash = (seed % (ulong)vnbchj.wmxmbl(993)).ToString(vnbchi.wmxmbi(7492)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7490)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage16.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage16
    {
        /// <summary>
        /// Sixteenth stage. Its remainder divisor comes from index 543.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(994);
            if (seed < (ulong)vnbchj.wmxmbl(995))
            {
                if (seed % (ulong)vnbchj.wmxmbl(543) < (ulong)vnbchj.wmxmbl(16))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(996);
                }
                // The hash step here takes its modulus from index 360.
                int hash = (seed % (ulong)vnbchj.wmxmbl(360)).ToString(vnbchi.wmxmbi(7509)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7507)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage17.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage17
    {
        /// <summary>
        /// Seventeenth stage. Its remainder divisor comes from index 649.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(997);
            if (seed < (ulong)vnbchj.wmxmbl(998))
            {
                if (seed % (ulong)vnbchj.wmxmbl(649) < (ulong)vnbchj.wmxmbl(24))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(999);
                }
                // Modulus 1000 and format 7846 feed the hash.
                int hash = (seed % (ulong)vnbchj.wmxmbl(1000)).ToString(vnbchi.wmxmbi(7846)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7868)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            LicenseGateStage18.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateStage18
    {
        /// <summary>
        /// Eighteenth and last reshaping stage. It forwards to the final stage instead of another
        /// reshaping step.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(1001);
            if (seed < (ulong)vnbchj.wmxmbl(1002))
            {
                if (seed % (ulong)vnbchj.wmxmbl(677) < (ulong)vnbchj.wmxmbl(24))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1003);
                }
                // Modulus 1004 and format 7859 produce the hash whose printed length is tested.
                int hash = (seed % (ulong)vnbchj.wmxmbl(1004)).ToString(vnbchi.wmxmbi(7859)).GetHashCode();
                if ((hash.ToString() + vnbchi.wmxmbi(7817)).ToArray().Count() < vnbchj.wmxmbl(7))
                {
                    return;
                }
            }
            // The final stage receives the seed only after all eighteen stages have forwarded it.
            LicenseGateFinalStage.Pass(seed, licenseKey, context);
        }
    }

    internal static class LicenseGateFinalStage
    {
        /// <summary>
        /// Shared by every call in the process because it is static. Once it is true it is not
        /// reset anywhere in this code, so every later call returns before vnbcap.iwfiqn.
        /// </summary>
        internal static bool skipFurtherChecks = false;

        /// <summary>
        /// Ends the void chain. It either sets or reads the skip flag, or hands the key and context
        /// to vnbcap.iwfiqn.
        /// </summary>
        internal static void Pass(ulong seed, string licenseKey, vnbbql context)
        {
            // Millisecond adds 0 to 999, so the same seed and key can build different strings on
            // different calls. For example, seed 5 at millisecond 250 becomes 255.
            seed += (ulong)DateTime.Now.Millisecond;
            // A null licenseKey concatenates as an empty segment and throws nothing. The two table
            // strings wrap the key.
            string combined = (seed.ToString() + vnbchi.wmxmbi(7836) + licenseKey) + vnbchi.wmxmbi(7914);
            if (skipFurtherChecks == false)
            {
                // The flag is assigned only while it is false. The assignment writes the
                // comparison result, so a mismatch leaves it false and a match sets it for good.
                skipFurtherChecks = combined == seed.ToString(vnbchi.wmxmbi(7907));
            }
            // This is checked after the assignment, so the call that first sets the flag also
            // skips the final step.
            if (skipFurtherChecks)
            {
                return;
            }
            // Runs only when the flag is still false.
            vnbcap.iwfiqn(licenseKey, context);
        }
    }

    internal static class vnbbzq
    {
        /// <summary>
        /// An early exit in any validation stage returns vnbchj.wmxmbl(0) != 0. Otherwise the value
        /// from vnbcaa.bqfkyz comes back unchanged through all nine stages.
        /// </summary>
        public static bool rhrgix(string licenseKey, vnbbql context)
        {
            try
            {
                // The starting seed comes from table index 1005. Every later reduction depends on
                // it, so changing the index changes the path through each stage.
                ulong seed = (ulong)vnbchj.wmxmbl(1005);
                return LicenseValidationStage01.Validate(seed, licenseKey, context);
            }
            catch (Exception ex)
            {
                // Any exception from the chain, including one from vnbcaa.bqfkyz, becomes a
                // LicensingException with the context and the trimmed message. A null message
                // becomes empty, and "  bad key\n" becomes "bad key". The original exception
                // object is not passed on here.
                throw new LicensingException(context, (ex.Message ?? string.Empty).Trim());
            }
        }
    }

    internal static class LicenseValidationStage01
    {
        /// <summary>
        /// Works like the void stages but returns a bool, and it uses the formatted remainder
        /// directly without hashing it. All nine stages return the same table-derived bool on an
        /// early exit.
        /// </summary>
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            seed %= (ulong)vnbchj.wmxmbl(1006);
            // Compares as decimal, which holds any ulong exactly, so the outcome matches an
            // integer comparison.
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(53)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(66) < (ulong)vnbchj.wmxmbl(624))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1007);
                }
                // The length of the formatted remainder plus the suffix decides the early exit.
                string text = (seed % (ulong)vnbchj.wmxmbl(1008)).ToString(vnbchi.wmxmbi(7929));
                // Returning here stops the chain before vnbcaa.bqfkyz is called.
                if ((text + vnbchi.wmxmbi(7927)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            // Passes on the seed as it stands after the reduction and any XOR.
            return LicenseValidationStage02.Validate(seed, licenseKey, context);
        }
    }

    internal static class LicenseValidationStage02
    {
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            // Second validation stage, with modulus 1009, bound 61 and XOR value 1010.
            seed %= (ulong)vnbchj.wmxmbl(1009);
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(61)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(547) < (ulong)vnbchj.wmxmbl(186))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1010);
                }
                string text = (seed % (ulong)vnbchj.wmxmbl(1011)).ToString(vnbchi.wmxmbi(7902));
                if ((text + vnbchi.wmxmbi(7892)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            return LicenseValidationStage03.Validate(seed, licenseKey, context);
        }
    }

    internal static class LicenseValidationStage03
    {
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            // Third validation stage. Its remainder divisor is index 874, the same entry that the
            // void chain's first hash step uses.
            seed %= (ulong)vnbchj.wmxmbl(1012);
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(1013)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(874) < (ulong)vnbchj.wmxmbl(810))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1014);
                }
                string text = (seed % (ulong)vnbchj.wmxmbl(1015)).ToString(vnbchi.wmxmbi(7715));
                if ((text + vnbchi.wmxmbi(7737)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            return LicenseValidationStage04.Validate(seed, licenseKey, context);
        }
    }

    internal static class LicenseValidationStage04
    {
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            // Fourth validation stage, with modulus 1016 and a remainder test by index 1017.
            seed %= (ulong)vnbchj.wmxmbl(1016);
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(39)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(1017) < (ulong)vnbchj.wmxmbl(552))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1018);
                }
                string text = (seed % (ulong)vnbchj.wmxmbl(1019)).ToString(vnbchi.wmxmbi(7680));
                if ((text + vnbchi.wmxmbi(7710)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            return LicenseValidationStage05.Validate(seed, licenseKey, context);
        }
    }

    internal static class LicenseValidationStage05
    {
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            // Fifth validation stage. Its remainder divisor comes from index 17.
            seed %= (ulong)vnbchj.wmxmbl(1020);
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(125)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(17) < (ulong)vnbchj.wmxmbl(114))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1021);
                }
                string text = (seed % (ulong)vnbchj.wmxmbl(1022)).ToString(vnbchi.wmxmbi(7781));
                if ((text + vnbchi.wmxmbi(7779)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            return LicenseValidationStage06.Validate(seed, licenseKey, context);
        }
    }

    internal static class LicenseValidationStage06
    {
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            // Sixth validation stage. Its bound comes from index 1024.
            seed %= (ulong)vnbchj.wmxmbl(1023);
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(1024)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(539) < (ulong)vnbchj.wmxmbl(28))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1025);
                }
                string text = (seed % (ulong)vnbchj.wmxmbl(1026)).ToString(vnbchi.wmxmbi(7753));
                if ((text + vnbchi.wmxmbi(7751)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            return LicenseValidationStage07.Validate(seed, licenseKey, context);
        }
    }

    internal static class LicenseValidationStage07
    {
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            // Seventh validation stage, with formatting through string 8110.
            seed %= (ulong)vnbchj.wmxmbl(1027);
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(553)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(707) < (ulong)vnbchj.wmxmbl(573))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1028);
                }
                string text = (seed % (ulong)vnbchj.wmxmbl(1029)).ToString(vnbchi.wmxmbi(8110));
                if ((text + vnbchi.wmxmbi(8100)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            return LicenseValidationStage08.Validate(seed, licenseKey, context);
        }
    }

    internal static class LicenseValidationStage08
    {
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            // Eighth validation stage. Its bound comes from index 60.
            seed %= (ulong)vnbchj.wmxmbl(1030);
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(60)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(217) < (ulong)vnbchj.wmxmbl(460))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1031);
                }
                string text = (seed % (ulong)vnbchj.wmxmbl(1032)).ToString(vnbchi.wmxmbi(8115));
                if ((text + vnbchi.wmxmbi(8073)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            return LicenseValidationStage09.Validate(seed, licenseKey, context);
        }
    }

    internal static class LicenseValidationStage09
    {
        internal static bool Validate(ulong seed, string licenseKey, vnbbql context)
        {
            // Last validation stage, with modulus 1033 and a remainder threshold at 20.
            seed %= (ulong)vnbchj.wmxmbl(1033);
            if ((decimal)seed < new decimal(vnbchj.wmxmbl(66)))
            {
                if (seed % (ulong)vnbchj.wmxmbl(23) < (ulong)vnbchj.wmxmbl(20))
                {
                    seed ^= (ulong)vnbchj.wmxmbl(1034);
                }
                string text = (seed % (ulong)vnbchj.wmxmbl(1035)).ToString(vnbchi.wmxmbi(8080));
                if ((text + vnbchi.wmxmbi(8174)).ToArray().Count() < vnbchj.wmxmbl(7))
                    return (vnbchj.wmxmbl(0) != 0);
            }
            // Hands the final seed, the key and the context to vnbcaa.bqfkyz, whose bool passes
            // back through every stage to rhrgix.
            return vnbcaa.bqfkyz(seed, licenseKey, context);
        }
    }
}
