/*
 * Two chains of static stages, each of which passes a ulong seed along with the license key and
 * product. The validation chain begins in LicenseValidation.Validate, which takes its start seed
 * from xxbqjf.qidouc and runs it through ValidationStage1 to ValidationStage22. Each stage reduces
 * and may alter the seed, then may return a boolean early; otherwise it hands the seed to the next
 * stage, and the last stage hands it to xxbqbp.yyawxd. Any exception along that path comes back
 * out of Validate as a LicensingException. The notice chain runs NoticeStage1 to NoticeStage6 into
 * NoticeDispatcher, which calls xxbqbr.bjpwdx unless the shared static Suppressed flag is set.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;



namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First notice stage. Its seed changes carry into every later stage, so the stage order sets
    /// the value NoticeDispatcher finally sees.
    /// </summary>
    internal static class NoticeStage1
    {

        /// <summary>
        /// Returns nothing; the only effect is whether the seed reaches the next stage, and in what
        /// form.
        /// </summary>
        internal static void Forward(ulong seed, string licenseKey, xxbprn product)
        {
            // Brings the seed into the range of the looked-up modulus, so with a modulus of 7 a
            // seed of 20 becomes 6. A zero modulus throws DivideByZeroException, and nothing in
            // the notice chain catches it. An int lookup that is negative is sign-extended by the
            // (long) cast and then becomes a very large ulong.
            seed %= (ulong)(long)xxbqjf.qidouc(1005);
            // Seeds at or above this threshold skip the block and go forward with only the modulo
            // applied.
            if (seed < (ulong)(long)xxbqjf.qidouc(1006))
            {
                // A second modulo picks out a sub-range of seeds to be altered before the length
                // test.
                if (seed % (ulong)(long)xxbqjf.qidouc(1007) < (ulong)(long)xxbqjf.qidouc(32))
                {
                    // The direct int-to-ulong cast sign-extends, so a negative lookup such as -1
                    // becomes all ones and flips all 64 bits of the seed.
                    seed ^= (ulong)xxbqjf.qidouc(1008);
                }

                // The format string comes from xxbqje.qidotz; only the reduced value is formatted,
                // and the seed itself is not changed here.
                string text = (seed % (ulong)(long)xxbqjf.qidouc(1009)).ToString(xxbqje.qidotz(42160));
                // The text measured is the decimal form of the formatted string's hash code plus a
                // suffix, and ToArray().Count() is simply its character count. String hash codes
                // on .NET Core differ between process runs, so this length can differ too, for
                // example 11 characters for "-1234567890" against 1 character for "7", before the
                // suffix is added.
                if ((text.GetHashCode().ToString() + xxbqje.qidotz(42166)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    // Ends the whole notice chain here, so NoticeDispatcher is not called for this
                    // seed.
                    return;
                }
            }

            // The seed passed on includes the modulo and any XOR applied above.
            NoticeStage2.Forward(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Second notice stage, with the same reduce, alter and measure steps but its own lookup
    /// indices.
    /// </summary>
    internal static class NoticeStage2
    {

        internal static void Forward(ulong seed, string licenseKey, xxbprn product)
        {
            // A zero modulus throws here as well, before any test runs.
            seed %= (ulong)(long)xxbqjf.qidouc(1010);
            if (seed < (ulong)(long)xxbqjf.qidouc(1011))
            {
                // The altered sub-range is chosen by the remainder against a separate lookup, not
                // by the seed itself.
                if (seed % (ulong)(long)xxbqjf.qidouc(1012) < (ulong)(long)xxbqjf.qidouc(32))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1013);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(744)).ToString(xxbqje.qidotz(42057));
                // The hash-based length test can pass in one process and fail in another for the
                // same seed.
                if ((text.GetHashCode().ToString() + xxbqje.qidotz(42063)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return;
                }
            }

            // Forwards the possibly XORed seed to stage three.
            NoticeStage3.Forward(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Third notice stage; same shape as the previous stages.
    /// </summary>
    internal static class NoticeStage3
    {

        internal static void Forward(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1014);
            if (seed < (ulong)(long)xxbqjf.qidouc(1015))
            {
                // In this stage the comparison bound for the sub-range comes from lookup 4 rather
                // than 32.
                if (seed % (ulong)(long)xxbqjf.qidouc(1016) < (ulong)(long)xxbqjf.qidouc(4))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1017);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1018)).ToString(xxbqje.qidotz(42054));
                // Returning here stops the chain before stages four to six and the dispatcher.
                if ((text.GetHashCode().ToString() + xxbqje.qidotz(42052)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return;
                }
            }

            NoticeStage4.Forward(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Fourth notice stage.
    /// </summary>
    internal static class NoticeStage4
    {

        internal static void Forward(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1019);
            if (seed < (ulong)(long)xxbqjf.qidouc(1020))
            {
                // The sub-range test uses lookups 101 and 14; a seed only gets the XOR if its
                // remainder falls below the second value.
                if (seed % (ulong)(long)xxbqjf.qidouc(101) < (ulong)(long)xxbqjf.qidouc(14))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1021);
                }

                // The remainder modulus for the formatted text differs from the one that reduced
                // the seed at the top of the method.
                string text = (seed % (ulong)(long)xxbqjf.qidouc(400)).ToString(xxbqje.qidotz(42079));
                if ((text.GetHashCode().ToString() + xxbqje.qidotz(42077)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return;
                }
            }

            NoticeStage5.Forward(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Fifth notice stage.
    /// </summary>
    internal static class NoticeStage5
    {

        internal static void Forward(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1022);
            if (seed < (ulong)(long)xxbqjf.qidouc(1023))
            {
                // Lookups 678 and 35 decide whether the XOR is applied.
                if (seed % (ulong)(long)xxbqjf.qidouc(678) < (ulong)(long)xxbqjf.qidouc(35))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1024);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1025)).ToString(xxbqje.qidotz(42068));
                // The appended suffix counts toward the length that is compared with lookup 6.
                if ((text.GetHashCode().ToString() + xxbqje.qidotz(42090)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return;
                }
            }

            NoticeStage6.Forward(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Last notice stage before dispatch.
    /// </summary>
    internal static class NoticeStage6
    {

        internal static void Forward(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1026);
            if (seed < (ulong)(long)xxbqjf.qidouc(1027))
            {
                // Stages five and six share the bound from lookup 35 but use different moduli.
                if (seed % (ulong)(long)xxbqjf.qidouc(706) < (ulong)(long)xxbqjf.qidouc(35))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1028);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1029)).ToString(xxbqje.qidotz(42093));
                if ((text.GetHashCode().ToString() + xxbqje.qidotz(42083)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return;
                }
            }

            // The seed reaching the dispatcher has passed through all six reductions in order.
            NoticeDispatcher.Dispatch(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Final step of the notice chain. It holds the only state the chains share and makes the
    /// outward call.
    /// </summary>
    internal static class NoticeDispatcher
    {

        /// <summary>
        /// Static, so it is shared by all callers and starts as false. Dispatch only ever sets it
        /// to true, and once it is true Dispatch returns without calling out. Reads and writes are
        /// not synchronized.
        /// </summary>
        internal static bool Suppressed;


        /// <summary>
        /// Called only with a seed that has passed all six notice stages.
        /// </summary>
        internal static void Dispatch(ulong seed, string licenseKey, xxbprn product)
        {
            // Adds the current wall-clock millisecond (0 to 999), so the seed differs from call to
            // call. The ulong addition wraps silently if the seed is near ulong.MaxValue.
            seed += (ulong)DateTime.Now.Millisecond;
            // Concatenation turns a null licenseKey into an empty segment, so a null key does not
            // throw here.
            string text = seed + xxbqje.qidotz(42106) + licenseKey + xxbqje.qidotz(42104);
            if (!Suppressed)
            {
                // Evaluated only while the flag is still false. The flag becomes true only when
                // the composed text equals the seed formatted with a looked-up format string.
                Suppressed = text == seed.ToString(xxbqje.qidotz(42097));
            }

            // Checked again after the assignment, so the call that first sets the flag also skips
            // the outward call.
            if (Suppressed)
            {
                return;
            }

            // Reached only when the flag is false.
            xxbqbr.bjpwdx(licenseKey, product);
        }
    }
    /// <summary>
    /// Entry point of the validation chain.
    /// </summary>
    internal static class LicenseValidation
    {

        /// <summary>
        /// Returns the boolean from the first stage that stops early, or otherwise from
        /// xxbqbp.yyawxd at the end of stage 22.
        /// </summary>
        public static bool Validate(string licenseKey, xxbprn product)
        {
            try
            {
                // The starting seed is the lookup value cast straight to ulong, so a negative
                // lookup becomes a large value.
                ulong num = (ulong)xxbqjf.qidouc(1030);
                return ValidationStage1.Check(num, licenseKey, product);
            }
            catch (Exception ex)
            {
                // Wraps any failure from the stages, including a DivideByZeroException from a zero
                // modulus, into a LicensingException for the given product. A null message becomes
                // an empty string, and surrounding whitespace is trimmed.
                throw new LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
    /// <summary>
    /// First validation stage. It differs from the notice stages in two ways: the threshold is
    /// compared as a decimal, and the formatted text is measured directly instead of through its
    /// hash code.
    /// </summary>
    internal static class ValidationStage1
    {

        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1031);
            // Converting a ulong to decimal is exact, so even seeds above long.MaxValue compare
            // correctly against the int lookup.
            if ((decimal)seed < new decimal(xxbqjf.qidouc(88)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(124) < (ulong)(long)xxbqjf.qidouc(654))
                {
                    // The XOR happens before formatting, so the text measured below reflects the
                    // altered seed.
                    seed ^= (ulong)xxbqjf.qidouc(1032);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1033)).ToString(xxbqje.qidotz(42103));
                // No hash code is involved, so for the same lookups and seed the result is the
                // same in every process.
                if ((text + xxbqje.qidotz(42101)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    // The early result is whatever lookup 0 yields, compared with zero; it is not
                    // a fixed literal.
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            // Continues with the seed as changed by this stage.
            return ValidationStage2.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage2
    {

        /// <summary>
        /// Second validation stage; same structure with its own lookups.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1034);
            // Seeds at or above the decimal threshold skip straight to stage three.
            if ((decimal)seed < new decimal(xxbqjf.qidouc(119)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(582) < (ulong)(long)xxbqjf.qidouc(228))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1035);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1036)).ToString(xxbqje.qidotz(42008));
                if ((text + xxbqje.qidotz(42014)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    // Returning here means stages three to twenty-two are never run.
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage3.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage3
    {

        /// <summary>
        /// Third validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1037);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(1038)))
            {
                // Lookups 900 and 838 select which seeds are XORed.
                if (seed % (ulong)(long)xxbqjf.qidouc(900) < (ulong)(long)xxbqjf.qidouc(838))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1039);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1040)).ToString(xxbqje.qidotz(42029));
                if ((text + xxbqje.qidotz(42019)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage4.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage4
    {

        /// <summary>
        /// Fourth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1041);
            // The threshold here comes from lookup 31.
            if ((decimal)seed < new decimal(xxbqjf.qidouc(31)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(1042) < (ulong)(long)xxbqjf.qidouc(43))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1043);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1044)).ToString(xxbqje.qidotz(42038));
                if ((text + xxbqje.qidotz(42036)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage5.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage5
    {

        /// <summary>
        /// Fifth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1045);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(168)))
            {
                // A remainder modulo lookup 19 is compared with lookup 159 to select the XOR.
                if (seed % (ulong)(long)xxbqjf.qidouc(19) < (ulong)(long)xxbqjf.qidouc(159))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1046);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1047)).ToString(xxbqje.qidotz(42459));
                if ((text + xxbqje.qidotz(42457)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage6.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage6
    {

        /// <summary>
        /// Sixth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1048);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(1049)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(575) < (ulong)(long)xxbqjf.qidouc(33))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1050);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1051)).ToString(xxbqje.qidotz(42479));
                // As in every stage, the length compared is the formatted remainder plus the
                // suffix, measured against lookup 6.
                if ((text + xxbqje.qidotz(42477)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage7.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage7
    {

        /// <summary>
        /// Seventh validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1052);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(587)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(736) < (ulong)(long)xxbqjf.qidouc(605))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1053);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1054)).ToString(xxbqje.qidotz(42480));
                if ((text + xxbqje.qidotz(42486)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage8.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage8
    {

        /// <summary>
        /// Eighth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1055);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(109)))
            {
                // Whether a seed is XORed depends on its remainder modulo lookup 40.
                if (seed % (ulong)(long)xxbqjf.qidouc(40) < (ulong)(long)xxbqjf.qidouc(498))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1056);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1057)).ToString(xxbqje.qidotz(42373));
                if ((text + xxbqje.qidotz(42395)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage9.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage9
    {

        /// <summary>
        /// Ninth validation stage; it shares threshold lookup 124 with stage 22.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1058);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(124)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(52) < (ulong)(long)xxbqjf.qidouc(27))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1059);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1060)).ToString(xxbqje.qidotz(42414));
                if ((text + xxbqje.qidotz(42412)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage10.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage10
    {

        /// <summary>
        /// Tenth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1061);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(97)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(159) < (ulong)(long)xxbqjf.qidouc(93))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1062);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1063)).ToString(xxbqje.qidotz(42419));
                if ((text + xxbqje.qidotz(42417)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage11.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage11
    {

        /// <summary>
        /// Eleventh validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1064);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(51)))
            {
                // The XOR bound comes from lookup 1065, which is used only here.
                if (seed % (ulong)(long)xxbqjf.qidouc(55) < (ulong)(long)xxbqjf.qidouc(1065))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1066);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1067)).ToString(xxbqje.qidotz(42311));
                if ((text + xxbqje.qidotz(42309)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage12.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage12
    {

        /// <summary>
        /// Twelfth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1068);
            // Uses lookup 15 as its threshold, while stage 14 uses the same lookup as a modulus.
            if ((decimal)seed < new decimal(xxbqjf.qidouc(15)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(1069) < (ulong)(long)xxbqjf.qidouc(108))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1070);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1071)).ToString(xxbqje.qidotz(42347));
                if ((text + xxbqje.qidotz(42345)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage13.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage13
    {

        /// <summary>
        /// Thirteenth validation stage; its XOR bound, lookup 1073, is shared with stage 19.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1072);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(118)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(18) < (ulong)(long)xxbqjf.qidouc(1073))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1074);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1075)).ToString(xxbqje.qidotz(42364));
                if ((text + xxbqje.qidotz(42354)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage14.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage14
    {

        /// <summary>
        /// Fourteenth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1076);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(53)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(15) < (ulong)(long)xxbqjf.qidouc(39))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1077);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1078)).ToString(xxbqje.qidotz(42241));
                if ((text + xxbqje.qidotz(42247)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage15.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage15
    {

        /// <summary>
        /// Fifteenth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1079);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(46)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(107) < (ulong)(long)xxbqjf.qidouc(1080))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1081);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1082)).ToString(xxbqje.qidotz(42282));
                if ((text + xxbqje.qidotz(42280)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage16.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage16
    {

        /// <summary>
        /// Sixteenth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1083);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(186)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(103) < (ulong)(long)xxbqjf.qidouc(91))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1084);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1085)).ToString(xxbqje.qidotz(42303));
                if ((text + xxbqje.qidotz(42731)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage17.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage17
    {

        /// <summary>
        /// Seventeenth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1086);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(94)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(158) < (ulong)(long)xxbqjf.qidouc(1087))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1088);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1089)).ToString(xxbqje.qidotz(42644));
                if ((text + xxbqje.qidotz(42666)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage18.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage18
    {

        /// <summary>
        /// Eighteenth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1090);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(604)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(1091) < (ulong)(long)xxbqjf.qidouc(594))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1092);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1093)).ToString(xxbqje.qidotz(42681));
                if ((text + xxbqje.qidotz(42605)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage19.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage19
    {

        /// <summary>
        /// Nineteenth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1094);
            // The threshold here is lookup 959.
            if ((decimal)seed < new decimal(xxbqjf.qidouc(959)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(587) < (ulong)(long)xxbqjf.qidouc(1073))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1095);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1096)).ToString(xxbqje.qidotz(42529));
                if ((text + xxbqje.qidotz(42535)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage20.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage20
    {

        /// <summary>
        /// Twentieth validation stage.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1097);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(42)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(570) < (ulong)(long)xxbqjf.qidouc(633))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1098);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1099)).ToString(xxbqje.qidotz(42954));
                if ((text + xxbqje.qidotz(42952)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage21.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage21
    {

        /// <summary>
        /// Twenty-first validation stage. Its format and suffix strings come from indices in the
        /// 47000s rather than the 42000s used by the earlier stages.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1100);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(111)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(1101) < (ulong)(long)xxbqjf.qidouc(1102))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1103);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1104)).ToString(xxbqje.qidotz(47462));
                if ((text + xxbqje.qidotz(47482)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            return ValidationStage22.Check(seed, licenseKey, product);
        }
    }
    internal static class ValidationStage22
    {

        /// <summary>
        /// Last validation stage. It stops early in the same way as the others, and otherwise hands
        /// off to xxbqbp.yyawxd.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc(1105);
            if ((decimal)seed < new decimal(xxbqjf.qidouc(124)))
            {
                if (seed % (ulong)(long)xxbqjf.qidouc(1106) < (ulong)(long)xxbqjf.qidouc(158))
                {
                    seed ^= (ulong)xxbqjf.qidouc(1107);
                }

                string text = (seed % (ulong)(long)xxbqjf.qidouc(1108)).ToString(xxbqje.qidotz(47363));
                if ((text + xxbqje.qidotz(47367)).ToArray().Count() < xxbqjf.qidouc(6))
                {
                    return xxbqjf.qidouc(0) != 0;
                }
            }

            // Whatever this call returns or throws becomes the result of Validate, and a throw is
            // wrapped there into a LicensingException.
            return xxbqbp.yyawxd(seed, licenseKey, product);
        }
    }
}
