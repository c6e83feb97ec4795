/*
 * Two chains of static methods pass a ulong seed, a key string and an lnaalw context from one
 * class to the next. Each step reduces the seed by a modulo, sometimes XORs it, and tests the
 * length of a hash's decimal text to decide whether to stop there. The first chain starts at
 * lnaaoe.ynfjyr and returns a bool and an out message; a step that stops formats the seed into the
 * message, while a step that passes on lets the next method assign both. That chain ends in
 * lnaaow.yivqqj, which mixes in the clock's millisecond and keeps a sticky static flag. Otherwise
 * it hands key and context to lnaawa.xdqhbj without the seed. The second chain starts at
 * lnaaox.rwgryl from a fixed seed, returns nothing, and calls lnaaph.exlmqh only if no step
 * returns early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Head of the bool chain: callers enter at ynfjyr, and each later class up to lnaaow is
    /// reached only by forwarding from the class before it.
    /// </summary>
    internal static class lnaaoe
    {
        /// <summary>
        /// The out message has to be assigned on every path, so when this step does not stop, both
        /// the message and the bool come from tarlvt and the links after it. Key and context pass
        /// through every step unchanged.
        /// </summary>
        internal static bool ynfjyr(ulong seed, string key, lnaalw context, out string message)
        {
            // The seed is reduced first so that the bound check and the later modulo work on a
            // small value. The reduced seed, not the caller's, is the one that travels on.
            seed %= (ulong)lnabdo.iciglu(290);
            // A seed at or above this bound skips the test and the XOR entirely and goes straight
            // to tarlvt.
            if (seed < (ulong)lnabdo.iciglu(291))
            {
                // The XOR applies only when the residue falls under the threshold. XOR can set
                // higher bits, so the seed that is formatted or forwarded afterwards is not
                // guaranteed to stay below the modulus used just above.
                if (seed % (ulong)lnabdo.iciglu(292) < (ulong)lnabdo.iciglu(8))
                    seed ^= (ulong)lnabdo.iciglu(293);

                // The hash comes from the string form of a further residue, rendered with a format
                // string from lnabdn.iciglr. On runtimes that randomize string hashing, such as
                // .NET Core, the same seed can give a different hash in another process.
                int hash = (seed % (ulong)lnabdo.iciglu(294)).ToString(lnabdn.iciglr(45447)).GetHashCode();
                // The count is the number of characters in the hash's decimal text, including any
                // leading minus sign, plus the length of a second lnabdn.iciglr string. For
                // example, a hash of -1234567890 adds 11 characters before that string's length is
                // added.
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45449)).Count() < lnabdo.iciglu(6))
                {
                    // On the stopping path, the message is built from the seed as it stands after
                    // the reduction and the optional XOR.
                    message = string.Format(lnabdn.iciglr(45460), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    // The returned value is whatever iciglu(0) != 0 evaluates to, so on this path
                    // the answer depends on that lookup and not on the seed.
                    return lnabdo.iciglu(0) != 0;
                }
            }

            return lnaaof.tarlvt(seed, key, context, out message);
        }
    }
    internal static class lnaaof
    {
        /// <summary>
        /// This second link has the same shape as ynfjyr but uses its own lookup indices. The seed
        /// it receives has already been reduced, and possibly XOR-ed, by the step before.
        /// </summary>
        internal static bool tarlvt(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(295);
            if (seed < (ulong)lnabdo.iciglu(296))
            {
                if (seed % (ulong)lnabdo.iciglu(297) < (ulong)lnabdo.iciglu(27))
                    seed ^= (ulong)lnabdo.iciglu(298);

                // This residue uses iciglu(36) as its divisor. Every divisor here comes from
                // lnabdo.iciglu, and ulong modulo by zero throws DivideByZeroException, so each
                // lookup used as a divisor must be nonzero.
                int hash = (seed % (ulong)lnabdo.iciglu(36)).ToString(lnabdn.iciglr(45476)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45478)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45489), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Falling through leaves puolrm to assign the out message and the result.
            return lnaaog.puolrm(seed, key, context, out message);
        }
    }
    internal static class lnaaog
    {
        /// <summary>
        /// Third link. The links up to lnaaov repeat this pattern, each with its own indices and
        /// format strings, so a change to one step's logic does not carry over to the others.
        /// </summary>
        internal static bool puolrm(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(299);
            if (seed < (ulong)lnabdo.iciglu(300))
            {
                if (seed % (ulong)lnabdo.iciglu(301) < (ulong)lnabdo.iciglu(13))
                    seed ^= (ulong)lnabdo.iciglu(302);

                int hash = (seed % (ulong)lnabdo.iciglu(303)).ToString(lnabdn.iciglr(45125)).GetHashCode();
                // As in the earlier links, the second string's length is added to the hash's digit
                // count before the comparison with iciglu(6).
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45131)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45139), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // The seed is forwarded as reduced here, so gkpnhn applies its modulus to a value this
            // step has already narrowed.
            return lnaaoh.gkpnhn(seed, key, context, out message);
        }
    }
    internal static class lnaaoh
    {
        /// <summary>
        /// Fourth link. The XOR value iciglu(307) used here is reused by dsmoix, so those two steps
        /// flip the same bits whenever their thresholds let the XOR run.
        /// </summary>
        internal static bool gkpnhn(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(304);
            if (seed < (ulong)lnabdo.iciglu(305))
            {
                if (seed % (ulong)lnabdo.iciglu(306) < (ulong)lnabdo.iciglu(4))
                    seed ^= (ulong)lnabdo.iciglu(307);

                // Only the residue's text feeds the hash; key and context never affect whether a
                // step stops.
                int hash = (seed % (ulong)lnabdo.iciglu(308)).ToString(lnabdn.iciglr(45159)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45161)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45172), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Passing on leaves emlkhy and the links after it to assign the out message.
            return lnaaoi.emlkhy(seed, key, context, out message);
        }
    }
    internal static class lnaaoi
    {
        /// <summary>
        /// Fifth link, with the same reduce, optional XOR, hash-length test and forward sequence.
        /// </summary>
        internal static bool emlkhy(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(309);
            if (seed < (ulong)lnabdo.iciglu(310))
            {
                if (seed % (ulong)lnabdo.iciglu(311) < (ulong)lnabdo.iciglu(33))
                    seed ^= (ulong)lnabdo.iciglu(312);

                int hash = (seed % (ulong)lnabdo.iciglu(313)).ToString(lnabdn.iciglr(45065)).GetHashCode();
                // Because the hash can be negative, its text can be one character longer than its
                // digits, which can move the total across the iciglu(6) limit.
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45067)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45078), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Both outputs come from dsmoix when this step does not stop.
            return lnaaoj.dsmoix(seed, key, context, out message);
        }
    }
    internal static class lnaaoj
    {
        /// <summary>
        /// Sixth link. It XORs with iciglu(307), the same value used in gkpnhn, but under its own
        /// modulus and threshold.
        /// </summary>
        internal static bool dsmoix(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(314);
            if (seed < (ulong)lnabdo.iciglu(315))
            {
                if (seed % (ulong)lnabdo.iciglu(316) < (ulong)lnabdo.iciglu(27))
                    seed ^= (ulong)lnabdo.iciglu(307);

                // The residue is taken after any XOR, so the XOR can change which residue is
                // hashed.
                int hash = (seed % (ulong)lnabdo.iciglu(317)).ToString(lnabdn.iciglr(45099)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45101)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45113), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Forwarding carries the possibly XOR-ed seed into kruprf.
            return lnaaok.kruprf(seed, key, context, out message);
        }
    }
    internal static class lnaaok
    {
        /// <summary>
        /// Seventh link. Its threshold iciglu(35) is the same one used by several later links, but
        /// each pairs it with a different divisor.
        /// </summary>
        internal static bool kruprf(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(318);
            if (seed < (ulong)lnabdo.iciglu(319))
            {
                if (seed % (ulong)lnabdo.iciglu(320) < (ulong)lnabdo.iciglu(35))
                    seed ^= (ulong)lnabdo.iciglu(321);

                // The format string for the residue differs per link, so the same residue can hash
                // differently from one step to the next.
                int hash = (seed % (ulong)lnabdo.iciglu(322)).ToString(lnabdn.iciglr(45258)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45260)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45271), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Both outputs come from smtihv on this path.
            return lnaaol.smtihv(seed, key, context, out message);
        }
    }
    internal static class lnaaol
    {
        /// <summary>
        /// Eighth link. It XORs with iciglu(60), a lookup index lower than those most neighbouring
        /// links use.
        /// </summary>
        internal static bool smtihv(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(323);
            if (seed < (ulong)lnabdo.iciglu(324))
            {
                if (seed % (ulong)lnabdo.iciglu(325) < (ulong)lnabdo.iciglu(8))
                    seed ^= (ulong)lnabdo.iciglu(60);

                // This residue is formatted with its own lnabdn.iciglr string before hashing.
                int hash = (seed % (ulong)lnabdo.iciglu(326)).ToString(lnabdn.iciglr(45292)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45294)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45305), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // The out message is left for ghdkxi to assign.
            return lnaaom.ghdkxi(seed, key, context, out message);
        }
    }
    internal static class lnaaom
    {
        /// <summary>
        /// Ninth link, following the same decision order: bound check, then conditional XOR, then
        /// the hash test.
        /// </summary>
        internal static bool ghdkxi(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(327);
            if (seed < (ulong)lnabdo.iciglu(328))
            {
                if (seed % (ulong)lnabdo.iciglu(329) < (ulong)lnabdo.iciglu(13))
                    seed ^= (ulong)lnabdo.iciglu(330);

                int hash = (seed % (ulong)lnabdo.iciglu(331)).ToString(lnabdn.iciglr(45198)).GetHashCode();
                // The comparison uses a strict less-than, so a total exactly equal to iciglu(6)
                // does not stop here.
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45204)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45211), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Falling through passes the current seed to ubiygj.
            return lnaaon.ubiygj(seed, key, context, out message);
        }
    }
    internal static class lnaaon
    {
        /// <summary>
        /// Tenth link. The seed arriving here has gone through nine earlier reductions unless an
        /// XOR re-widened it.
        /// </summary>
        internal static bool ubiygj(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(332);
            if (seed < (ulong)lnabdo.iciglu(333))
            {
                if (seed % (ulong)lnabdo.iciglu(334) < (ulong)lnabdo.iciglu(35))
                    seed ^= (ulong)lnabdo.iciglu(335);

                // As in every link, GetHashCode is called on the formatted string, not on the
                // numeric residue.
                int hash = (seed % (ulong)lnabdo.iciglu(336)).ToString(lnabdn.iciglr(45232)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45234)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45245), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Passing on leaves jvluxi to supply both outputs.
            return lnaaoo.jvluxi(seed, key, context, out message);
        }
    }
    internal static class lnaaoo
    {
        /// <summary>
        /// Eleventh link, using its own modulus, bound, divisor and XOR value, all from
        /// lnabdo.iciglu.
        /// </summary>
        internal static bool jvluxi(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(337);
            if (seed < (ulong)lnabdo.iciglu(338))
            {
                if (seed % (ulong)lnabdo.iciglu(339) < (ulong)lnabdo.iciglu(35))
                    seed ^= (ulong)lnabdo.iciglu(340);

                // This residue is hashed after taking its text through the lnabdn.iciglr format
                // chosen for this link.
                int hash = (seed % (ulong)lnabdo.iciglu(341)).ToString(lnabdn.iciglr(45906)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45908)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45919), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // The out message comes from xspykf when this step does not stop.
            return lnaaop.xspykf(seed, key, context, out message);
        }
    }
    internal static class lnaaop
    {
        /// <summary>
        /// Twelfth link. Its residue divisor and its XOR threshold are the same lookup, iciglu(8).
        /// </summary>
        internal static bool xspykf(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(342);
            if (seed < (ulong)lnabdo.iciglu(343))
            {
                if (seed % (ulong)lnabdo.iciglu(344) < (ulong)lnabdo.iciglu(8))
                    seed ^= (ulong)lnabdo.iciglu(345);

                // The residue here is always below iciglu(8), because it uses the same lookup that
                // served as the threshold above.
                int hash = (seed % (ulong)lnabdo.iciglu(8)).ToString(lnabdn.iciglr(45940)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45942)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45825), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Forwarding hands the seed on to kijcvs.
            return lnaaoq.kijcvs(seed, key, context, out message);
        }
    }
    internal static class lnaaoq
    {
        /// <summary>
        /// Thirteenth link in the same pattern.
        /// </summary>
        internal static bool kijcvs(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(346);
            if (seed < (ulong)lnabdo.iciglu(347))
            {
                if (seed % (ulong)lnabdo.iciglu(348) < (ulong)lnabdo.iciglu(35))
                    seed ^= (ulong)lnabdo.iciglu(349);

                int hash = (seed % (ulong)lnabdo.iciglu(350)).ToString(lnabdn.iciglr(45846)).GetHashCode();
                // A step stops only when the combined character count stays under iciglu(6); a
                // longer hash text sends control onward.
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45848)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45859), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Both outputs come from vhtklf on this path.
            return lnaaor.vhtklf(seed, key, context, out message);
        }
    }
    internal static class lnaaor
    {
        /// <summary>
        /// Fourteenth link. It uses iciglu(23) as the divisor that decides whether the XOR runs.
        /// </summary>
        internal static bool vhtklf(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(351);
            if (seed < (ulong)lnabdo.iciglu(352))
            {
                if (seed % (ulong)lnabdo.iciglu(23) < (ulong)lnabdo.iciglu(8))
                    seed ^= (ulong)lnabdo.iciglu(353);

                // The hash input is the residue rendered with the lnabdn.iciglr string for this
                // link.
                int hash = (seed % (ulong)lnabdo.iciglu(354)).ToString(lnabdn.iciglr(45879)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45885)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(46020), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // The out message is left for lvwgij.
            return lnaaos.lvwgij(seed, key, context, out message);
        }
    }
    internal static class lnaaos
    {
        /// <summary>
        /// Fifteenth link with the same shape; only its lookups and format strings differ.
        /// </summary>
        internal static bool lvwgij(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(355);
            if (seed < (ulong)lnabdo.iciglu(356))
            {
                if (seed % (ulong)lnabdo.iciglu(357) < (ulong)lnabdo.iciglu(35))
                    seed ^= (ulong)lnabdo.iciglu(358);

                int hash = (seed % (ulong)lnabdo.iciglu(359)).ToString(lnabdn.iciglr(46041)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(46043)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(46054), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Passing on hands the seed to yubnyl.
            return lnaaot.yubnyl(seed, key, context, out message);
        }
    }
    internal static class lnaaot
    {
        /// <summary>
        /// Sixteenth link. Its hash residue is taken modulo iciglu(14).
        /// </summary>
        internal static bool yubnyl(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(360);
            if (seed < (ulong)lnabdo.iciglu(361))
            {
                if (seed % (ulong)lnabdo.iciglu(362) < (ulong)lnabdo.iciglu(27))
                    seed ^= (ulong)lnabdo.iciglu(363);

                // The hash is taken over the text of the residue modulo iciglu(14).
                int hash = (seed % (ulong)lnabdo.iciglu(14)).ToString(lnabdn.iciglr(46075)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(46077)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45960), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Both outputs come from tdndei on this path.
            return lnaaou.tdndei(seed, key, context, out message);
        }
    }
    internal static class lnaaou
    {
        /// <summary>
        /// Seventeenth link, with iciglu(32) as its XOR threshold.
        /// </summary>
        internal static bool tdndei(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(364);
            if (seed < (ulong)lnabdo.iciglu(365))
            {
                if (seed % (ulong)lnabdo.iciglu(366) < (ulong)lnabdo.iciglu(32))
                    seed ^= (ulong)lnabdo.iciglu(367);

                int hash = (seed % (ulong)lnabdo.iciglu(368)).ToString(lnabdn.iciglr(45981)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45983)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45993), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // The out message is left for ujcsxe to assign.
            return lnaaov.ujcsxe(seed, key, context, out message);
        }
    }
    internal static class lnaaov
    {
        /// <summary>
        /// Last link before lnaaow and the final seed-reducing step of the bool chain.
        /// </summary>
        internal static bool ujcsxe(ulong seed, string key, lnaalw context, out string message)
        {
            seed %= (ulong)lnabdo.iciglu(369);
            if (seed < (ulong)lnabdo.iciglu(370))
            {
                if (seed % (ulong)lnabdo.iciglu(371) < (ulong)lnabdo.iciglu(34))
                    seed ^= (ulong)lnabdo.iciglu(372);

                int hash = (seed % (ulong)lnabdo.iciglu(373)).ToString(lnabdn.iciglr(46014)).GetHashCode();
                // The second string added to the count here comes from its own lnabdn.iciglr
                // index, like every other link.
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45632)).Count() < lnabdo.iciglu(6))
                {
                    message = string.Format(lnabdn.iciglr(45643), seed);
                    message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                    return lnabdo.iciglu(0) != 0;
                }
            }

            // Anything that reaches this call is finally decided by yivqqj.
            return lnaaow.yivqqj(seed, key, context, out message);
        }
    }
    /// <summary>
    /// Terminal class of the bool chain. Unlike the links before it, it keeps state.
    /// </summary>
    internal static class lnaaow
    {
        /// <summary>
        /// This static flag is shared by every call in the process. Once it is true, nothing here
        /// resets it, so every later call takes the early return.
        /// </summary>
        internal static bool gqlvux;
        /// <summary>
        /// No modulo or hash test happens here. The outcome depends on the flag, or, when the flag
        /// is false, on lnaawa.xdqhbj.
        /// </summary>
        internal static bool yivqqj(ulong seed, string key, lnaalw context, out string message)
        {
            // Adding the local clock's millisecond, 0 to 999, makes the same incoming seed give
            // different values on different calls. For example, a seed of 10 read at millisecond
            // 999 becomes 1009.
            seed += (ulong)DateTime.Now.Millisecond;
            // Combined joins the seed's plain decimal text with key and context, formatted through
            // an lnabdn.iciglr string. string.Format renders context through its ToString.
            string combined = seed.ToString() + string.Format(lnabdn.iciglr(45664), key, context);
            // The flag is only written while false, so a comparison that later fails cannot clear
            // it.
            if (gqlvux == false)
                gqlvux = combined == seed.ToString(lnabdn.iciglr(45686));
            if (gqlvux)
            {
                // This message is built from context, not from the seed.
                message = string.Format(lnabdn.iciglr(45688), context);
                message.Substring(lnabdo.iciglu(0), message.Length - lnabdo.iciglu(1));
                // Unlike the stopping paths in the earlier links, this one returns iciglu(1) != 0.
                return lnabdo.iciglu(1) != 0;
            }

            // Only key and context go on to lnaawa.xdqhbj. The seed, including the added
            // millisecond, is dropped here.
            return lnaawa.xdqhbj(key, context, out message);
        }
    }
    internal static class lnaaox
    {
        /// <summary>
        /// Entry to the void chain. It takes no seed from the caller, so every call starts the
        /// chain from the same value.
        /// </summary>
        public static void rwgryl(string key, lnaalw context)
        {
            // The fixed starting seed means the first bound checks always take the same branch.
            // Only the hash results can vary between processes.
            ulong seed = (ulong)lnabdo.iciglu(374);
            lnaaoy.abjwdc(seed, key, context);
        }
    }
    internal static class lnaaoy
    {
        /// <summary>
        /// Void counterpart of the links above. A step that passes the test returns early, so
        /// nothing after it runs, including lnaaph.exlmqh.
        /// </summary>
        internal static void abjwdc(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(375);
            if (seed < (ulong)lnabdo.iciglu(376))
            {
                // The divisor iciglu(225) and the threshold iciglu(14) decide whether the XOR
                // applies.
                if (seed % (ulong)lnabdo.iciglu(225) < (ulong)lnabdo.iciglu(14))
                    seed ^= (ulong)lnabdo.iciglu(377);

                int hash = (seed % (ulong)lnabdo.iciglu(378)).ToString(lnabdn.iciglr(45575)).GetHashCode();
                // Returning here ends the chain with no value or flag, so the caller cannot tell
                // that it stopped early.
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45577)).Count() < lnabdo.iciglu(6)) return;
            }

            lnaaoz.llkefs(seed, key, context);
        }
    }
    internal static class lnaaoz
    {
        /// <summary>
        /// Second void link. It receives the seed as lnaaoy left it and reduces it again.
        /// </summary>
        internal static void llkefs(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(379);
            if (seed < (ulong)lnabdo.iciglu(380))
            {
                if (seed % (ulong)lnabdo.iciglu(381) < (ulong)lnabdo.iciglu(33))
                    seed ^= (ulong)lnabdo.iciglu(382);

                int hash = (seed % (ulong)lnabdo.iciglu(383)).ToString(lnabdn.iciglr(45588)).GetHashCode();
                // A short enough hash text stops the chain here; a longer one lets it continue to
                // lnaapa.
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45594)).Count() < lnabdo.iciglu(6)) return;
            }

            lnaapa.jruykd(seed, key, context);
        }
    }
    internal static class lnaapa
    {
        /// <summary>
        /// Third void link, using iciglu(140) as its XOR divisor.
        /// </summary>
        internal static void jruykd(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(384);
            if (seed < (ulong)lnabdo.iciglu(385))
            {
                if (seed % (ulong)lnabdo.iciglu(140) < (ulong)lnabdo.iciglu(27))
                    seed ^= (ulong)lnabdo.iciglu(386);

                int hash = (seed % (ulong)lnabdo.iciglu(387)).ToString(lnabdn.iciglr(45605)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45611)).Count() < lnabdo.iciglu(6)) return;
            }

            // Falling through passes the seed to ogchrp.
            lnaapb.ogchrp(seed, key, context);
        }
    }
    internal static class lnaapb
    {
        /// <summary>
        /// Fourth void link, with threshold iciglu(34).
        /// </summary>
        internal static void ogchrp(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(388);
            if (seed < (ulong)lnabdo.iciglu(389))
            {
                if (seed % (ulong)lnabdo.iciglu(390) < (ulong)lnabdo.iciglu(34))
                    seed ^= (ulong)lnabdo.iciglu(391);

                int hash = (seed % (ulong)lnabdo.iciglu(392)).ToString(lnabdn.iciglr(45618)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45624)).Count() < lnabdo.iciglu(6)) return;
            }

            // Control reaches rmcdls only if this step's test did not return.
            lnaapc.rmcdls(seed, key, context);
        }
    }
    internal static class lnaapc
    {
        /// <summary>
        /// Fifth void link in the same reduce, XOR and test order.
        /// </summary>
        internal static void rmcdls(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(393);
            if (seed < (ulong)lnabdo.iciglu(394))
            {
                if (seed % (ulong)lnabdo.iciglu(395) < (ulong)lnabdo.iciglu(33))
                    seed ^= (ulong)lnabdo.iciglu(396);

                int hash = (seed % (ulong)lnabdo.iciglu(397)).ToString(lnabdn.iciglr(45763)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45769)).Count() < lnabdo.iciglu(6)) return;
            }

            lnaapd.rxaosz(seed, key, context);
        }
    }
    internal static class lnaapd
    {
        /// <summary>
        /// Sixth void link. Its threshold iciglu(4) is also used by gkpnhn in the bool chain.
        /// </summary>
        internal static void rxaosz(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(398);
            if (seed < (ulong)lnabdo.iciglu(399))
            {
                if (seed % (ulong)lnabdo.iciglu(400) < (ulong)lnabdo.iciglu(4))
                    seed ^= (ulong)lnabdo.iciglu(401);

                int hash = (seed % (ulong)lnabdo.iciglu(402)).ToString(lnabdn.iciglr(45776)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45782)).Count() < lnabdo.iciglu(6)) return;
            }

            lnaape.kpjkox(seed, key, context);
        }
    }
    internal static class lnaape
    {
        /// <summary>
        /// Seventh void link. It uses iciglu(41) as the divisor for its XOR test.
        /// </summary>
        internal static void kpjkox(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(403);
            if (seed < (ulong)lnabdo.iciglu(404))
            {
                if (seed % (ulong)lnabdo.iciglu(41) < (ulong)lnabdo.iciglu(13))
                    seed ^= (ulong)lnabdo.iciglu(405);

                int hash = (seed % (ulong)lnabdo.iciglu(406)).ToString(lnabdn.iciglr(45793)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45799)).Count() < lnabdo.iciglu(6)) return;
            }

            lnaapf.lmpcwk(seed, key, context);
        }
    }
    internal static class lnaapf
    {
        /// <summary>
        /// Eighth void link. Its hash residue is taken modulo iciglu(138).
        /// </summary>
        internal static void lmpcwk(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(407);
            if (seed < (ulong)lnabdo.iciglu(408))
            {
                if (seed % (ulong)lnabdo.iciglu(409) < (ulong)lnabdo.iciglu(14))
                    seed ^= (ulong)lnabdo.iciglu(410);

                int hash = (seed % (ulong)lnabdo.iciglu(138)).ToString(lnabdn.iciglr(45810)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45816)).Count() < lnabdo.iciglu(6)) return;
            }

            lnaapg.nthjfl(seed, key, context);
        }
    }
    internal static class lnaapg
    {
        /// <summary>
        /// Final void link here. Reaching lnaaph.exlmqh requires every earlier step to have fallen
        /// through.
        /// </summary>
        internal static void nthjfl(ulong seed, string key, lnaalw context)
        {
            seed %= (ulong)lnabdo.iciglu(411);
            if (seed < (ulong)lnabdo.iciglu(412))
            {
                if (seed % (ulong)lnabdo.iciglu(413) < (ulong)lnabdo.iciglu(13))
                    seed ^= (ulong)lnabdo.iciglu(414);

                int hash = (seed % (ulong)lnabdo.iciglu(415)).ToString(lnabdn.iciglr(45823)).GetHashCode();
                if (hash.ToString().ToArray().Concat(lnabdn.iciglr(45701)).Count() < lnabdo.iciglu(6)) return;
            }

            // Key and context reach exlmqh unchanged from the original rwgryl call.
            lnaaph.exlmqh(seed, key, context);
        }
    }
}
