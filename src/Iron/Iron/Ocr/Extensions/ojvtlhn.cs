/*
 * Runs a string and an integer through two chains of near-identical stage classes, each stage
 * handing its result on to the next. Integers come from ojvtzi.wdvcwd and strings from
 * ojvtzh.wdvcvz, each looked up by index. Each stage reduces a ulong seed modulo a looked-up
 * constant. Inside a range it may XOR the seed and then test the length of a hash string, and that
 * test can end the chain early. The first chain returns a bool and a message, and its last shown
 * stage, ojvtjc.klrlld, keeps a static flag across calls before it delegates to ojvtqg.airdev. The
 * second chain, entered through ojvtjd.tqowkv, returns nothing and ends in ojvtjo.trhouu.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Linq;
using Microsoft.Extensions.Logging;

#endregion

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First stage of the bool chain; later stages ojvtiq through ojvtjb repeat its shape with
    /// different lookup indices, so one stage's comments describe them all.
    /// </summary>
    internal static class ojvtip
    {
        /// <summary>
        /// Returns either the stage's own result with message set here, or whatever the next stage
        /// returns, with that stage's message; key and context are not read in this stage, only
        /// passed on.
        /// </summary>
        internal static bool pvmjuk( ulong seed, string key, ojvtgd context, out string message )
        {
            // Reducing first keeps seed below the divisor, so the range test below sees a bounded
            // value; a divisor of zero would throw DivideByZeroException here.
            seed %= ( ulong ) ojvtzi.wdvcwd(278);

            // Seeds at or above this bound skip straight to the next stage with their reduced
            // value unchanged.
            if ( seed < ( ulong ) ojvtzi.wdvcwd(279) )
            {
                // The XOR happens only when the seed passes both the range test and this remainder
                // test, so two conditions together pick which value gets mixed.
                if ( seed % ( ulong ) ojvtzi.wdvcwd(280) < ( ulong ) ojvtzi.wdvcwd(15) )
                {
                    // The XORed seed is what gets hashed, formatted and forwarded, so this choice
                    // carries into every later stage.
                    seed ^= ( ulong ) ojvtzi.wdvcwd(271);
                }
                // String.GetHashCode is randomized per process on .NET Core and later, so the same
                // seed can give a different hash, and a different branch below, from one run to
                // the next.
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(281) ).ToString( ojvtzh.wdvcvz(44546) ).GetHashCode();

                // ToArray().Count() is just the character count: the decimal text of an int is 1
                // to 11 characters ("-2147483648" is the longest), plus the appended string,
                // compared with the shared bound wdvcwd(6) that every stage uses.
                if ( ( hash.ToString() + ojvtzh.wdvcvz(44552) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    // The reduced, possibly XORed seed is formatted into the message handed back
                    // to the caller.
                    message = String.Format( ojvtzh.wdvcvz(44592), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    // The returned bool comes from a looked-up integer compared with zero, not
                    // from a literal, so the outcome of this early exit depends on that lookup.
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            // Forwards the reduced seed, not the caller's original, so the next stage reduces an
            // already reduced value by its own divisor.
            return ojvtiq.yghhcj( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Second bool stage; same shape as ojvtip, forwarding to ojvtir.mynaul when the early exit is
    /// not taken.
    /// </summary>
    internal static class ojvtiq
    {
        internal static bool yghhcj( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(282);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(283) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(284) < ( ulong ) ojvtzi.wdvcwd(17) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(285);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(286) ).ToString( ojvtzh.wdvcvz(44581) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44587) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44626), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtir.mynaul( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Third bool stage; its remainder test compares against wdvcwd(7), and it forwards to
    /// ojvtis.wagjii.
    /// </summary>
    internal static class ojvtir
    {
        internal static bool mynaul( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(287);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(288) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(289) < ( ulong ) ojvtzi.wdvcwd(7) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(290);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(291) ).ToString( ojvtzh.wdvcvz(44615) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44621) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44660), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtis.wagjii( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Fourth bool stage; the remainder threshold is wdvcwd(9), and the fall-through goes to
    /// ojvtit.lxiafz.
    /// </summary>
    internal static class ojvtis
    {
        internal static bool wagjii( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(292);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(293) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(294) < ( ulong ) ojvtzi.wdvcwd(9) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(295);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(296) ).ToString( ojvtzh.wdvcvz(44649) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44655) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44694), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtit.lxiafz( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Fifth bool stage; like ojvtiq it uses wdvcwd(17) as the remainder threshold, then hands on
    /// to ojvtiu.vcpkox.
    /// </summary>
    internal static class ojvtit
    {
        internal static bool lxiafz( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(297);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(298) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(299) < ( ulong ) ojvtzi.wdvcwd(17) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(300);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(301) ).ToString( ojvtzh.wdvcvz(44683) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44721) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44728), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtiu.vcpkox( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Sixth bool stage, again with threshold wdvcwd(17); its fall-through target is ojvtiv.rbfjww.
    /// </summary>
    internal static class ojvtiu
    {
        internal static bool vcpkox( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(302);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(303) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(304) < ( ulong ) ojvtzi.wdvcwd(17) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(305);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(306) ).ToString( ojvtzh.wdvcvz(44717) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44755) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44766), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtiv.rbfjww( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Seventh bool stage; wdvcwd(7) here serves both as the remainder threshold and as the divisor
    /// before hashing, so at most that many distinct strings are hashed.
    /// </summary>
    internal static class ojvtiv
    {
        internal static bool rbfjww( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(307);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(308) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(309) < ( ulong ) ojvtzi.wdvcwd(7) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(310);
                }
                // Reusing the threshold index as the hash divisor is the one place in the bool
                // chain where these two lookups coincide.
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(7) ).ToString( ojvtzh.wdvcvz(44751) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44789) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44768), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtiw.fkytos( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Eighth bool stage; same shape, forwarding to ojvtix.ygaebz.
    /// </summary>
    internal static class ojvtiw
    {
        internal static bool fkytos( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(311);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(312) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(313) < ( ulong ) ojvtzi.wdvcwd(17) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(314);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(315) ).ToString( ojvtzh.wdvcvz(44821) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44827) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44802), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtix.ygaebz( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Ninth bool stage; its inner remainder divisor is the low index wdvcwd(19), shared with no
    /// other stage, and it forwards to ojvtiy.hkcavg.
    /// </summary>
    internal static class ojvtix
    {
        internal static bool ygaebz( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(316);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(317) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(19) < ( ulong ) ojvtzi.wdvcwd(7) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(318);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(319) ).ToString( ojvtzh.wdvcvz(44854) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44860) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44835), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtiy.hkcavg( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Tenth bool stage, threshold wdvcwd(17), forwarding to ojvtiz.jpwmti.
    /// </summary>
    internal static class ojvtiy
    {
        internal static bool hkcavg( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(320);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(321) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(322) < ( ulong ) ojvtzi.wdvcwd(17) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(323);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(324) ).ToString( ojvtzh.wdvcvz(44888) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44894) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44869), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtiz.jpwmti( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Eleventh bool stage; the seed is reduced by wdvcwd(14) before hashing, and the chain
    /// continues at ojvtja.mitwkh.
    /// </summary>
    internal static class ojvtiz
    {
        internal static bool jpwmti( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(325);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(326) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(327) < ( ulong ) ojvtzi.wdvcwd(15) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(328);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(14) ).ToString( ojvtzh.wdvcvz(44922) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44896) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44907), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtja.mitwkh( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Twelfth bool stage; its remainder threshold is wdvcwd(68), and it forwards to ojvtjb.hjugpo.
    /// </summary>
    internal static class ojvtja
    {
        internal static bool mitwkh( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(329);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(330) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(331) < ( ulong ) ojvtzi.wdvcwd(68) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(332);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(333) ).ToString( ojvtzh.wdvcvz(44928) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44934) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44940), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtjb.hjugpo( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Thirteenth and last stage of the repeated shape; it uses wdvcwd(114) as the threshold and
    /// hands on to ojvtjc.klrlld.
    /// </summary>
    internal static class ojvtjb
    {
        internal static bool hjugpo( ulong seed, string key, ojvtgd context, out string message )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(334);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(335) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(336) < ( ulong ) ojvtzi.wdvcwd(114) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(337);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(338) ).ToString( ojvtzh.wdvcvz(44961) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44967) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    message = String.Format( ojvtzh.wdvcvz(44974), seed );
                    message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }

            return ojvtjc.klrlld( seed, key, context, out message );
        }
    }

    /// <summary>
    /// Final shown bool stage; unlike the others it mixes in the clock, reads key and context, and
    /// remembers a result in static state.
    /// </summary>
    internal static class ojvtjc
    {
        /// <summary>
        /// Static, so it is shared by all calls in the process; klrlld only assigns it while it is
        /// false, so klrlld never resets it once it is true.
        /// </summary>
        internal static bool isValidated = false;

        internal static bool klrlld( ulong seed, string key, ojvtgd context, out string message )
        {
            // Adds DateTime.Now.Millisecond (0 to 999), so the same incoming seed yields different
            // values depending on when the call happens.
            seed = seed + Convert.ToUInt64( DateTime.Now.Millisecond );
            // Builds the decimal seed followed by key and context formatted through a looked-up
            // format string; String.Format renders a null key as empty text.
            string combined = seed.ToString() + String.Format( ojvtzh.wdvcvz(44995), key, context );

            // Skipping the comparison once the flag is set means later calls take the early branch
            // no matter what key or context they pass.
            if ( !isValidated )
            {
                // Ordinal string equality between the concatenation above and the seed formatted
                // with a looked-up format string; the flag becomes true only on an exact match.
                isValidated = ( combined == seed.ToString( ojvtzh.wdvcvz(45049) ) );
            }

            // Reached both on the first matching call and on every call after the flag was set.
            if ( isValidated )
            {
                // Only context is formatted into this message; key does not appear in it.
                message = String.Format( ojvtzh.wdvcvz(45055), context );
                message.Substring( ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1) );
                // As in the earlier stages, the returned bool comes from a looked-up integer
                // compared with zero, here index 1 rather than 0.
                return ojvtzi.wdvcwd(1) != 0;
            }

            // When the flag stays false, the clock-adjusted seed is dropped and only key and
            // context go on to ojvtqg.airdev, which supplies both the result and the message.
            return ojvtqg.airdev( key, context, out message );
        }
    }

    /// <summary>
    /// Entry point of the second chain, whose stages return nothing.
    /// </summary>
    internal static class ojvtjd
    {
        /// <summary>
        /// Public within an internal class; key and context are handed down unchanged, and nothing
        /// is returned to the caller.
        /// </summary>
        public static void tqowkv( string key, ojvtgd context )
        {
            // The starting seed is a fixed lookup, not a caller value, so the path through the
            // stages depends only on looked-up constants and on per-process string hashing.
            ulong seed = ( ulong ) ojvtzi.wdvcwd(339);
            // Starts the void chain at ojvtje.juwprl.
            ojvtje.juwprl( seed, key, context );
        }
    }

    internal static class ojvtje
    {
        /// <summary>
        /// Same reduce, range test, optional XOR and hash-length test as the bool stages, but a
        /// short hash string ends the whole chain here instead of producing a result.
        /// </summary>
        internal static void juwprl( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(340);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(341) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(188) < ( ulong ) ojvtzi.wdvcwd(14) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(342);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(343) ).ToString( ojvtzh.wdvcvz(45038) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44052) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    // Returning here means ojvtjf and every later stage, down to ojvtjo.trhouu,
                    // are not run on this call.
                    return;
                }
            }

            // Passes on the reduced, possibly XORed seed, so each later stage starts from a value
            // already bounded by this stage's divisor.
            ojvtjf.kprvom( seed, key, context );
        }
    }

    internal static class ojvtjf
    {
        /// <summary>
        /// Second void stage; it uses wdvcwd(36) as the remainder threshold and forwards to
        /// ojvtjg.dwlfnh.
        /// </summary>
        internal static void kprvom( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(344);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(345) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(346) < ( ulong ) ojvtzi.wdvcwd(36) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(347);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(348) ).ToString( ojvtzh.wdvcvz(44059) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44033) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            ojvtjg.dwlfnh( seed, key, context );
        }
    }

    internal static class ojvtjg
    {
        /// <summary>
        /// Third void stage; the inner divisor is wdvcwd(89) and the threshold wdvcwd(15), and it
        /// continues at ojvtjh.ewiywn.
        /// </summary>
        internal static void dwlfnh( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(349);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(350) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(89) < ( ulong ) ojvtzi.wdvcwd(15) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(351);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(352) ).ToString( ojvtzh.wdvcvz(44044) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44082) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            ojvtjh.ewiywn( seed, key, context );
        }
    }

    internal static class ojvtjh
    {
        /// <summary>
        /// Fourth void stage; the threshold is wdvcwd(114), as in ojvtjb, and it forwards to
        /// ojvtji.cvxduq.
        /// </summary>
        internal static void ewiywn( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(353);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(354) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(355) < ( ulong ) ojvtzi.wdvcwd(114) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(356);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(357) ).ToString( ojvtzh.wdvcvz(44089) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44091) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            ojvtji.cvxduq( seed, key, context );
        }
    }

    internal static class ojvtji
    {
        /// <summary>
        /// Fifth void stage, threshold wdvcwd(36); the fall-through goes to ojvtjj.mmpfjd.
        /// </summary>
        internal static void cvxduq( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(358);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(359) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(360) < ( ulong ) ojvtzi.wdvcwd(36) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(361);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(362) ).ToString( ojvtzh.wdvcvz(44070) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44076) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            ojvtjj.mmpfjd( seed, key, context );
        }
    }

    internal static class ojvtjj
    {
        /// <summary>
        /// Sixth void stage; its remainder threshold is wdvcwd(4), the lowest index used for that
        /// role in either chain, and it forwards to ojvtjk.qkbcdu.
        /// </summary>
        internal static void mmpfjd( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(363);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(364) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(365) < ( ulong ) ojvtzi.wdvcwd(4) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(366);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(367) ).ToString( ojvtzh.wdvcvz(44119) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44125) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            ojvtjk.qkbcdu( seed, key, context );
        }
    }

    internal static class ojvtjk
    {
        /// <summary>
        /// Seventh void stage; its inner divisor wdvcwd(370) is reused by ojvtjn, and it hands on
        /// to ojvtjl.ialctp.
        /// </summary>
        internal static void qkbcdu( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(368);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(369) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(370) < ( ulong ) ojvtzi.wdvcwd(9) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(371);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(372) ).ToString( ojvtzh.wdvcvz(44100) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44106) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            ojvtjl.ialctp( seed, key, context );
        }
    }

    internal static class ojvtjl
    {
        /// <summary>
        /// Eighth void stage; the seed is reduced by wdvcwd(87) before hashing, and it continues at
        /// ojvtjm.unstnu.
        /// </summary>
        internal static void ialctp( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(373);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(374) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(375) < ( ulong ) ojvtzi.wdvcwd(14) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(376);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(87) ).ToString( ojvtzh.wdvcvz(44145) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44151) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            ojvtjm.unstnu( seed, key, context );
        }
    }

    internal static class ojvtjm
    {
        /// <summary>
        /// Ninth void stage, threshold wdvcwd(9), forwarding to ojvtjn.hhvfrd.
        /// </summary>
        internal static void unstnu( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(377);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(378) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(379) < ( ulong ) ojvtzi.wdvcwd(9) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(380);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(381) ).ToString( ojvtzh.wdvcvz(44158) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44128) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            ojvtjn.hhvfrd( seed, key, context );
        }
    }

    internal static class ojvtjn
    {
        /// <summary>
        /// Last shown void stage; it shares the inner divisor wdvcwd(370) with ojvtjk but XORs with
        /// its own constant.
        /// </summary>
        internal static void hhvfrd( ulong seed, string key, ojvtgd context )
        {
            seed %= ( ulong ) ojvtzi.wdvcwd(382);

            if ( seed < ( ulong ) ojvtzi.wdvcwd(383) )
            {
                if ( seed % ( ulong ) ojvtzi.wdvcwd(370) < ( ulong ) ojvtzi.wdvcwd(7) )
                {
                    seed ^= ( ulong ) ojvtzi.wdvcwd(384);
                }
                int hash = ( seed % ( ulong ) ojvtzi.wdvcwd(385) ).ToString( ojvtzh.wdvcvz(44140) ).GetHashCode();

                if ( ( hash.ToString() + ojvtzh.wdvcvz(44178) ).ToArray().Count() < ojvtzi.wdvcwd(6) )
                {
                    return;
                }
            }

            // Reached only if none of the void stages returned early; the seed arriving here has
            // been reduced by every stage's divisor in turn.
            ojvtjo.trhouu( seed, key, context );
        }
    }
}
