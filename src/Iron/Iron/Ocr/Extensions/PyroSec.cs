/*
 * Two chains of static stages pass a numeric seed through a fixed sequence of Run methods. Each
 * stage reduces the seed with modulo and sometimes XORs it, then uses the length of a formatted
 * string to decide whether to stop early or hand the seed to the next stage. The five neutral
 * stages return nothing; the last of them adds the current millisecond, keeps a process-wide
 * Settled flag, and calls xjirnk.rcvaut with the key and context until that flag is set.
 * FakeTraitCheck.Start seeds twenty-three boolean stages, whose last stage defers to
 * xjiriy.ubehhg, and turns any exception along the way into a LicensingException. Key and context
 * pass through every stage unchanged; only the seed is rewritten.
 */
namespace Iron.Ocr.Extensions
{
    using System;
    using System.Linq;

    /// <summary>
    /// First of the five neutral stages. Callers enter here with any seed, and every stage in this
    /// chain returns void, so the only effects visible outside come from the fifth stage.
    /// </summary>
    internal static class NeutralTraitCheck1
    {
        /// <summary>
        /// Every neutral stage has the same shape: reduce the seed, optionally XOR it, measure a
        /// string built from a remainder, then either return early or forward the possibly
        /// rewritten seed.
        /// </summary>
        internal static void Run(ulong seed, string key, xjirdg context)
        {
            // Reducing first keeps the seed below this stage's modulus. For example, a modulus of
            // 1000 would turn 123456 into 456. A lookup that yielded zero would make this modulo
            // throw DivideByZeroException, and nothing in the neutral chain catches it.
            seed = seed % (ulong)xjirwm.pdciqk(517);
            // Seeds at or above this bound skip the early-exit test entirely and go straight to
            // the next stage with only the modulo applied.
            if(seed < (ulong)xjirwm.pdciqk(518))
            {
                // The XOR is applied only when a second remainder falls below a threshold. It can
                // raise the value as well as lower it, as 5 ^ 3 gives 6, so the seed forwarded to
                // the next stage may exceed this stage's modulus.
                if(seed % (ulong)xjirwm.pdciqk(519) < (ulong)xjirwm.pdciqk(69)) seed = (seed ^ (ulong)xjirwm.pdciqk(520));
                // The hash is taken from the formatted remainder and does not feed back into seed.
                // String hash codes are not guaranteed to match across runtimes or processes, so
                // this test need not give the same answer on every run.
                var hashID = (seed % (ulong)xjirwm.pdciqk(521)).ToString(xjirwl.pdciqh(42214)).GetHashCode();
                // ToArray().Count() is simply the character count of the concatenation. An int
                // prints as 1 to 11 characters (11 for -2147483648), so the total is that width
                // plus the length of the appended string.
                if((hashID.ToString() + xjirwl.pdciqh(42216)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    // Returning here ends the whole neutral chain, so the fifth stage and its call
                    // to xjirnk.rcvaut are skipped for this call.
                    return;
                }
            }

            // go to next
            NeutralTraitCheck2.Run(seed, key, context);
        }
    }

    internal static class NeutralTraitCheck2
    {
        /// <summary>
        /// Same steps as the first stage with its own lookup indices. It receives the seed exactly
        /// as the first stage left it: reduced and possibly XOR-ed.
        /// </summary>
        internal static void Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(522);
            if(seed < (ulong)xjirwm.pdciqk(523))
            {
                // The XOR threshold here comes from lookup 8, where the first stage used lookup
                // 69.
                if(seed % (ulong)xjirwm.pdciqk(524) < (ulong)xjirwm.pdciqk(8)) seed = (seed ^ (ulong)xjirwm.pdciqk(525));
                var hashID = (seed % (ulong)xjirwm.pdciqk(79)).ToString(xjirwl.pdciqh(42227)).GetHashCode();
                if((hashID.ToString() + xjirwl.pdciqh(42233)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return;
                }
            }

            // go to next
            NeutralTraitCheck3.Run(seed, key, context);
        }
    }

    internal static class NeutralTraitCheck3
    {
        /// <summary>
        /// Third neutral stage, identical in form. Its remainder modulus uses lookup 453 instead of
        /// an index taken from the consecutive run its neighbours use.
        /// </summary>
        internal static void Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(526);
            if(seed < (ulong)xjirwm.pdciqk(527))
            {
                if(seed % (ulong)xjirwm.pdciqk(528) < (ulong)xjirwm.pdciqk(7)) seed = (seed ^ (ulong)xjirwm.pdciqk(529));
                var hashID = (seed % (ulong)xjirwm.pdciqk(453)).ToString(xjirwl.pdciqh(42180)).GetHashCode();
                if((hashID.ToString() + xjirwl.pdciqh(42182)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return;
                }
            }

            // go to next
            NeutralTraitCheck4.Run(seed, key, context);
        }
    }

