/*
 * Runs two chains of static stages that pass a ulong seed, the license key and the product from
 * one stage to the next. giqqks starts the first chain with a seed from xxbqjf.qidouc. Unless a
 * stage returns early, that chain ends in xxbpxf.vhcdkn, which defers to xxbqbr.bjpwdu until its
 * sticky static flag is set and then answers on its own. nbnxmn starts the second chain, which
 * also carries an out message and continues into xxbpxk.xkghee. Each stage reduces the seed by a
 * modulus, may flip bits with XOR, and can exit early when a formatted value is short. Both entry
 * points rethrow any exception as LicensingException.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class xxbpwh
    {
        /// <summary>
        /// Entry point of the first chain. Its result is whatever the stage that stops the chain
        /// returns: either an early-exit value or the answer of xxbpxf.vhcdkn.
        /// </summary>
        public static bool giqqks(string licenseKey, xxbprn product)
        {

            // The whole chain runs inside this try, including every % that throws
            // DivideByZeroException when a looked-up modulus is zero. Exceptions from it therefore
            // reach callers as LicensingException. The ?? supplies fallback text for a null
            // message, and Trim removes surrounding whitespace.
            try { ulong initialSeed = (ulong)xxbqjf.qidouc((567)); return xxbpwi.byvhct(initialSeed, licenseKey, product); }
            catch (Exception ex) { throw new EvtaLiaware.Exceptions.LicensingException(product, (ex.Message ?? xxbqje.qidotz((45466))).Trim()); }
        }
    }
    internal static class xxbpwi
    {
        /// <summary>
        /// First stage and the template every later stage of this chain repeats with its own lookup
        /// indices. It can return only from inside the threshold branch. Otherwise the reduced
        /// seed, with the unchanged key and product, moves on.
        /// </summary>
        internal static bool byvhct(ulong seed, string licenseKey, xxbprn product)
        {
            // In order: seed becomes seed modulo the value at index 568, so invented modulus 100
            // turns 1234 into 34. If the result is below the threshold at index 45, it is XORed
            // with index 571 when its remainder by 569 is under 570. The remainder by 572 is then
            // formatted, a suffix is appended, and the character count is compared with index 6.
            // The threshold test uses decimal, so a negative lookup simply skips the branch
            // instead of wrapping.
            seed %= (ulong)(long)xxbqjf.qidouc((568)); if ((decimal)seed < new decimal(xxbqjf.qidouc((45)))) { if (seed % (ulong)(long)xxbqjf.qidouc((569)) < (ulong)(long)xxbqjf.qidouc((570))) seed ^= (ulong)xxbqjf.qidouc((571)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((572))).ToString(xxbqje.qidotz((45461))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45487)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            // The seed forwarded is the reduced and possibly XORed value, not the one received, so
            // every later stage depends on the order of stages before it.
            return xxbpwj.hspyuc(seed, licenseKey, product);
        }
    }
    internal static class xxbpwj
    {
        internal static bool hspyuc(ulong seed, string licenseKey, xxbprn product)
        {
            // Repeats the template with indices 573 to 577, except the guard modulus from index
            // 51. Its guard bound, index 575, is also the guard bound in xxbpwz.etspmi, so that
            // entry governs both stages.
            seed %= (ulong)(long)xxbqjf.qidouc((573)); if ((decimal)seed < new decimal(xxbqjf.qidouc((574)))) { if (seed % (ulong)(long)xxbqjf.qidouc((51)) < (ulong)(long)xxbqjf.qidouc((575))) seed ^= (ulong)xxbqjf.qidouc((576)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((577))).ToString(xxbqje.qidotz((45490))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45492)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwk.bpfpjk(seed, licenseKey, product);
        }
    }
    internal static class xxbpwk
    {
        internal static bool bpfpjk(ulong seed, string licenseKey, xxbprn product)
        {
            // Threshold index 101 is shared with xxbpwo.nfxaik, so changing that entry moves both
            // thresholds at once.
            seed %= (ulong)(long)xxbqjf.qidouc((578)); if ((decimal)seed < new decimal(xxbqjf.qidouc((101)))) { if (seed % (ulong)(long)xxbqjf.qidouc((44)) < (ulong)(long)xxbqjf.qidouc((47))) seed ^= (ulong)xxbqjf.qidouc((579)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((580))).ToString(xxbqje.qidotz((45407))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45393)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwl.iupdur(seed, licenseKey, product);
        }
    }
    internal static class xxbpwl
    {
        internal static bool iupdur(ulong seed, string licenseKey, xxbprn product)
        {
            // Guard example with invented values: modulus 10 and bound 3 make a reduced seed of 52
            // qualify for the XOR, since 52 % 10 = 2 < 3. A seed of 57 leaves remainder 7 and does
            // not qualify.
            seed %= (ulong)(long)xxbqjf.qidouc((581)); if ((decimal)seed < new decimal(xxbqjf.qidouc((582)))) { if (seed % (ulong)(long)xxbqjf.qidouc((442)) < (ulong)(long)xxbqjf.qidouc((583))) seed ^= (ulong)xxbqjf.qidouc((584)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((585))).ToString(xxbqje.qidotz((45432))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45426)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwm.ugsjwz(seed, licenseKey, product);
        }
    }
    internal static class xxbpwm
    {
        internal static bool ugsjwz(ulong seed, string licenseKey, xxbprn product)
        {
            // Index 43 is the threshold here but the guard bound in xxbpwt.ijwhib, so one lookup
            // value plays different roles in two stages.
            seed %= (ulong)(long)xxbqjf.qidouc((586)); if ((decimal)seed < new decimal(xxbqjf.qidouc((43)))) { if (seed % (ulong)(long)xxbqjf.qidouc((587)) < (ulong)(long)xxbqjf.qidouc((503))) seed ^= (ulong)xxbqjf.qidouc((588)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((589))).ToString(xxbqje.qidotz((45317))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45343)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwn.vkyfdx(seed, licenseKey, product);
        }
    }
    internal static class xxbpwn
    {
        internal static bool vkyfdx(ulong seed, string licenseKey, xxbprn product)
        {
            // Shares threshold index 49 with xxbpwr.vbdgpv. XOR example with invented values: 12
            // (1100) XOR 5 (0101) gives 9 (1001), and that 9 feeds the remainder that is
            // formatted.
            seed %= (ulong)(long)xxbqjf.qidouc((590)); if ((decimal)seed < new decimal(xxbqjf.qidouc((49)))) { if (seed % (ulong)(long)xxbqjf.qidouc((56)) < (ulong)(long)xxbqjf.qidouc((124))) seed ^= (ulong)xxbqjf.qidouc((591)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((592))).ToString(xxbqje.qidotz((45345))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45371)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwo.nfxaik(seed, licenseKey, product);
        }
    }
    internal static class xxbpwo
    {
        internal static bool nfxaik(ulong seed, string licenseKey, xxbprn product)
        {
            // Every early exit in this chain returns the same expression, xxbqjf.qidouc(0)
            // compared with zero, so all of them agree on one value.
            seed %= (ulong)(long)xxbqjf.qidouc((593)); if ((decimal)seed < new decimal(xxbqjf.qidouc((101)))) { if (seed % (ulong)(long)xxbqjf.qidouc((594)) < (ulong)(long)xxbqjf.qidouc((55))) seed ^= (ulong)xxbqjf.qidouc((595)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((596))).ToString(xxbqje.qidotz((45762))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45764)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwp.lemqlw(seed, licenseKey, product);
        }
    }
    internal static class xxbpwp
    {
        internal static bool lemqlw(ulong seed, string licenseKey, xxbprn product)
        {
            // Because earlier moduli already reduced the seed, a modulus here larger than the
            // incoming seed leaves it unchanged, for example 34 % 100 = 34.
            seed %= (ulong)(long)xxbqjf.qidouc((597)); if ((decimal)seed < new decimal(xxbqjf.qidouc((598)))) { if (seed % (ulong)(long)xxbqjf.qidouc((599)) < (ulong)(long)xxbqjf.qidouc((600))) seed ^= (ulong)xxbqjf.qidouc((601)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((602))).ToString(xxbqje.qidotz((45807))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45793)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwq.hvxjdf(seed, licenseKey, product);
        }
    }
    internal static class xxbpwq
    {
        internal static bool hvxjdf(ulong seed, string licenseKey, xxbprn product)
        {
            // Enumerable.ToArray over the string yields its characters, so the count equals the
            // string's length. A two-character remainder plus a three-character suffix counts 5
            // and exits only if index 6 holds more than 5.
            seed %= (ulong)(long)xxbqjf.qidouc((603)); if ((decimal)seed < new decimal(xxbqjf.qidouc((604)))) { if (seed % (ulong)(long)xxbqjf.qidouc((605)) < (ulong)(long)xxbqjf.qidouc((108))) seed ^= (ulong)xxbqjf.qidouc((606)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((607))).ToString(xxbqje.qidotz((45704))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45698)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwr.vbdgpv(seed, licenseKey, product);
        }
    }
    internal static class xxbpwr
    {
        internal static bool vbdgpv(ulong seed, string licenseKey, xxbprn product)
        {
            // Second user of threshold index 49 after xxbpwn.vkyfdx; index 27 bounds the XOR
            // guard.
            seed %= (ulong)(long)xxbqjf.qidouc((608)); if ((decimal)seed < new decimal(xxbqjf.qidouc((49)))) { if (seed % (ulong)(long)xxbqjf.qidouc((609)) < (ulong)(long)xxbqjf.qidouc((27))) seed ^= (ulong)xxbqjf.qidouc((610)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((611))).ToString(xxbqje.qidotz((45716))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45738)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpws.xsndeu(seed, licenseKey, product);
        }
    }
    internal static class xxbpws
    {
        internal static bool xsndeu(ulong seed, string licenseKey, xxbprn product)
        {
            // The format from xxbqje.qidotz is applied to a ulong, so standard or custom numeric
            // format rules apply. A padding format lengthens the text and so changes the outcome
            // of the early-exit count.
            seed %= (ulong)(long)xxbqjf.qidouc((612)); if ((decimal)seed < new decimal(xxbqjf.qidouc((36)))) { if (seed % (ulong)(long)xxbqjf.qidouc((613)) < (ulong)(long)xxbqjf.qidouc((88))) seed ^= (ulong)xxbqjf.qidouc((614)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((615))).ToString(xxbqje.qidotz((45757))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45747)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwt.ijwhib(seed, licenseKey, product);
        }
    }
    internal static class xxbpwt
    {
        internal static bool ijwhib(ulong seed, string licenseKey, xxbprn product)
        {
            // Index 43 bounds the XOR guard here, the same entry that is the threshold of
            // xxbpwm.ugsjwz.
            seed %= (ulong)(long)xxbqjf.qidouc((616)); if ((decimal)seed < new decimal(xxbqjf.qidouc((92)))) { if (seed % (ulong)(long)xxbqjf.qidouc((617)) < (ulong)(long)xxbqjf.qidouc((43))) seed ^= (ulong)xxbqjf.qidouc((618)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((619))).ToString(xxbqje.qidotz((45658))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45660)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwu.fnjaoh(seed, licenseKey, product);
        }
    }
    internal static class xxbpwu
    {
        internal static bool fnjaoh(ulong seed, string licenseKey, xxbprn product)
        {
            // Each lookup is cast through long before ulong, so a negative value wraps to a huge
            // unsigned one; for example -1 becomes 18446744073709551615. Used as a modulus, such a
            // value leaves smaller seeds untouched.
            seed %= (ulong)(long)xxbqjf.qidouc((620)); if ((decimal)seed < new decimal(xxbqjf.qidouc((621)))) { if (seed % (ulong)(long)xxbqjf.qidouc((622)) < (ulong)(long)xxbqjf.qidouc((41))) seed ^= (ulong)xxbqjf.qidouc((623)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((624))).ToString(xxbqje.qidotz((45670))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45688)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwv.ehkhyr(seed, licenseKey, product);
        }
    }
    internal static class xxbpwv
    {
        internal static bool ehkhyr(ulong seed, string licenseKey, xxbprn product)
        {
            // Index 626 is also the threshold of xxbpxd.pqpvxw. Index 628, the guard bound here,
            // is the guard modulus of xxbpxi.nldwfi in the second chain.
            seed %= (ulong)(long)xxbqjf.qidouc((625)); if ((decimal)seed < new decimal(xxbqjf.qidouc((626)))) { if (seed % (ulong)(long)xxbqjf.qidouc((627)) < (ulong)(long)xxbqjf.qidouc((628))) seed ^= (ulong)xxbqjf.qidouc((629)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((630))).ToString(xxbqje.qidotz((45583))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45581)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpww.nkflum(seed, licenseKey, product);
        }
    }
    internal static class xxbpww
    {
        internal static bool nkflum(ulong seed, string licenseKey, xxbprn product)
        {
            // Guard modulus index 633 is the threshold in xxbpxc.tdmttj.
            seed %= (ulong)(long)xxbqjf.qidouc((631)); if ((decimal)seed < new decimal(xxbqjf.qidouc((632)))) { if (seed % (ulong)(long)xxbqjf.qidouc((633)) < (ulong)(long)xxbqjf.qidouc((134))) seed ^= (ulong)xxbqjf.qidouc((634)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((635))).ToString(xxbqje.qidotz((45588))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45614)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwx.gxpjtp(seed, licenseKey, product);
        }
    }
    internal static class xxbpwx
    {
        internal static bool gxpjtp(ulong seed, string licenseKey, xxbprn product)
        {
            // Guard modulus index 637 also serves as the guard bound in xxbpxd.pqpvxw.
            seed %= (ulong)(long)xxbqjf.qidouc((636)); if ((decimal)seed < new decimal(xxbqjf.qidouc((53)))) { if (seed % (ulong)(long)xxbqjf.qidouc((637)) < (ulong)(long)xxbqjf.qidouc((123))) seed ^= (ulong)xxbqjf.qidouc((638)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((639))).ToString(xxbqje.qidotz((45629))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45619)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwy.xhurat(seed, licenseKey, product);
        }
    }
    internal static class xxbpwy
    {
        internal static bool xhurat(ulong seed, string licenseKey, xxbprn product)
        {
            // Every lookup here comes from indices 640 to 645, none shared with another stage in
            // this file.
            seed %= (ulong)(long)xxbqjf.qidouc((640)); if ((decimal)seed < new decimal(xxbqjf.qidouc((641)))) { if (seed % (ulong)(long)xxbqjf.qidouc((642)) < (ulong)(long)xxbqjf.qidouc((643))) seed ^= (ulong)xxbqjf.qidouc((644)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((645))).ToString(xxbqje.qidotz((46022))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((46020)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpwz.etspmi(seed, licenseKey, product);
        }
    }
    internal static class xxbpwz
    {
        internal static bool etspmi(ulong seed, string licenseKey, xxbprn product)
        {
            // Shares threshold index 308 with the next stage, xxbpxa.vuhwvj. Each of the two
            // applies its own modulus first, so the two tests compare different reductions of the
            // seed.
            seed %= (ulong)(long)xxbqjf.qidouc((646)); if ((decimal)seed < new decimal(xxbqjf.qidouc((308)))) { if (seed % (ulong)(long)xxbqjf.qidouc((17)) < (ulong)(long)xxbqjf.qidouc((575))) seed ^= (ulong)xxbqjf.qidouc((647)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((648))).ToString(xxbqje.qidotz((46063))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((46061)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpxa.vuhwvj(seed, licenseKey, product);
        }
    }
    internal static class xxbpxa
    {
        internal static bool vuhwvj(ulong seed, string licenseKey, xxbprn product)
        {
            seed %= (ulong)(long)xxbqjf.qidouc((649)); if ((decimal)seed < new decimal(xxbqjf.qidouc((308)))) { if (seed % (ulong)(long)xxbqjf.qidouc((650)) < (ulong)(long)xxbqjf.qidouc((543))) seed ^= (ulong)xxbqjf.qidouc((651)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((652))).ToString(xxbqje.qidotz((46068))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45962)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpxb.stydag(seed, licenseKey, product);
        }
    }
    internal static class xxbpxb
    {
        internal static bool stydag(ulong seed, string licenseKey, xxbprn product)
        {
            // The length check runs after the XOR, so a seed that qualifies for the XOR is tested
            // on its flipped value.
            seed %= (ulong)(long)xxbqjf.qidouc((653)); if ((decimal)seed < new decimal(xxbqjf.qidouc((65)))) { if (seed % (ulong)(long)xxbqjf.qidouc((654)) < (ulong)(long)xxbqjf.qidouc((110))) seed ^= (ulong)xxbqjf.qidouc((655)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((656))).ToString(xxbqje.qidotz((45981))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45971)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpxc.tdmttj(seed, licenseKey, product);
        }
    }
    internal static class xxbpxc
    {
        internal static bool tdmttj(ulong seed, string licenseKey, xxbprn product)
        {
            // Threshold index 633 is the guard modulus of xxbpww.nkflum.
            seed %= (ulong)(long)xxbqjf.qidouc((657)); if ((decimal)seed < new decimal(xxbqjf.qidouc((633)))) { if (seed % (ulong)(long)xxbqjf.qidouc((658)) < (ulong)(long)xxbqjf.qidouc((659))) seed ^= (ulong)xxbqjf.qidouc((660)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((661))).ToString(xxbqje.qidotz((46010))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((46012)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpxd.pqpvxw(seed, licenseKey, product);
        }
    }
    internal static class xxbpxd
    {
        internal static bool pqpvxw(ulong seed, string licenseKey, xxbprn product)
        {
            // Reuses threshold index 626 from xxbpwv.ehkhyr and guard bound 637 from
            // xxbpwx.gxpjtp.
            seed %= (ulong)(long)xxbqjf.qidouc((662)); if ((decimal)seed < new decimal(xxbqjf.qidouc((626)))) { if (seed % (ulong)(long)xxbqjf.qidouc((663)) < (ulong)(long)xxbqjf.qidouc((637))) seed ^= (ulong)xxbqjf.qidouc((664)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((665))).ToString(xxbqje.qidotz((45895))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45913)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpxe.unobwq(seed, licenseKey, product);
        }
    }
    internal static class xxbpxe
    {
        internal static bool unobwq(ulong seed, string licenseKey, xxbprn product)
        {
            // Last modulus stage of this chain; its output seed is what xxbpxf.vhcdkn offsets by
            // the clock.
            seed %= (ulong)(long)xxbqjf.qidouc((666)); if ((decimal)seed < new decimal(xxbqjf.qidouc((76)))) { if (seed % (ulong)(long)xxbqjf.qidouc((667)) < (ulong)(long)xxbqjf.qidouc((93))) seed ^= (ulong)xxbqjf.qidouc((668)); string digits = (seed % (ulong)(long)xxbqjf.qidouc((669))).ToString(xxbqje.qidotz((45932))); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(digits + xxbqje.qidotz((45926)))) < xxbqjf.qidouc((6))) return xxbqjf.qidouc((0)) != (0); }
            return xxbpxf.vhcdkn(seed, licenseKey, product);
        }
    }
    internal static class xxbpxf
    {
#pragma warning disable CS0414
        /// <summary>
        /// Once the comparison in vhcdkn sets it to true, nothing here resets it, so later calls
        /// skip xxbqbr.bjpwdu and take the else branch.
        /// </summary>
        internal static bool ruirep = false;
#pragma warning restore CS0414

        /// <summary>
        /// Final stage of the first chain. Its boolean is what giqqks returns when no earlier stage
        /// exits.
        /// </summary>
        internal static bool vhcdkn(ulong seed, string licenseKey, xxbprn product)
        {
            // DateTime.Now.Millisecond ranges from 0 to 999, so the seed grows by at most 999. For
            // a ulong, GetHashCode XORs the low and high 32 bits, so seed 5 hashes to 5.
            seed += (ulong)DateTime.Now.Millisecond; string hashString = seed.ToString() + string.Format(xxbqje.qidotz((45941)), licenseKey, seed.GetHashCode());
            // The flag is updated only while false and only to this comparison, so a true value
            // persists across calls.
            if (!ruirep) ruirep = hashString == seed.ToString(xxbqje.qidotz((45851)));
            // With the flag false, the result comes from xxbqbr.bjpwdu for the key and product.
            // With it true, the result is xxbqjf.qidouc(1) compared with zero.
            if (!ruirep) { return xxbqbr.bjpwdu(licenseKey, product); } else { string errorMessage = string.Format(xxbqje.qidotz((45853)), seed.GetHashCode()); errorMessage.Substring((0), errorMessage.Length - (1));
                 return xxbqjf.qidouc((1)) != (0); }
        }
    }
    internal static class xxbpxg
    {
        /// <summary>
        /// Entry point of the second chain. The out message is filled by whichever stage ends the
        /// chain.
        /// </summary>
        public static bool nbnxmn(string licenseKey, xxbprn product, out string message)
        {
            // Assigned before the try so message is definitely assigned when the catch reads it.
            // Out arguments alias this variable, so text a stage wrote before throwing is what the
            // catch uses.
            message = (xxbqje.qidotz((45866)));
            // Seed index 670 starts this chain, separate from index 567 of the first. Exceptions
            // are rethrown with message, the separator from index 45866 and the inner text, all
            // trimmed.
            try { ulong initialSeed = (ulong)xxbqjf.qidouc((670)); return xxbpxh.fbaiim(initialSeed, licenseKey, product, out message); }
            catch (Exception ex) { throw new EvtaLiaware.Exceptions.LicensingException(product, (message + xxbqje.qidotz((45866)) + ex.Message).Trim()); }
        }
    }
    internal static class xxbpxh
    {
        /// <summary>
        /// First stage of the second chain. Unlike the first chain, it compares the seed directly
        /// as ulong, and it measures the hash code of the formatted remainder rather than the
        /// remainder itself.
        /// </summary>
        internal static bool fbaiim(ulong seed, string licenseKey, xxbprn product, out string message)
        {
            // String.GetHashCode is randomized per process on modern .NET, so the length of
            // hash.ToString() can vary between runs. For example, "-123456789" is 10 characters,
            // the sign included. On early exit, message becomes the reduced seed formatted with
            // the string at index 45886.
            seed %= (ulong)(long)xxbqjf.qidouc((671)); if (seed < (ulong)(long)xxbqjf.qidouc((672))) { if (seed % (ulong)(long)xxbqjf.qidouc((541)) < (ulong)(long)xxbqjf.qidouc((35))) seed ^= (ulong)xxbqjf.qidouc((673)); int hash = (seed % (ulong)(long)xxbqjf.qidouc((674))).ToString(xxbqje.qidotz((45869))).GetHashCode(); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xxbqje.qidotz((45863)))) < xxbqjf.qidouc((6))) { message = string.Format(xxbqje.qidotz((45886)), seed); message.Substring((0), message.Length - (1)); return xxbqjf.qidouc((0)) != (0); } }
            // Passes message by reference, so the next stage is responsible for setting it.
            return xxbpxi.nldwfi(seed, licenseKey, product, out message);
        }
    }
    internal static class xxbpxi
    {
        internal static bool nldwfi(ulong seed, string licenseKey, xxbprn product, out string message)
        {
            // Its guard modulus, index 628, is the guard bound of xxbpwv.ehkhyr in the first
            // chain; otherwise it repeats xxbpxh.fbaiim.
            seed %= (ulong)(long)xxbqjf.qidouc((675)); if (seed < (ulong)(long)xxbqjf.qidouc((676))) { if (seed % (ulong)(long)xxbqjf.qidouc((628)) < (ulong)(long)xxbqjf.qidouc((14))) seed ^= (ulong)xxbqjf.qidouc((677)); int hash = (seed % (ulong)(long)xxbqjf.qidouc((556))).ToString(xxbqje.qidotz((48323))).GetHashCode(); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xxbqje.qidotz((48325)))) < xxbqjf.qidouc((6))) { message = string.Format(xxbqje.qidotz((48348)), seed); message.Substring((0), message.Length - (1)); return xxbqjf.qidouc((0)) != (0); } }
            return xxbpxj.oswasu(seed, licenseKey, product, out message);
        }
    }
    internal static class xxbpxj
    {
        internal static bool oswasu(ulong seed, string licenseKey, xxbprn product, out string message)
        {
            // Shares guard bound index 35 with xxbpxh.fbaiim.
            seed %= (ulong)(long)xxbqjf.qidouc((678)); if (seed < (ulong)(long)xxbqjf.qidouc((679))) { if (seed % (ulong)(long)xxbqjf.qidouc((23)) < (ulong)(long)xxbqjf.qidouc((35))) seed ^= (ulong)xxbqjf.qidouc((680)); int hash = (seed % (ulong)(long)xxbqjf.qidouc((681))).ToString(xxbqje.qidotz((48352))).GetHashCode(); if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xxbqje.qidotz((48378)))) < xxbqjf.qidouc((6))) { message = string.Format(xxbqje.qidotz((48370)), seed); message.Substring((0), message.Length - (1)); return xxbqjf.qidouc((0)) != (0); } }
            // Continues into xxbpxk.xkghee with the reduced seed and the same out message.
            return xxbpxk.xkghee(seed, licenseKey, product, out message);
        }
    }
}
