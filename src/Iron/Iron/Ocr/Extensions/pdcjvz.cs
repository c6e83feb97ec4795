/*
 * Passes a seed through a fixed chain of static methods, one per class, each of which ends the
 * chain early or hands off to the next. Each link reduces the seed modulo a value from
 * pdckmw.xuucvq, may XOR it, formats it, hashes the text, and tests the length of that hash. A
 * passing test ends the chain at that link; otherwise the reduced seed goes to the next class. The
 * bool chain runs from pdcjvw.lbxibg to pdcjwq.bflerg, which keeps a static flag and otherwise
 * defers to pdckdu.ajudzg for the key and kind. A second, void chain starts at pdcjwr.khpjms with
 * a fixed seed, runs the same test, and either returns or reaches pdcjwv.tajipp.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjvw
    {
        /// <summary>
        /// First link of the bool chain; each later link has the same shape with its own table
        /// indices. Key and kind pass through every link unchanged. Message is always assigned
        /// before return, either here or by a later link through the out parameter.
        /// </summary>
        internal static bool lbxibg(ulong seed, string key, pdcjtq kind, out string message)
        {
            // Reducing first keeps every later step working on a seed below this modulus, whatever
            // value the caller passed.
            seed %= (ulong)pdckmw.xuucvq(262);
            // Only seeds below this bound run the hash test; all others go straight to the next
            // link.
            if (seed < (ulong)pdckmw.xuucvq(263))
            {
                // The XOR runs only when the seed's remainder falls below the second bound, so the
                // seed passed on may differ from the reduced seed.
                if (seed % (ulong)pdckmw.xuucvq(264) < (ulong)pdckmw.xuucvq(11))
                {
                    seed ^= (ulong)pdckmw.xuucvq(265);
                }
                // String.GetHashCode is randomized per process on .NET Core, so the hash text for
                // the same seed can differ between runs.
                int hash = (seed % (ulong)pdckmw.xuucvq(266)).ToString(pdckmv.xuucvn(1083)).GetHashCode();
                // An int's decimal text is 1 to 11 characters long; for example -123456789 gives
                // 10 characters. That count plus the suffix's length is compared with
                // pdckmw.xuucvq(7).
                if ((hash.ToString() + pdckmv.xuucvn(1087)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    // The message is built only from the seed after any XOR; key and kind are not
                    // used in it.
                    message = string.Format(pdckmv.xuucvn(1056), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    // The result is whatever pdckmw.xuucvq(0) != 0 gives; this method has no other
                    // source for its return value.
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Receives the reduced and possibly XORed seed, so each link works on the previous
            // link's output, not on the caller's value.
            return pdcjvx.mcpupt(seed, key, kind, out message);
        }
    }
    internal static class pdcjvx
    {
        /// <summary>
        /// Same steps as lbxibg, using table indices 267 to 270 and 28, with the final call going
        /// to pdcjvy.pvqowo.
        /// </summary>
        internal static bool mcpupt(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(267);
            if (seed < (ulong)pdckmw.xuucvq(268))
            {
                if (seed % (ulong)pdckmw.xuucvq(269) < (ulong)pdckmw.xuucvq(11))
                {
                    seed ^= (ulong)pdckmw.xuucvq(270);
                }
                // Index 28 supplies the modulus here; pdcjwe.jbvgww later uses the same index as
                // its XOR bound.
                int hash = (seed % (ulong)pdckmw.xuucvq(28)).ToString(pdckmv.xuucvn(1486)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(1522)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(1506), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjvy.pvqowo(seed, key, kind, out message);
        }
    }
    internal static class pdcjvy
    {
        /// <summary>
        /// Uses index 9 as the XOR bound, as pdcjwf.amwkdv and pdcjwj.denbay also do.
        /// </summary>
        internal static bool pvqowo(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(271);
            if (seed < (ulong)pdckmw.xuucvq(272))
            {
                if (seed % (ulong)pdckmw.xuucvq(273) < (ulong)pdckmw.xuucvq(9))
                {
                    seed ^= (ulong)pdckmw.xuucvq(274);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(275)).ToString(pdckmv.xuucvn(1432)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(1408)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(1417), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // If no return happens here, the seed moves on to pdcjvz.hnstgv.
            return pdcjvz.hnstgv(seed, key, kind, out message);
        }
    }
    internal static class pdcjvz
    {
        /// <summary>
        /// Uses index 67 as its XOR bound; pdcjwd.gqfgyv and pdcjwn.rvngcx use the same index.
        /// </summary>
        internal static bool hnstgv(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(276);
            if (seed < (ulong)pdckmw.xuucvq(277))
            {
                if (seed % (ulong)pdckmw.xuucvq(278) < (ulong)pdckmw.xuucvq(67))
                {
                    seed ^= (ulong)pdckmw.xuucvq(279);
                }
                // The modulus index 79 appears only in this link among those shown.
                int hash = (seed % (ulong)pdckmw.xuucvq(79)).ToString(pdckmv.xuucvn(1471)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(1450)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(1363), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwa.ihvyjr(seed, key, kind, out message);
        }
    }
    internal static class pdcjwa
    {
        /// <summary>
        /// Same pattern with indices 280 to 284 and the format index 1345.
        /// </summary>
        internal static bool ihvyjr(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(280);
            if (seed < (ulong)pdckmw.xuucvq(281))
            {
                if (seed % (ulong)pdckmw.xuucvq(282) < (ulong)pdckmw.xuucvq(11))
                {
                    seed ^= (ulong)pdckmw.xuucvq(283);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(284)).ToString(pdckmv.xuucvn(1345)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(1402)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(1301), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Next link is pdcjwb.spmjhd.
            return pdcjwb.spmjhd(seed, key, kind, out message);
        }
    }
    internal static class pdcjwb
    {
        /// <summary>
        /// Uses index 4 as its XOR bound, the only link here to do so.
        /// </summary>
        internal static bool spmjhd(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(285);
            if (seed < (ulong)pdckmw.xuucvq(286))
            {
                if (seed % (ulong)pdckmw.xuucvq(287) < (ulong)pdckmw.xuucvq(4))
                {
                    // XOR mask index 288 is shared with pdcjwd.gqfgyv.
                    seed ^= (ulong)pdckmw.xuucvq(288);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(289)).ToString(pdckmv.xuucvn(1336)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(723)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(724), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwc.wmdmto(seed, key, kind, out message);
        }
    }
    internal static class pdcjwc
    {
        /// <summary>
        /// Uses index 37 as its XOR bound, as does pdcjwt.yjuehh in the void chain.
        /// </summary>
        internal static bool wmdmto(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(290);
            if (seed < (ulong)pdckmw.xuucvq(291))
            {
                if (seed % (ulong)pdckmw.xuucvq(292) < (ulong)pdckmw.xuucvq(37))
                {
                    seed ^= (ulong)pdckmw.xuucvq(293);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(294)).ToString(pdckmv.xuucvn(713)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(739)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(671), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwd.gqfgyv(seed, key, kind, out message);
        }
    }
    internal static class pdcjwd
    {
        /// <summary>
        /// Reuses mask index 288 instead of a new index, so a changed table entry there affects two
        /// links.
        /// </summary>
        internal static bool gqfgyv(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(295);
            if (seed < (ulong)pdckmw.xuucvq(296))
            {
                if (seed % (ulong)pdckmw.xuucvq(297) < (ulong)pdckmw.xuucvq(67))
                {
                    seed ^= (ulong)pdckmw.xuucvq(288);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(298)).ToString(pdckmv.xuucvn(673)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(596)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(604), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwe.jbvgww(seed, key, kind, out message);
        }
    }
    internal static class pdcjwe
    {
        /// <summary>
        /// Uses index 28 as its XOR bound.
        /// </summary>
        internal static bool jbvgww(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(299);
            if (seed < (ulong)pdckmw.xuucvq(300))
            {
                if (seed % (ulong)pdckmw.xuucvq(301) < (ulong)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(302);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(303)).ToString(pdckmv.xuucvn(625)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(619)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(620), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwf.amwkdv(seed, key, kind, out message);
        }
    }
    internal static class pdcjwf
    {
        /// <summary>
        /// Same shape with indices 304 to 308.
        /// </summary>
        internal static bool amwkdv(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(304);
            if (seed < (ulong)pdckmw.xuucvq(305))
            {
                if (seed % (ulong)pdckmw.xuucvq(306) < (ulong)pdckmw.xuucvq(9))
                {
                    seed ^= (ulong)pdckmw.xuucvq(307);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(308)).ToString(pdckmv.xuucvn(560)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(564)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(573), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Next link is pdcjwg.xsnrgf.
            return pdcjwg.xsnrgf(seed, key, kind, out message);
        }
    }
    internal static class pdcjwg
    {
        /// <summary>
        /// Uses index 11 as its XOR bound, as lbxibg, mcpupt and ihvyjr also do.
        /// </summary>
        internal static bool xsnrgf(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(309);
            if (seed < (ulong)pdckmw.xuucvq(310))
            {
                if (seed % (ulong)pdckmw.xuucvq(311) < (ulong)pdckmw.xuucvq(11))
                {
                    seed ^= (ulong)pdckmw.xuucvq(312);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(313)).ToString(pdckmv.xuucvn(967)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(1019)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(1020), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwh.dxxgdp(seed, key, kind, out message);
        }
    }
    internal static class pdcjwh
    {
        /// <summary>
        /// Uses index 28 as its XOR bound and indices 314 to 318 elsewhere.
        /// </summary>
        internal static bool dxxgdp(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(314);
            if (seed < (ulong)pdckmw.xuucvq(315))
            {
                if (seed % (ulong)pdckmw.xuucvq(316) < (ulong)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(317);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(318)).ToString(pdckmv.xuucvn(913)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(906)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(947), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwi.scuqwg(seed, key, kind, out message);
        }
    }
    internal static class pdcjwi
    {
        /// <summary>
        /// Same shape with indices 319 to 323.
        /// </summary>
        internal static bool scuqwg(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(319);
            if (seed < (ulong)pdckmw.xuucvq(320))
            {
                if (seed % (ulong)pdckmw.xuucvq(321) < (ulong)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(322);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(323)).ToString(pdckmv.xuucvn(853)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(840)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(881), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Next link is pdcjwj.denbay.
            return pdcjwj.denbay(seed, key, kind, out message);
        }
    }
    internal static class pdcjwj
    {
        /// <summary>
        /// Index 9 serves as both the XOR bound and the hash modulus.
        /// </summary>
        internal static bool denbay(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(324);
            if (seed < (ulong)pdckmw.xuucvq(325))
            {
                if (seed % (ulong)pdckmw.xuucvq(326) < (ulong)pdckmw.xuucvq(9))
                {
                    seed ^= (ulong)pdckmw.xuucvq(327);
                }
                // Taking the seed modulo index 9 gives only a few possible remainders, so this
                // link's hash text has few distinct inputs.
                int hash = (seed % (ulong)pdckmw.xuucvq(9)).ToString(pdckmv.xuucvn(870)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(793)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(770), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwk.orkqhl(seed, key, kind, out message);
        }
    }
    internal static class pdcjwk
    {
        /// <summary>
        /// Uses index 28 as its XOR bound.
        /// </summary>
        internal static bool orkqhl(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(328);
            if (seed < (ulong)pdckmw.xuucvq(329))
            {
                if (seed % (ulong)pdckmw.xuucvq(330) < (ulong)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(331);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(332)).ToString(pdckmv.xuucvn(823)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(808)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(209), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwl.qountl(seed, key, kind, out message);
        }
    }
    internal static class pdcjwl
    {
        /// <summary>
        /// The remainder test uses index 32 as its divisor, where most links use a dedicated index.
        /// </summary>
        internal static bool qountl(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(333);
            if (seed < (ulong)pdckmw.xuucvq(334))
            {
                if (seed % (ulong)pdckmw.xuucvq(32) < (ulong)pdckmw.xuucvq(9))
                {
                    seed ^= (ulong)pdckmw.xuucvq(335);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(336)).ToString(pdckmv.xuucvn(244)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(239)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(144), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwm.annljv(seed, key, kind, out message);
        }
    }
    internal static class pdcjwm
    {
        /// <summary>
        /// Same shape with indices 337 to 341.
        /// </summary>
        internal static bool annljv(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(337);
            if (seed < (ulong)pdckmw.xuucvq(338))
            {
                if (seed % (ulong)pdckmw.xuucvq(339) < (ulong)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(340);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(341)).ToString(pdckmv.xuucvn(133)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(190)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(167), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwn.rvngcx(seed, key, kind, out message);
        }
    }
    internal static class pdcjwn
    {
        /// <summary>
        /// Index 22 gives the hash modulus here; in pdcjws.rmaxqk the same index is the XOR bound.
        /// </summary>
        internal static bool rvngcx(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(342);
            if (seed < (ulong)pdckmw.xuucvq(343))
            {
                if (seed % (ulong)pdckmw.xuucvq(344) < (ulong)pdckmw.xuucvq(67))
                {
                    seed ^= (ulong)pdckmw.xuucvq(345);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(22)).ToString(pdckmv.xuucvn(73)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(124)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(101), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwo.nuqbpo(seed, key, kind, out message);
        }
    }
    internal static class pdcjwo
    {
        /// <summary>
        /// Uses index 87 as its XOR bound, the only link here that does.
        /// </summary>
        internal static bool nuqbpo(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(346);
            if (seed < (ulong)pdckmw.xuucvq(347))
            {
                if (seed % (ulong)pdckmw.xuucvq(348) < (ulong)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(349);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(350)).ToString(pdckmv.xuucvn(26)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(35)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(474), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdcjwp.yudhuc(seed, key, kind, out message);
        }
    }
    internal static class pdcjwp
    {
        /// <summary>
        /// Uses index 131 as its XOR bound, the only link here that does.
        /// </summary>
        internal static bool yudhuc(ulong seed, string key, pdcjtq kind, out string message)
        {
            seed %= (ulong)pdckmw.xuucvq(351);
            if (seed < (ulong)pdckmw.xuucvq(352))
            {
                if (seed % (ulong)pdckmw.xuucvq(353) < (ulong)pdckmw.xuucvq(131))
                {
                    seed ^= (ulong)pdckmw.xuucvq(354);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(355)).ToString(pdckmv.xuucvn(504)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(508)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    message = string.Format(pdckmv.xuucvn(414), seed);
                    message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Last link of the shared pattern; the chain then ends in pdcjwq.bflerg.
            return pdcjwq.bflerg(seed, key, kind, out message);
        }
    }
    /// <summary>
    /// Ends the bool chain by checking the static flag, then deferring to pdckdu.ajudzg.
    /// </summary>
    internal static class pdcjwq
    {
        /// <summary>
        /// Static flag shared by every call in the process. The shown code only ever sets it to
        /// true, so once set it stays set and later calls take the early branch.
        /// </summary>
        internal static bool balfbs;

        internal static bool bflerg(ulong seed, string key, pdcjtq kind, out string message)
        {
            // Adds the current millisecond, 0 to 999, so the same incoming seed can give different
            // text on different calls.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // The text is the seed's digits followed by key and kind formatted by
            // pdckmv.xuucvn(397).
            string text = string.Concat(seed.ToString(), string.Format(pdckmv.xuucvn(397), key, kind));
            if (!balfbs)
            {
                // Evaluated only while the flag is false. It compares the built text with the seed
                // in another format, and a match sets the flag for all later calls.
                balfbs = text == seed.ToString(pdckmv.xuucvn(417));
            }

            if (balfbs)
            {
                // This message uses only kind, not key or seed.
                message = string.Format(pdckmv.xuucvn(350), kind);
                message.Substring(pdckmw.xuucvq(0), message.Length - pdckmw.xuucvq(1));
                // Returns pdckmw.xuucvq(1) != 0, so it uses table index 1 where the earlier links
                // use index 0.
                return pdckmw.xuucvq(1) != 0;
            }
            // Reached only while the flag stays false. Both the result and the message then come
            // from pdckdu.ajudzg.
            return pdckdu.ajudzg(key, kind, out message);
        }
    }
    internal static class pdcjwr
    {
        /// <summary>
        /// Starts the void chain with a fixed seed from index 356, so every call begins from the
        /// same value whatever the key and kind.
        /// </summary>
        public static void khpjms(string key, pdcjtq kind)
        {
            ulong seed = (ulong)pdckmw.xuucvq(356);
            pdcjws.rmaxqk(seed, key, kind);
        }
    }
    internal static class pdcjws
    {
        /// <summary>
        /// Applies the same reduce, XOR and hash-length test as the bool links. A passing test
        /// returns with nothing passed on; a failing one forwards the reduced seed.
        /// </summary>
        internal static void rmaxqk(ulong seed, string key, pdcjtq kind)
        {
            seed %= (ulong)pdckmw.xuucvq(357);
            if (seed < (ulong)pdckmw.xuucvq(358))
            {
                if (seed % (ulong)pdckmw.xuucvq(205) < (ulong)pdckmw.xuucvq(22))
                {
                    seed ^= (ulong)pdckmw.xuucvq(359);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(360)).ToString(pdckmv.xuucvn(331)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(335)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    // Returning here ends the void chain at this link, so pdcjwt.yjuehh and the
                    // links after it do not run for this call.
                    return;
                }
            }
            pdcjwt.yjuehh(seed, key, kind);
        }
    }
    internal static class pdcjwt
    {
        /// <summary>
        /// Same shape with indices 361 to 365. Index 37 is the XOR bound.
        /// </summary>
        internal static void yjuehh(ulong seed, string key, pdcjtq kind)
        {
            seed %= (ulong)pdckmw.xuucvq(361);
            if (seed < (ulong)pdckmw.xuucvq(362))
            {
                if (seed % (ulong)pdckmw.xuucvq(363) < (ulong)pdckmw.xuucvq(37))
                {
                    seed ^= (ulong)pdckmw.xuucvq(364);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(365)).ToString(pdckmv.xuucvn(368)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(383)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            // Next link is pdcjwu.yuyqss.
            pdcjwu.yuyqss(seed, key, kind);
        }
    }
    internal static class pdcjwu
    {
        /// <summary>
        /// Uses index 106 as the remainder divisor and index 67 as the XOR bound.
        /// </summary>
        internal static void yuyqss(ulong seed, string key, pdcjtq kind)
        {
            seed %= (ulong)pdckmw.xuucvq(366);
            if (seed < (ulong)pdckmw.xuucvq(367))
            {
                if (seed % (ulong)pdckmw.xuucvq(106) < (ulong)pdckmw.xuucvq(67))
                {
                    seed ^= (ulong)pdckmw.xuucvq(368);
                }
                int hash = (seed % (ulong)pdckmw.xuucvq(369)).ToString(pdckmv.xuucvn(352)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(277)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            // Reached only when this link's test fails or its seed is at or above the bound. Key
            // and kind then reach pdcjwv.tajipp unchanged.
            pdcjwv.tajipp(seed, key, kind);
        }
    }
}