    internal static class NeutralTraitCheck4
    {
        /// <summary>
        /// Fourth neutral stage. Falling through its early-exit test is the only way control
        /// reaches NeutralTraitCheck5.
        /// </summary>
        internal static void Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(530);
            if(seed < (ulong)xjirwm.pdciqk(531))
            {
                if(seed % (ulong)xjirwm.pdciqk(532) < (ulong)xjirwm.pdciqk(115)) seed = (seed ^ (ulong)xjirwm.pdciqk(533));
                var hashID = (seed % (ulong)xjirwm.pdciqk(534)).ToString(xjirwl.pdciqh(42193)).GetHashCode();
                if((hashID.ToString() + xjirwl.pdciqh(42199)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return;
                }
            }

            // go to next
            NeutralTraitCheck5.Run(seed, key, context);
        }
    }

    internal static class NeutralTraitCheck5
    {
        /// <summary>
        /// Static, so once it turns true it stays true for the rest of the process, and every later
        /// call to NeutralTraitCheck5.Run returns at once.
        /// </summary>
        internal static bool Settled;
        /// <summary>
        /// Unlike the earlier stages, this one never reduces the seed. Instead it mixes in the
        /// clock and decides whether to call xjirnk.rcvaut.
        /// </summary>
        internal static void Run(ulong seed, string key, xjirdg context)
        {
            // DateTime.Now.Millisecond ranges from 0 to 999, so numericDate exceeds the incoming
            // seed by at most 999. Calls made in different milliseconds usually produce different
            // values.
            var numericDate = (seed + (ulong)DateTime.Now.Millisecond);
            // dateCheck starts with the plain decimal digits of numericDate, followed by one
            // looked-up string, the key, and a second looked-up string.
            var dateCheck = numericDate.ToString() + xjirwl.pdciqh(42145) + key + xjirwl.pdciqh(42151);
            // The comparison runs only while Settled is false, so a single match is remembered. A
            // mismatch leaves the flag false, and the next call tries again with a new
            // millisecond.
            if(!Settled) Settled = (dateCheck == numericDate.ToString(xjirwl.pdciqh(42160)));
            // A fresh match and an earlier one both end the call here without reaching
            // xjirnk.rcvaut.
            if(Settled) return;

            // Reached on every call until Settled becomes true, passing key and context on
            // untouched.
            xjirnk.rcvaut(key, context);
        }
    }

    internal static class FakeTraitCheck
    {
        /// <summary>
        /// Entry point of the boolean chain; its result is whatever the first stage returns, which
        /// in turn is whatever the stage that stops returns.
        /// </summary>
        public static bool Start(string key, xjirdg context)
        {
            // Stages call each other directly, so this try covers the whole chain. An exception
            // from any of the twenty-three stages or from xjiriy.ubehhg ends up in the catch
            // below.
            try
            {
                // The starting seed is fixed by lookup 535. Callers cannot choose it, unlike in
                // the neutral chain, which takes the seed as an argument.
                ulong rhfxr47 = (ulong)xjirwm.pdciqk(535);
                return FakeTraitCheck1.Run(rhfxr47, key, context);
            } catch (Exception ex)
            {
                // A null message becomes an empty string before Trim, so the LicensingException
                // always receives a non-null message together with the caller's context.
                throw new EvtaLiaware.Exceptions.LicensingException(context, (ex.Message ?? "").Trim());
            }
        }
    }

