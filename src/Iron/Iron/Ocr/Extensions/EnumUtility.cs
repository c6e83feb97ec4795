/*
 * Runs a license key and license object through two chains of static stages. Each stage reduces a
 * numeric seed and may end the check early. All numeric constants come from rdlfrk.ifhtmb lookups
 * and all strings from rdlfrj.ifhtly lookups. The public method rdlfhz.pelvbf sends a seed, the
 * key and the license's DateTime member through rdlfia, rdlfib and rdlfic to rdlfid.hkohvz, and
 * turns any exception into a LicensingException. A second chain, rdlfhf through rdlfhx, also
 * carries an out message and hands off at the end to rdlfhy.jrxnlh, which may set a process-wide
 * flag or defer to rdlflq.thakeu.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class rdlfhf
    {
        /// <summary>
        /// First of nineteen stages of the same shape, rdlfhf through rdlfhx. licenseKey and
        /// license are not read here, only passed on. The out message is assigned on every path,
        /// either by the early exit or by the next stage.
        /// </summary>
        internal static bool kpwwpm(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            // The (ulong)(long) cast turns the int lookup into an unsigned modulus, so in the
            // default unchecked context a negative value becomes a very large modulus instead of
            // failing. A zero modulus throws DivideByZeroException, and nothing in this chain
            // catches it. If the modulus were 1000, a seed of 123456 would become 456.
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(168);
            // Only a reduced seed below this bound is tested further; otherwise it goes straight
            // to the next stage.
            if(seed < (ulong)(long)rdlfrk.ifhtmb(169))
            {
                // When the remainder falls under the inner bound, the seed is XOR-mixed. The mixed
                // value is used both for hashing and for what is passed on, even when no early
                // exit follows.
                if(seed % (ulong)(long)rdlfrk.ifhtmb(170) < (ulong)(long)rdlfrk.ifhtmb(3))
                {
                    // Casting the int directly to ulong sign-extends a negative value, so the XOR
                    // can set the high bits of the seed.
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(171);
                }
                // string.GetHashCode is randomized per process on .NET Core and later, so the
                // hash, and with it the length tested next, can differ between runs for the same
                // seed.
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(172)).ToString(rdlfrj.ifhtly(26449)).GetHashCode();
                // Counting the characters of the interpolated string gives its length. That is the
                // hash text (1 character for 0, up to 11 for -2147483648) plus the length of the
                // looked-up suffix. For example, hash -123 with a 5-character suffix gives 9.
                if($"{hash}{rdlfrj.ifhtly(26421)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    // The message embeds the reduced, possibly mixed seed rather than the key or
                    // the license.
                    message = string.Format(rdlfrj.ifhtly(26428), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    // True unless ifhtmb(1) returns zero. It ends the whole chain without
                    // licenseKey or license being consulted.
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            // The reduced value is what is passed on, so each later stage starts from an already
            // shrunk number.
            return rdlfhg.qefgyv(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhg
    {
        /// <summary>
        /// Second stage. It takes its moduli and bounds from ifhtmb(173) to ifhtmb(177), and its
        /// inner bound ifhtmb(48) is also used by rdlfhn and rdlfhp.
        /// </summary>
        internal static bool qefgyv(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(173);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(174))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(175) < (ulong)(long)rdlfrk.ifhtmb(48))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(176);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(177)).ToString(rdlfrj.ifhtly(26393)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(26608)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(26616), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhh.yobkhy(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhh
    {
        /// <summary>
        /// Third stage. Its hashing modulus ifhtmb(182) is the same lookup that rdlfhw uses for its
        /// inner remainder test.
        /// </summary>
        internal static bool yobkhy(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(178);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(179))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(180) < (ulong)(long)rdlfrk.ifhtmb(47))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(181);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(182)).ToString(rdlfrj.ifhtly(26585)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(26546)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(26553), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhi.nlicrv(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhi
    {
        /// <summary>
        /// Fourth stage. Every early exit in the chain returns the same expression, so any other
        /// outcome comes from rdlfhy.jrxnlh or rdlflq.thakeu.
        /// </summary>
        internal static bool nlicrv(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(183);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(184))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(185) < (ulong)(long)rdlfrk.ifhtmb(7))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(186);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(187)).ToString(rdlfrj.ifhtly(26516)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(26510)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25718), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhj.rbgonw(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhj
    {
        /// <summary>
        /// Fifth stage, using constants ifhtmb(188) to ifhtmb(192) and inner bound ifhtmb(9).
        /// </summary>
        internal static bool rbgonw(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(188);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(189))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(190) < (ulong)(long)rdlfrk.ifhtmb(9))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(191);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(192)).ToString(rdlfrj.ifhtly(25696)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25690)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25665), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhk.ympqsl(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhk
    {
        /// <summary>
        /// Sixth stage. Its inner bound ifhtmb(14) is shared with rdlfhm, rdlfhq and rdlfhv.
        /// </summary>
        internal static bool ympqsl(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(193);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(194))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(195) < (ulong)(long)rdlfrk.ifhtmb(14))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(196);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(197)).ToString(rdlfrj.ifhtly(25650)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25662)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25637), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhl.pvingq(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhl
    {
        /// <summary>
        /// Seventh stage. Like rdlfhh and rdlfho, it compares the remainder against ifhtmb(47).
        /// </summary>
        internal static bool pvingq(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(198);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(199))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(200) < (ulong)(long)rdlfrk.ifhtmb(47))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(201);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(202)).ToString(rdlfrj.ifhtly(25614)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25610)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25848), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhm.lsuqfj(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhm
    {
        /// <summary>
        /// Eighth stage, using constants ifhtmb(203) to ifhtmb(207).
        /// </summary>
        internal static bool lsuqfj(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(203);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(204))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(205) < (ulong)(long)rdlfrk.ifhtmb(14))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(206);
                }
                // ToString with a looked-up format string throws FormatException if that string is
                // not a valid numeric format, and the exception propagates to the caller of the
                // chain.
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(207)).ToString(rdlfrj.ifhtly(26538)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(26518)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(26525), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhn.gpfkkx(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhn
    {
        /// <summary>
        /// Ninth stage, using constants ifhtmb(208) to ifhtmb(212).
        /// </summary>
        internal static bool gpfkkx(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(208);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(209))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(210) < (ulong)(long)rdlfrk.ifhtmb(48))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(211);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(212)).ToString(rdlfrj.ifhtly(25702)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25698)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25705), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfho.gykias(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfho
    {
        /// <summary>
        /// Tenth stage, using constants ifhtmb(213) to ifhtmb(217).
        /// </summary>
        internal static bool gykias(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(213);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(214))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(215) < (ulong)(long)rdlfrk.ifhtmb(47))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(216);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(217)).ToString(rdlfrj.ifhtly(25660)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25622)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25629), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhp.xksdpw(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhp
    {
        /// <summary>
        /// Eleventh stage, using constants ifhtmb(218) to ifhtmb(222).
        /// </summary>
        internal static bool xksdpw(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(218);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(219))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(220) < (ulong)(long)rdlfrk.ifhtmb(48))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(221);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(222)).ToString(rdlfrj.ifhtly(25608)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25841)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25832), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhq.xqenmm(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhq
    {
        /// <summary>
        /// Twelfth stage, using constants ifhtmb(223) to ifhtmb(227).
        /// </summary>
        internal static bool xqenmm(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(223);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(224))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(225) < (ulong)(long)rdlfrk.ifhtmb(14))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(226);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(227)).ToString(rdlfrj.ifhtly(25817)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25797)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25765), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhr.relovd(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhr
    {
        /// <summary>
        /// Thirteenth stage. Its inner bound ifhtmb(3) matches the one in rdlfhf.
        /// </summary>
        internal static bool relovd(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(228);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(229))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(230) < (ulong)(long)rdlfrk.ifhtmb(3))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(231);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(232)).ToString(rdlfrj.ifhtly(25750)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25746)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25753), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhs.xsxauh(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhs
    {
        /// <summary>
        /// Fourteenth stage. Its inner bound ifhtmb(46) is shared with rdlfht.
        /// </summary>
        internal static bool xsxauh(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(233);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(234))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(235) < (ulong)(long)rdlfrk.ifhtmb(46))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(236);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(237)).ToString(rdlfrj.ifhtly(25954)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25966)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25942), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfht.yholwb(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfht
    {
        internal static bool yholwb(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(238);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(239))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(240) < (ulong)(long)rdlfrk.ifhtmb(46))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(241);
                }
                // The hashing modulus here is ifhtmb(98), not the next lookup in the run this
                // stage otherwise follows.
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(98)).ToString(rdlfrj.ifhtly(25918)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25914)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25889), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhu.apkyer(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhu
    {
        /// <summary>
        /// Sixteenth stage, with inner bound ifhtmb(32).
        /// </summary>
        internal static bool apkyer(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(242);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(243))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(244) < (ulong)(long)rdlfrk.ifhtmb(32))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(245);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(246)).ToString(rdlfrj.ifhtly(25819)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25804)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25780), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhv.ffftlh(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhv
    {
        /// <summary>
        /// Seventeenth stage, using constants ifhtmb(247) to ifhtmb(251).
        /// </summary>
        internal static bool ffftlh(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(247);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(248))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(249) < (ulong)(long)rdlfrk.ifhtmb(14))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(250);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(251)).ToString(rdlfrj.ifhtly(25744)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25738)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25969), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhw.horgul(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhw
    {
        internal static bool horgul(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(252);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(253))
            {
                // The remainder is taken with ifhtmb(182), the lookup that rdlfhh uses for
                // hashing, and compared against ifhtmb(6).
                if(seed % (ulong)(long)rdlfrk.ifhtmb(182) < (ulong)(long)rdlfrk.ifhtmb(6))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(254);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(255)).ToString(rdlfrj.ifhtly(25964)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25926)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25933), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfhx.mrqfko(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhx
    {
        internal static bool mrqfko(ulong seed, string licenseKey, rdlflv license, out string message)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(256);
            if(seed < (ulong)(long)rdlfrk.ifhtmb(257))
            {
                // The inner bound is ifhtmb(12), the same lookup that every stage uses as its
                // length limit.
                if(seed % (ulong)(long)rdlfrk.ifhtmb(258) < (ulong)(long)rdlfrk.ifhtmb(12))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(259);
                }
                int hash = (seed % (ulong)(long)rdlfrk.ifhtmb(260)).ToString(rdlfrj.ifhtly(25912)).GetHashCode();
                if($"{hash}{rdlfrj.ifhtly(25874)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    message = string.Format(rdlfrj.ifhtly(25881), seed);
                    message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            // Nineteenth and last stage of this shape. It hands off to rdlfhy.jrxnlh, which does
            // no modulus step.
            return rdlfhy.jrxnlh(seed, licenseKey, license, out message);
        }
    }
    internal static class rdlfhy
    {
        /// <summary>
        /// Process-wide flag. Once it is true, nothing here resets it, so every later call takes
        /// the early branch whatever the seed, key or license. It is read and written without
        /// locking, so concurrent first calls may each compute it.
        /// </summary>
        internal static bool qtbdbh;
        /// <summary>
        /// Final stage of the chain. Unlike the earlier stages, it reads licenseKey and license.
        /// </summary>
        internal static bool jrxnlh(ulong seed, string licenseKey, rdlflv license, out string message)
        {

            // Adds the current local millisecond, 0 to 999, so the same incoming seed can give a
            // different value on each call. For example, seed 456 at millisecond 789 becomes 1245.
            // In the default unchecked context, the addition wraps near ulong.MaxValue.
            seed += (ulong)DateTime.Now.Millisecond;
            // The seed's decimal text is prepended to a string formatted from the key and the
            // license; the license is formatted through its ToString.
            string combined = seed + string.Format(
                rdlfrj.ifhtly(25867), licenseKey, license);

            // The comparison runs only while the flag is false, so a true result is latched for
            // the life of the process.
            if(!qtbdbh)
            {
                // The flag becomes true only when the combined text equals the seed formatted with
                // the looked-up format string.
                qtbdbh = combined == seed.ToString(rdlfrj.ifhtly(26066));
            }
            if(qtbdbh)
            {
                // This message embeds the license rather than the seed.
                message = string.Format(
                    rdlfrj.ifhtly(26063),
                    license);

                message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));
                // Uses ifhtmb(0), where the early exits of the earlier stages use ifhtmb(1).
                return rdlfrk.ifhtmb(0) != default(int);
            }
            // Passes only the key and the license, so the seed chain stops here.
            return rdlflq.thakeu(licenseKey, license, out message);
        }
    }
    internal static class rdlfhz
    {
        /// <summary>
        /// Takes its starting seed from ifhtmb(261) rather than from the caller.
        /// </summary>
        public static bool pelvbf(string licenseKey, rdlflv license)
        {
            try
            {
                ulong seed = (ulong)rdlfrk.ifhtmb(261);
                // Passes the license's DateTime member gfuibz as the third argument. The license
                // object itself goes no further.
                return rdlfia.djyaus(seed, licenseKey, license.gfuibz);
            }
            catch(Exception e)
            {
                // Any exception from the chain is rethrown as a LicensingException carrying the
                // license and the trimmed message. This includes a DivideByZeroException or
                // FormatException from the steps below. The ?? guard keeps Trim from running on a
                // null message.
                throw new EvtaLiaware.Exceptions.LicensingException(license, (e.Message ?? "").Trim());
            }
        }
    }
    internal static class rdlfia
    {
        /// <summary>
        /// First stage of the expiry chain. Unlike the other chain, it produces no message and does
        /// not hash.
        /// </summary>
        internal static bool djyaus(ulong seed, string licenseKey, System.DateTime expiry)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(262);
            // Casting to decimal lets the unsigned seed be compared with the int bound, since
            // ulong and int have no common comparison operator. The decimal keeps a negative bound
            // negative, so no seed passes it, whereas (ulong)(long) would wrap it.
            if((decimal)seed < rdlfrk.ifhtmb(263))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(264) < (ulong)(long)rdlfrk.ifhtmb(265))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(266);
                }
                // The remainder's formatted text is used directly, so its length depends on the
                // format string and the value rather than on a hash.
                var text = (seed % (ulong)(long)rdlfrk.ifhtmb(267)).ToString(rdlfrj.ifhtly(26033));
                if($"{text}{rdlfrj.ifhtly(26045)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    // True unless ifhtmb(1) returns zero. licenseKey and expiry are then never
                    // examined.
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            // Forwards the reduced and possibly mixed seed together with the untouched key and
            // expiry.
            return rdlfib.raxggl(seed, licenseKey, expiry);
        }
    }
    internal static class rdlfib
    {
        /// <summary>
        /// Second stage of the expiry chain, using constants ifhtmb(268) to ifhtmb(272) and inner
        /// bound ifhtmb(33).
        /// </summary>
        internal static bool raxggl(ulong seed, string licenseKey, System.DateTime expiry)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(268);
            if((decimal)seed < rdlfrk.ifhtmb(269))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(270) < (ulong)(long)rdlfrk.ifhtmb(33))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(271);
                }
                var text = (seed % (ulong)(long)rdlfrk.ifhtmb(272)).ToString(rdlfrj.ifhtly(26024));
                if($"{text}{rdlfrj.ifhtly(25991)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            return rdlfic.kubfut(seed, licenseKey, expiry);
        }
    }
    internal static class rdlfic
    {
        /// <summary>
        /// Third stage of the expiry chain, with inner bound ifhtmb(23).
        /// </summary>
        internal static bool kubfut(ulong seed, string licenseKey, System.DateTime expiry)
        {
            seed = seed % (ulong)(long)rdlfrk.ifhtmb(273);
            if((decimal)seed < rdlfrk.ifhtmb(274))
            {
                if(seed % (ulong)(long)rdlfrk.ifhtmb(275) < (ulong)(long)rdlfrk.ifhtmb(23))
                {
                    seed = seed ^ (ulong)rdlfrk.ifhtmb(276);
                }
                var text = (seed % (ulong)(long)rdlfrk.ifhtmb(277)).ToString(rdlfrj.ifhtly(25865));
                if($"{text}{rdlfrj.ifhtly(26085)}".ToArray().Count() < rdlfrk.ifhtmb(12))
                {
                    return rdlfrk.ifhtmb(1) != default(int);
                }
            }
            // rdlfid.hkohvz receives the seed as reduced and possibly mixed by all three stages.
            return rdlfid.hkohvz(seed, licenseKey, expiry);
        }
    }
}
