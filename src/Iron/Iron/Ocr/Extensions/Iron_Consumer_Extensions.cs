/*
 * Runs two chains of license checks built from many small static classes. Each class reduces a
 * 64-bit seed modulo a value from the rdlfrk.ifhtmb table, may XOR it, and then either returns
 * early or hands the altered seed to the next class. The first chain starts at rdlfka.frcxxp,
 * carries the key, an rdlflv license and an out message, and ends in rdlfkq.uahkqs, which checks a
 * cached static flag before delegating to rdlflq.thakev. The second chain is entered through
 * rdlfkr.pimkyp, which seeds it from the table, passes only the license's gfuibz DateTime, and
 * wraps any exception in a LicensingException; it runs rdlfks through rdlfky and ends in
 * rdlfkz.dboyej. Each stage receives the seed left by the one before, so the order of the chain
 * decides every intermediate value.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First link of the message-producing chain; every class down to rdlfkq has the same shape and
    /// differs only in the table indices it reads and the method it forwards to.
    /// </summary>
    internal static class rdlfka
    {
        /// <summary>
        /// Either settles the result here, with a message built from the seed, or passes the
        /// reduced seed, the untouched key and the license on to rdlfkb.wsbtcn, whose outcome it
        /// returns as is.
        /// </summary>
        internal static bool frcxxp(ulong seed, string key, rdlflv license, out string message)
        {
            // The remainder is always smaller than the divisor, so later comparisons work on a
            // bounded value; a zero table entry would throw DivideByZeroException, which
            // propagates because this chain has no catch.
            seed %= (ulong)rdlfrk.ifhtmb(505);
            // Seeds at or above this threshold skip the early-exit block entirely and go to the
            // next stage with only the modulo applied.
            if (seed < (ulong)rdlfrk.ifhtmb(506))
            {
                // The XOR is conditional, so two seeds that share a remainder here can still
                // diverge before the next stage reduces them again.
                if (seed % (ulong)rdlfrk.ifhtmb(507) < (ulong)rdlfrk.ifhtmb(47))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(508);
                }
                // String.GetHashCode returns an int, and on runtimes that randomize string hashes
                // per process, the hash, and so the branch below, can change between runs for the
                // same seed.
                var hash = (seed % (ulong)rdlfrk.ifhtmb(509)).ToString(rdlfrj.ifhtly(32487)).GetHashCode();
                // Adding an int to a string concatenates them, so this counts the hash's decimal
                // digits plus the suffix; for example, a hash of -12345 contributes six
                // characters, including the minus sign, before the suffix length is added.
                if ((hash + rdlfrj.ifhtly(32483)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    // The message is formatted from the seed after any XOR, not from the value the
                    // caller passed in.
                    message = string.Format(rdlfrj.ifhtly(32490), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    // The result is whether table entry 1 is nonzero; the out parameter is
                    // assigned just above, as C# requires on every return path, while the
                    // forwarding path gets it from the callee.
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // The seed is passed on already reduced and possibly XORed, so the next stage's modulo
            // works on this value, not on the caller's.
            return rdlfkb.wsbtcn(seed, key, license, out message);
        }
    }

    internal static class rdlfkb
    {
        /// <summary>
        /// Same steps as frcxxp with its own table indices; it reaches ojkmtq only when the
        /// early-exit test fails or the seed is above the threshold.
        /// </summary>
        internal static bool wsbtcn(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(510);
            if (seed < (ulong)rdlfrk.ifhtmb(511))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(512) < (ulong)rdlfrk.ifhtmb(47))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(513);
                }
                // The remainder is rendered with a format string from rdlfrj before hashing, so
                // the format affects which hash, and hence which branch, results.
                var hash = (seed % (ulong)rdlfrk.ifhtmb(514)).ToString(rdlfrj.ifhtly(32435)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32447)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32422), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Continues the chain into rdlfkc with the seed as modified here.
            return rdlfkc.ojkmtq(seed, key, license, out message);
        }
    }

    internal static class rdlfkc
    {
        internal static bool ojkmtq(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(515);
            if (seed < (ulong)rdlfrk.ifhtmb(516))
            {
                // This stage compares against table entry 3 rather than 47, so the XOR condition
                // differs from the first two stages.
                if (seed % (ulong)rdlfrk.ifhtmb(517) < (ulong)rdlfrk.ifhtmb(3))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(518);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(519)).ToString(rdlfrj.ifhtly(32399)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32395)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32626), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkd; the key and license are never read in these stages, only carried
            // along.
            return rdlfkd.tcotbs(seed, key, license, out message);
        }
    }

    internal static class rdlfkd
    {
        internal static bool tcotbs(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(520);
            if (seed < (ulong)rdlfrk.ifhtmb(521))
            {
                // Table entry 12 serves here both as the XOR threshold and, below, as the length
                // bound.
                if (seed % (ulong)rdlfrk.ifhtmb(522) < (ulong)rdlfrk.ifhtmb(12))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(523);
                }
                // Table entry 27 is the divisor for the value that gets hashed.
                var hash = (seed % (ulong)rdlfrk.ifhtmb(27)).ToString(rdlfrj.ifhtly(32580)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32589)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32587), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfke.sfeqkx.
            return rdlfke.sfeqkx(seed, key, license, out message);
        }
    }

    internal static class rdlfke
    {
        internal static bool sfeqkx(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(524);
            if (seed < (ulong)rdlfrk.ifhtmb(525))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(526) < (ulong)rdlfrk.ifhtmb(3))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(527);
                }
                // Hashes the remainder formatted with this stage's own rdlfrj string.
                var hash = (seed % (ulong)rdlfrk.ifhtmb(528)).ToString(rdlfrj.ifhtly(32535)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32521)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32759), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkf.cojubu.
            return rdlfkf.cojubu(seed, key, license, out message);
        }
    }

    internal static class rdlfkf
    {
        internal static bool cojubu(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(529);
            if (seed < (ulong)rdlfrk.ifhtmb(530))
            {
                // Table entry 32 is the XOR threshold here; it is used again in the rdlfkg, rdlfkj
                // and rdlfkl stages.
                if (seed % (ulong)rdlfrk.ifhtmb(531) < (ulong)rdlfrk.ifhtmb(32))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(532);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(533)).ToString(rdlfrj.ifhtly(32743)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32739)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32706), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkg.mghnyh.
            return rdlfkg.mghnyh(seed, key, license, out message);
        }
    }

    internal static class rdlfkg
    {
        internal static bool mghnyh(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(534);
            if (seed < (ulong)rdlfrk.ifhtmb(535))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(536) < (ulong)rdlfrk.ifhtmb(32))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(537);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(225)).ToString(rdlfrj.ifhtly(32359)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32355)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32362), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkh.rtrqoo.
            return rdlfkh.rtrqoo(seed, key, license, out message);
        }
    }

    internal static class rdlfkh
    {
        internal static bool rtrqoo(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(538);
            if (seed < (ulong)rdlfrk.ifhtmb(539))
            {
                // Reuses table entry 512, the same modulus rdlfkb applies, but with threshold 3.
                if (seed % (ulong)rdlfrk.ifhtmb(512) < (ulong)rdlfrk.ifhtmb(3))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(540);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(140)).ToString(rdlfrj.ifhtly(32320)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32307)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32315), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfki.brsqlw.
            return rdlfki.brsqlw(seed, key, license, out message);
        }
    }

    internal static class rdlfki
    {
        internal static bool brsqlw(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(541);
            if (seed < (ulong)rdlfrk.ifhtmb(542))
            {
                // Threshold entry 2 applies here.
                if (seed % (ulong)rdlfrk.ifhtmb(543) < (ulong)rdlfrk.ifhtmb(2))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(544);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(545)).ToString(rdlfrj.ifhtly(32278)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32264)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32502), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkj.gukapd.
            return rdlfkj.gukapd(seed, key, license, out message);
        }
    }

    internal static class rdlfkj
    {
        internal static bool gukapd(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(546);
            if (seed < (ulong)rdlfrk.ifhtmb(547))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(548) < (ulong)rdlfrk.ifhtmb(32))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(549);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(550)).ToString(rdlfrj.ifhtly(32481)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32475)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32450), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkk.batnrj.
            return rdlfkk.batnrj(seed, key, license, out message);
        }
    }

    internal static class rdlfkk
    {
        internal static bool batnrj(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(551);
            if (seed < (ulong)rdlfrk.ifhtmb(552))
            {
                // Table entries 215 and 48 set this stage's XOR condition.
                if (seed % (ulong)rdlfrk.ifhtmb(215) < (ulong)rdlfrk.ifhtmb(48))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(553);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(554)).ToString(rdlfrj.ifhtly(32445)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32407)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32414), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkl.ykjvbx.
            return rdlfkl.ykjvbx(seed, key, license, out message);
        }
    }

    internal static class rdlfkl
    {
        internal static bool ykjvbx(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(555);
            if (seed < (ulong)rdlfrk.ifhtmb(556))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(557) < (ulong)rdlfrk.ifhtmb(32))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(558);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(559)).ToString(rdlfrj.ifhtly(32393)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32611)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32618), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkm.gfsvdf.
            return rdlfkm.gfsvdf(seed, key, license, out message);
        }
    }

    internal static class rdlfkm
    {
        internal static bool gfsvdf(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(560);
            if (seed < (ulong)rdlfrk.ifhtmb(561))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(562) < (ulong)rdlfrk.ifhtmb(3))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(563);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(400)).ToString(rdlfrj.ifhtly(32602)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32582)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32548), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkn.brmjpo.
            return rdlfkn.brmjpo(seed, key, license, out message);
        }
    }

    internal static class rdlfkn
    {
        internal static bool brmjpo(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(564);
            if (seed < (ulong)rdlfrk.ifhtmb(565))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(566) < (ulong)rdlfrk.ifhtmb(48))
                {
                    // The XOR mask comes from table entry 107, outside the run of consecutive
                    // indices the neighbouring stages read.
                    seed ^= (ulong)rdlfrk.ifhtmb(107);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(567)).ToString(rdlfrj.ifhtly(32533)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32529)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32536), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfko.lqgxyo.
            return rdlfko.lqgxyo(seed, key, license, out message);
        }
    }

    internal static class rdlfko
    {
        internal static bool lqgxyo(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(568);
            if (seed < (ulong)rdlfrk.ifhtmb(569))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(570) < (ulong)rdlfrk.ifhtmb(14))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(571);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(572)).ToString(rdlfrj.ifhtly(32737)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32746)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32722), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkp.lhrobe.
            return rdlfkp.lhrobe(seed, key, license, out message);
        }
    }

    internal static class rdlfkp
    {
        internal static bool lhrobe(ulong seed, string key, rdlflv license, out string message)
        {
            seed %= (ulong)rdlfrk.ifhtmb(573);
            if (seed < (ulong)rdlfrk.ifhtmb(574))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(575) < (ulong)rdlfrk.ifhtmb(12))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(576);
                }
                var hash = (seed % (ulong)rdlfrk.ifhtmb(577)).ToString(rdlfrj.ifhtly(32701)).GetHashCode();
                if ((hash + rdlfrj.ifhtly(32660)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(32659), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to the last stage, rdlfkq.uahkqs, which works differently from the stages
            // before it.
            return rdlfkq.uahkqs(seed, key, license, out message);
        }
    }

    /// <summary>
    /// Final stage of the first chain; unlike the stages before it, it reads the clock, keeps state
    /// between calls and actually uses the key and license.
    /// </summary>
    internal static class rdlfkq
    {
        /// <summary>
        /// Static flag shared by every call in the process; uahkqs only ever sets it from false to
        /// the comparison result, so once true it stays true.
        /// </summary>
        internal static bool cckued;


        internal static bool uahkqs(ulong seed, string key, rdlflv license, out string message)
        {
            // Adding the current millisecond (0 to 999) makes the seed, and therefore the
            // comparison below, depend on the time of the call.
            seed += (ulong)DateTime.Now.Millisecond;
            // A ulong plus a string concatenates: the seed's default decimal text followed by the
            // key and license formatted through an rdlfrj string.
            var test = seed + string.Format(rdlfrj.ifhtly(31865), key, license);
            // The comparison runs only while the flag is false, so once it has matched, later
            // calls skip it and take the branch below directly.
            if (!cckued)
            {
                cckued = test == seed.ToString(rdlfrj.ifhtly(31813));
            }
            if (cckued)
            {
                // On the cached path the message is built from the license, not the seed.
                message = string.Format(rdlfrj.ifhtly(31815), license);
                message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                // This exit reports whether table entry 0 is nonzero, unlike the earlier stages,
                // which test entry 1.
                return rdlfrk.ifhtmb(0) != 0;
            }
            // When the flag is false, both the result and the message come from rdlflq.thakev,
            // which receives only the key and license, not the seed.
            return rdlflq.thakev(key, license, out message);
        }
    }

    internal static class rdlfkr
    {
        /// <summary>
        /// Public entry to the second chain: it starts from a fixed table seed, so its result
        /// depends only on the key, the license's gfuibz date and the table contents.
        /// </summary>
        public static bool pimkyp(string key, rdlflv license)
        {
            try
            {
                var seed = (ulong)rdlfrk.ifhtmb(578);
                // Only the license's gfuibz DateTime travels down this chain; the license object
                // itself is kept here for the exception below.
                return rdlfks.akrihj(seed, key, license.gfuibz);
            }
            catch (Exception e)
            {
                // Any failure in the chain, including DivideByZeroException from a zero table
                // divisor, is rethrown as a LicensingException carrying the license; a null
                // Message becomes an empty string and other messages are trimmed.
                throw new LicensingException(license, e.Message?.Trim() ?? "");
            }
        }
    }

    internal static class rdlfks
    {
        /// <summary>
        /// Same reduce, XOR and length-test pattern as the first chain, but with no message output;
        /// the expiry is passed along unchanged.
        /// </summary>
        internal static bool akrihj(ulong seed, string key, DateTime expiry)
        {
            seed %= (ulong)rdlfrk.ifhtmb(579);
            // The ulong is implicitly widened to decimal for this comparison, so the test is done
            // in decimal arithmetic rather than as an integer comparison.
            if (seed < (decimal)rdlfrk.ifhtmb(580))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(581) < (ulong)rdlfrk.ifhtmb(582))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(583);
                }
                // Here the formatted remainder itself is measured, not its hash code, so the early
                // exit depends only on the seed and the format and not on string hash
                // randomization.
                string hash = (seed % (ulong)rdlfrk.ifhtmb(584)).ToString(rdlfrj.ifhtly(31819));
                // For example, a remainder rendered as "4071" contributes four characters before
                // the suffix length is added and the total is compared with table entry 12.
                if ((hash + rdlfrj.ifhtly(31778)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    // Ends the chain early with whether table entry 1 is nonzero; the key and
                    // expiry are not consulted on this path.
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards the reduced seed to rdlfkt.jaiavp.
            return rdlfkt.jaiavp(seed, key, expiry);
        }
    }

    internal static class rdlfkt
    {
        internal static bool jaiavp(ulong seed, string key, DateTime expiry)
        {
            seed %= (ulong)rdlfrk.ifhtmb(585);
            // Reuses table entry 565 as the threshold, the same entry rdlfkn uses as its own
            // limit.
            if (seed < (decimal)rdlfrk.ifhtmb(565))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(586) < (ulong)rdlfrk.ifhtmb(47))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(587);
                }
                string hash = (seed % (ulong)rdlfrk.ifhtmb(588)).ToString(rdlfrj.ifhtly(31773));
                if ((hash + rdlfrj.ifhtly(31988)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfku.wxmylm.
            return rdlfku.wxmylm(seed, key, expiry);
        }
    }

    internal static class rdlfku
    {
        internal static bool wxmylm(ulong seed, string key, DateTime expiry)
        {
            seed %= (ulong)rdlfrk.ifhtmb(589);
            if (seed < (decimal)rdlfrk.ifhtmb(590))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(591) < (ulong)rdlfrk.ifhtmb(592))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(593);
                }
                string hash = (seed % (ulong)rdlfrk.ifhtmb(594)).ToString(rdlfrj.ifhtly(31975));
                if ((hash + rdlfrj.ifhtly(31966)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkv.wvlwdp.
            return rdlfkv.wvlwdp(seed, key, expiry);
        }
    }

    internal static class rdlfkv
    {
        internal static bool wvlwdp(ulong seed, string key, DateTime expiry)
        {
            seed %= (ulong)rdlfrk.ifhtmb(595);
            // Table entry 18 is the entry threshold for this stage.
            if (seed < (decimal)rdlfrk.ifhtmb(18))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(504) < (ulong)rdlfrk.ifhtmb(596))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(597);
                }
                string hash = (seed % (ulong)rdlfrk.ifhtmb(598)).ToString(rdlfrj.ifhtly(31945));
                if ((hash + rdlfrj.ifhtly(31911)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkw.knwuvo.
            return rdlfkw.knwuvo(seed, key, expiry);
        }
    }

    internal static class rdlfkw
    {
        internal static bool knwuvo(ulong seed, string key, DateTime expiry)
        {
            seed %= (ulong)rdlfrk.ifhtmb(599);
            if (seed < (decimal)rdlfrk.ifhtmb(600))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(601) < (ulong)rdlfrk.ifhtmb(602))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(603);
                }
                string hash = (seed % (ulong)rdlfrk.ifhtmb(604)).ToString(rdlfrj.ifhtly(32691));
                if ((hash + rdlfrj.ifhtly(32703)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfkx.naxcxb.
            return rdlfkx.naxcxb(seed, key, expiry);
        }
    }

    internal static class rdlfkx
    {
        internal static bool naxcxb(ulong seed, string key, DateTime expiry)
        {
            seed %= (ulong)rdlfrk.ifhtmb(605);
            if (seed < (decimal)rdlfrk.ifhtmb(606))
            {
                // Table entries 363 and 607 set the XOR condition here.
                if (seed % (ulong)rdlfrk.ifhtmb(363) < (ulong)rdlfrk.ifhtmb(607))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(608);
                }
                string hash = (seed % (ulong)rdlfrk.ifhtmb(609)).ToString(rdlfrj.ifhtly(32682));
                if ((hash + rdlfrj.ifhtly(32652)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Forwards to rdlfky.ucdngo.
            return rdlfky.ucdngo(seed, key, expiry);
        }
    }

    internal static class rdlfky
    {
        /// <summary>
        /// Last shown stage of the second chain; when its early exit does not fire, the outcome
        /// comes entirely from rdlfkz.dboyej.
        /// </summary>
        internal static bool ucdngo(ulong seed, string key, DateTime expiry)
        {
            seed %= (ulong)rdlfrk.ifhtmb(610);
            if (seed < (decimal)rdlfrk.ifhtmb(611))
            {
                if (seed % (ulong)rdlfrk.ifhtmb(612) < (ulong)rdlfrk.ifhtmb(613))
                {
                    seed ^= (ulong)rdlfrk.ifhtmb(614);
                }
                string hash = (seed % (ulong)rdlfrk.ifhtmb(615)).ToString(rdlfrj.ifhtly(31871));
                if ((hash + rdlfrj.ifhtly(31850)).ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    return rdlfrk.ifhtmb(1) != 0;
                }
            }
            // Hands the seed, key and expiry to rdlfkz.dboyej, whose result pimkyp returns unless
            // an exception is thrown.
            return rdlfkz.dboyej(seed, key, expiry);
        }
    }
}