    internal static class FakeTraitCheck1
    {
        /// <summary>
        /// Boolean stages mirror the neutral ones but differ in three ways: they compare the seed
        /// as decimal against the uncast lookup, they measure the formatted remainder instead of a
        /// hash, and they return a value.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(536);
            // Casting seed to decimal lets the comparison use the lookup result without a ulong
            // cast. A decimal holds every ulong value exactly, so the comparison loses no
            // precision.
            if((decimal)seed < xjirwm.pdciqk(537))
            {
                if(seed % (ulong)xjirwm.pdciqk(538) < (ulong)xjirwm.pdciqk(539)) seed = (seed ^ (ulong)xjirwm.pdciqk(540));
                // Here the formatted remainder itself is measured, not a hash code, so its length
                // depends only on the remainder and the looked-up format string.
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(541)).ToString(xjirwl.pdciqh(42166));
                // As in the neutral stages, ToArray().Count() is just the string's character
                // count, compared against lookup 7.
                if((xIdentifier + xjirwl.pdciqh(42172)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    // Every early exit in all twenty-three stages returns this same expression,
                    // xjirwm.pdciqk(0) != 0, never a stage-specific value.
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck2.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck2
    {
        /// <summary>
        /// The seed arriving here is already below the first stage's modulus unless the XOR
        /// enlarged it. If this modulus is larger than the seed, the modulo leaves the seed as it
        /// is.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(542);
            if((decimal)seed < xjirwm.pdciqk(543))
            {
                if(seed % (ulong)xjirwm.pdciqk(544) < (ulong)xjirwm.pdciqk(545)) seed = (seed ^ (ulong)xjirwm.pdciqk(546));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(547)).ToString(xjirwl.pdciqh(42131));
                if((xIdentifier + xjirwl.pdciqh(42137)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck3.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck3
    {
        /// <summary>
        /// The XOR guard in this stage takes the remainder modulo lookup 151 and compares it with
        /// lookup 105, indices that its neighbouring stages do not use.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(548);
            if((decimal)seed < xjirwm.pdciqk(549))
            {
                if(seed % (ulong)xjirwm.pdciqk(151) < (ulong)xjirwm.pdciqk(105)) seed = (seed ^ (ulong)xjirwm.pdciqk(550));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(551)).ToString(xjirwl.pdciqh(42096));
                if((xIdentifier + xjirwl.pdciqh(42098)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck4.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck4
    {
        /// <summary>
        /// Same pattern as before; lookup 410 supplies the modulus for the XOR guard here.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(552);
            if((decimal)seed < xjirwm.pdciqk(553))
            {
                if(seed % (ulong)xjirwm.pdciqk(410) < (ulong)xjirwm.pdciqk(554)) seed = (seed ^ (ulong)xjirwm.pdciqk(555));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(556)).ToString(xjirwl.pdciqh(42057));
                if((xIdentifier + xjirwl.pdciqh(42063)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck5.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck5
    {
        /// <summary>
        /// Fifth boolean stage. A seed that fails its bound moves on to the sixth stage with only
        /// this stage's modulo applied.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(557);
            if((decimal)seed < xjirwm.pdciqk(558))
            {
                if(seed % (ulong)xjirwm.pdciqk(559) < (ulong)xjirwm.pdciqk(471)) seed = (seed ^ (ulong)xjirwm.pdciqk(560));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(561)).ToString(xjirwl.pdciqh(42022));
                if((xIdentifier + xjirwl.pdciqh(42028)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck6.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck6
    {
        /// <summary>
        /// Its bound comes from lookup 563, the same lookup stage ten uses, so both stages cut off
        /// at one value even though their moduli differ.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(562);
            if((decimal)seed < xjirwm.pdciqk(563))
            {
                if(seed % (ulong)xjirwm.pdciqk(27) < (ulong)xjirwm.pdciqk(75)) seed = (seed ^ (ulong)xjirwm.pdciqk(564));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(565)).ToString(xjirwl.pdciqh(41986));
                if((xIdentifier + xjirwl.pdciqh(41992)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck7.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck7
    {
        /// <summary>
        /// Shares bound lookup 549 with stage three. Because the modulus before it differs, the
        /// same bound can let different remainders through.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(566);
            if((decimal)seed < xjirwm.pdciqk(549))
            {
                if(seed % (ulong)xjirwm.pdciqk(567) < (ulong)xjirwm.pdciqk(568)) seed = (seed ^ (ulong)xjirwm.pdciqk(569));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(570)).ToString(xjirwl.pdciqh(42015));
                if((xIdentifier + xjirwl.pdciqh(42469)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck8.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck8
    {
        /// <summary>
        /// Eighth stage. Its format and suffix strings come from lookups 42492 and 42434, outside
        /// the neighbouring numbering.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(571);
            if((decimal)seed < xjirwm.pdciqk(572))
            {
                if(seed % (ulong)xjirwm.pdciqk(573) < (ulong)xjirwm.pdciqk(574)) seed = (seed ^ (ulong)xjirwm.pdciqk(575));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(576)).ToString(xjirwl.pdciqh(42492));
                if((xIdentifier + xjirwl.pdciqh(42434)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck9.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck9
    {
        /// <summary>
        /// Ninth stage. Its XOR threshold reuses lookup 58, a low index like the thresholds in the
        /// neutral chain.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(577);
            if((decimal)seed < xjirwm.pdciqk(578))
            {
                if(seed % (ulong)xjirwm.pdciqk(579) < (ulong)xjirwm.pdciqk(58)) seed = (seed ^ (ulong)xjirwm.pdciqk(580));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(581)).ToString(xjirwl.pdciqh(42457));
                if((xIdentifier + xjirwl.pdciqh(42463)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck10.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck10
    {
        /// <summary>
        /// Tenth stage. It shares bound lookup 563 with stage six and uses lookup 16 as its XOR
        /// threshold.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(582);
            if((decimal)seed < xjirwm.pdciqk(563))
            {
                if(seed % (ulong)xjirwm.pdciqk(583) < (ulong)xjirwm.pdciqk(16)) seed = (seed ^ (ulong)xjirwm.pdciqk(584));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(585)).ToString(xjirwl.pdciqh(42421));
                if((xIdentifier + xjirwl.pdciqh(42427)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck11.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck11
    {
        /// <summary>
        /// Eleventh stage. Both its bound (lookup 61) and its XOR threshold (lookup 47) come from
        /// low lookup indices.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(586);
            if((decimal)seed < xjirwm.pdciqk(61))
            {
                if(seed % (ulong)xjirwm.pdciqk(587) < (ulong)xjirwm.pdciqk(47)) seed = (seed ^ (ulong)xjirwm.pdciqk(588));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(589)).ToString(xjirwl.pdciqh(42386));
                if((xIdentifier + xjirwl.pdciqh(42388)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck12.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck12
    {
        /// <summary>
        /// Twelfth stage. Its XOR threshold is lookup 558, which is also the bound in stage five.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(590);
            if((decimal)seed < xjirwm.pdciqk(591))
            {
                if(seed % (ulong)xjirwm.pdciqk(592) < (ulong)xjirwm.pdciqk(558)) seed = (seed ^ (ulong)xjirwm.pdciqk(593));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(594)).ToString(xjirwl.pdciqh(42347));
                if((xIdentifier + xjirwl.pdciqh(42349)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck13.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck13
    {
        /// <summary>
        /// Thirteenth stage. Its bound is lookup 65 and its XOR threshold is lookup 371.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(595);
            if((decimal)seed < xjirwm.pdciqk(65))
            {
                if(seed % (ulong)xjirwm.pdciqk(596) < (ulong)xjirwm.pdciqk(371)) seed = (seed ^ (ulong)xjirwm.pdciqk(597));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(598)).ToString(xjirwl.pdciqh(42307));
                if((xIdentifier + xjirwl.pdciqh(42309)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck14.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck14
    {
        /// <summary>
        /// Fourteenth stage. It shares bound lookup 600 with stage twenty-two.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(599);
            if((decimal)seed < xjirwm.pdciqk(600))
            {
                if(seed % (ulong)xjirwm.pdciqk(601) < (ulong)xjirwm.pdciqk(602)) seed = (seed ^ (ulong)xjirwm.pdciqk(603));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(604)).ToString(xjirwl.pdciqh(42332));
                if((xIdentifier + xjirwl.pdciqh(42274)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck15.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck15
    {
        /// <summary>
        /// Fifteenth stage, identical in form; lookup 84 sets its XOR threshold.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(605);
            if((decimal)seed < xjirwm.pdciqk(606))
            {
                if(seed % (ulong)xjirwm.pdciqk(607) < (ulong)xjirwm.pdciqk(84)) seed = (seed ^ (ulong)xjirwm.pdciqk(608));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(609)).ToString(xjirwl.pdciqh(42297));
                if((xIdentifier + xjirwl.pdciqh(42303)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck16.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck16
    {
        /// <summary>
        /// Sixteenth stage. Its XOR threshold uses lookup 74, and its XOR-guard modulus (lookup
        /// 612) reappears as stage twenty-two's threshold.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(610);
            if((decimal)seed < xjirwm.pdciqk(611))
            {
                if(seed % (ulong)xjirwm.pdciqk(612) < (ulong)xjirwm.pdciqk(74)) seed = (seed ^ (ulong)xjirwm.pdciqk(613));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(614)).ToString(xjirwl.pdciqh(42262));
                if((xIdentifier + xjirwl.pdciqh(42264)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck17.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck17
    {
        /// <summary>
        /// Seventeenth stage. From here on the format and suffix strings come from lookups in the
        /// 47000s.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(615);
            if((decimal)seed < xjirwm.pdciqk(616))
            {
                if(seed % (ulong)xjirwm.pdciqk(617) < (ulong)xjirwm.pdciqk(618)) seed = (seed ^ (ulong)xjirwm.pdciqk(619));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(620)).ToString(xjirwl.pdciqh(47855));
                if((xIdentifier + xjirwl.pdciqh(47861)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck18.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck18
    {
        /// <summary>
        /// Eighteenth stage. Its bound is lookup 273, shared with stage nineteen, and its XOR
        /// threshold lookup 545 matches stage two's.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(621);
            if((decimal)seed < xjirwm.pdciqk(273))
            {
                if(seed % (ulong)xjirwm.pdciqk(13) < (ulong)xjirwm.pdciqk(545)) seed = (seed ^ (ulong)xjirwm.pdciqk(622));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(623)).ToString(xjirwl.pdciqh(47820));
                if((xIdentifier + xjirwl.pdciqh(47822)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck19.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck19
    {
        /// <summary>
        /// Nineteenth stage. It reuses bound lookup 273 from stage eighteen, with its own modulus
        /// and XOR values.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(624);
            if((decimal)seed < xjirwm.pdciqk(273))
            {
                if(seed % (ulong)xjirwm.pdciqk(625) < (ulong)xjirwm.pdciqk(511)) seed = (seed ^ (ulong)xjirwm.pdciqk(626));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(627)).ToString(xjirwl.pdciqh(47781));
                if((xIdentifier + xjirwl.pdciqh(47787)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck20.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck20
    {
        /// <summary>
        /// Twentieth stage. Its bound is lookup 24 and its XOR threshold is lookup 59.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(628);
            if((decimal)seed < xjirwm.pdciqk(24))
            {
                if(seed % (ulong)xjirwm.pdciqk(629) < (ulong)xjirwm.pdciqk(59)) seed = (seed ^ (ulong)xjirwm.pdciqk(630));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(631)).ToString(xjirwl.pdciqh(47746));
                if((xIdentifier + xjirwl.pdciqh(47748)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck21.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck21
    {
        /// <summary>
        /// Twenty-first stage. Its bound is lookup 607, which stage fifteen uses as its XOR-guard
        /// modulus.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(632);
            if((decimal)seed < xjirwm.pdciqk(607))
            {
                if(seed % (ulong)xjirwm.pdciqk(633) < (ulong)xjirwm.pdciqk(634)) seed = (seed ^ (ulong)xjirwm.pdciqk(635));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(636)).ToString(xjirwl.pdciqh(47771));
                if((xIdentifier + xjirwl.pdciqh(47773)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck22.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck22
    {
        /// <summary>
        /// Twenty-second stage. Its bound is lookup 600, as in stage fourteen, and its XOR
        /// threshold is lookup 612.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(637);
            if((decimal)seed < xjirwm.pdciqk(600))
            {
                if(seed % (ulong)xjirwm.pdciqk(638) < (ulong)xjirwm.pdciqk(612)) seed = (seed ^ (ulong)xjirwm.pdciqk(639));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(640)).ToString(xjirwl.pdciqh(47732));
                if((xIdentifier + xjirwl.pdciqh(47734)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return FakeTraitCheck23.Run(seed, key, context);
        }
    }

    internal static class FakeTraitCheck23
    {
        /// <summary>
        /// Last boolean stage. When its early exit does not fire, the chain's result comes from
        /// xjiriy.ubehhg, which receives the final seed along with the unchanged key and context.
        /// </summary>
        internal static bool Run(ulong seed, string key, xjirdg context)
        {
            seed = seed % (ulong)xjirwm.pdciqk(641);
            if((decimal)seed < xjirwm.pdciqk(32))
            {
                if(seed % (ulong)xjirwm.pdciqk(642) < (ulong)xjirwm.pdciqk(643)) seed = (seed ^ (ulong)xjirwm.pdciqk(644));
                var xIdentifier = (seed % (ulong)xjirwm.pdciqk(645)).ToString(xjirwl.pdciqh(47693));
                if((xIdentifier + xjirwl.pdciqh(47695)).ToArray().Count() < xjirwm.pdciqk(7))
                {
                    return xjirwm.pdciqk(0) != 0;
                }
            }

            // go to next
            return xjiriy.ubehhg(seed, key, context);
        }
    }
}
