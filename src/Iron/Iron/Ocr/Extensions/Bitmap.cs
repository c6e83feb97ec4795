/*
 * Two chains of static methods pass a ulong seed, a license key string and an oxyilj value from
 * one class to the next. In the first chain, starting at oxyity.hxdvbf, each step reduces and may
 * alter the seed, then either returns early or forwards it. Its last link, oxyiun.blioks, mixes in
 * the current millisecond and hands only the key and oxyilj value to oxyivn.exibnz, unless its
 * static flag yvskoo is set. The second chain starts at oxyiuo.odjfcn, which seeds it from
 * oxyjch.gvdrlk(1005), and returns a bool from either an early exit or oxyivb.vnnqwp. Every
 * modulus, threshold and format string comes from the lookups oxyjch.gvdrlk and oxyjcg.gvdrlh, so
 * each branch depends on those table values.
 */
using System;
using System.Linq;


namespace Iron.Ocr.Extensions
{

    /// <summary>
    /// First link of the void chain; each class down to oxyium repeats its steps with its own table
    /// indices and calls the next class directly.
    /// </summary>
    internal static class oxyity
    {
        /// <summary>
        /// Reduces the seed modulo a table value; if the result falls below a threshold, it may
        /// flip bits and then runs a length test that can end the whole chain. Otherwise it passes
        /// the current seed, key and product to oxyitz.apojqi. Nothing is returned, so a caller
        /// cannot tell an early return from a full run.
        /// </summary>
        internal static void hxdvbf(ulong seed, string licenseKey, oxyilj product)
        {
            // The double cast sign-extends the int lookup: a result of -1 becomes
            // 18446744073709551615, so the modulo leaves the seed unchanged. A result of 0 would
            // throw DivideByZeroException, which no method of this void chain catches.
            seed %= (ulong)(long)oxyjch.gvdrlk(942);
            // After the modulo the seed is already below the divisor, so this gate matters only
            // when the threshold is smaller. For example, with a divisor of 100 and a threshold of
            // 40, a seed of 1234 reduces to 34 and enters, while 1299 reduces to 99 and goes
            // straight to the forwarding call.
            if (seed < (ulong)(long)oxyjch.gvdrlk(943))
            {
                // A second modulo picks out a subset of seeds to XOR with a table value. XOR can
                // lift the seed above the bound set by the first modulo, and the changed seed is
                // what the next link receives.
                if (seed % (ulong)(long)oxyjch.gvdrlk(944) < (ulong)(long)oxyjch.gvdrlk(9))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(945);
                }
                // The reduced seed is formatted with a looked-up format string and hashed with
                // string.GetHashCode, which is not guaranteed to give the same value across
                // processes or runtimes, so this branch need not repeat from run to run.
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(260)).ToString(oxyjcg.gvdrlh(45112)).GetHashCode();
                // ToCharArray().ToArray().Count() is just the string length: the hash's decimal
                // text (one to eleven characters, counting a minus sign) plus the suffix length.
                // This is compared against table entry 7, the entry every link in both chains uses
                // for this test.
                if ((hash.ToString() + oxyjcg.gvdrlh(45114)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    // Returning here skips every later link, including the final call to
                    // oxyivn.exibnz.
                    return;
                }
            }
            // The seed passed on is the reduced, possibly XORed value, so each link works on the
            // previous link's output rather than on the caller's original seed.
            oxyitz.apojqi(seed, licenseKey, product);
        }
    }
    internal static class oxyitz
    {
        /// <summary>
        /// Same steps as oxyity.hxdvbf with different table indices; an early return here ends the
        /// chain just the same.
        /// </summary>
        internal static void apojqi(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(946);
            if (seed < (ulong)(long)oxyjch.gvdrlk(947))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(948) < (ulong)(long)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(949);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(904)).ToString(oxyjcg.gvdrlh(45105)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45107)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiua.qgphjm(seed, licenseKey, product);
        }
    }
    internal static class oxyiua
    {
        /// <summary>
        /// The order of the chain is fixed only by these direct calls, so inserting or removing a
        /// link means editing the call in the class before it.
        /// </summary>
        internal static void qgphjm(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(950);
            if (seed < (ulong)(long)oxyjch.gvdrlk(951))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(952) < (ulong)(long)oxyjch.gvdrlk(19))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(953);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(954)).ToString(oxyjcg.gvdrlh(45066)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45060)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiub.pirwsw(seed, licenseKey, product);
        }
    }
    internal static class oxyiub
    {
        /// <summary>
        /// Continues the chain into oxyiuc.lspjme with the seed as this link leaves it.
        /// </summary>
        internal static void pirwsw(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(955);
            if (seed < (ulong)(long)oxyjch.gvdrlk(956))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(957) < (ulong)(long)oxyjch.gvdrlk(17))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(958);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(959)).ToString(oxyjcg.gvdrlh(45059)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45085)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiuc.lspjme(seed, licenseKey, product);
        }
    }
    internal static class oxyiuc
    {
        internal static void lspjme(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(960);
            // The threshold here comes from entry 402, which breaks the run of consecutive
            // indices; only the lookup index differs from the other links.
            if (seed < (ulong)(long)oxyjch.gvdrlk(402))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(961) < (ulong)(long)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(962);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(244)).ToString(oxyjcg.gvdrlh(45076)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45078)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiud.qswxeq(seed, licenseKey, product);
        }
    }
    internal static class oxyiud
    {
        /// <summary>
        /// Reached only if all five earlier links fell through to their forwarding calls.
        /// </summary>
        internal static void qswxeq(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(963);
            if (seed < (ulong)(long)oxyjch.gvdrlk(964))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(965) < (ulong)(long)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(966);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(851)).ToString(oxyjcg.gvdrlh(45164)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45166)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiue.mpafum(seed, licenseKey, product);
        }
    }
    internal static class oxyiue
    {
        internal static void mpafum(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(967);
            if (seed < (ulong)(long)oxyjch.gvdrlk(968))
            {
                // Here the remainder threshold is entry 7, the same entry the length test below
                // compares against.
                if (seed % (ulong)(long)oxyjch.gvdrlk(969) < (ulong)(long)oxyjch.gvdrlk(7))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(970);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(971)).ToString(oxyjcg.gvdrlh(45157)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45159)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiuf.bvporn(seed, licenseKey, product);
        }
    }
    internal static class oxyiuf
    {
        /// <summary>
        /// Same reduce, optional XOR and length-test pattern, forwarding to oxyiug.esditr.
        /// </summary>
        internal static void bvporn(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(972);
            if (seed < (ulong)(long)oxyjch.gvdrlk(973))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(974) < (ulong)(long)oxyjch.gvdrlk(21))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(975);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(597)).ToString(oxyjcg.gvdrlh(45182)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45176)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiug.esditr(seed, licenseKey, product);
        }
    }
    internal static class oxyiug
    {
        internal static void esditr(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(976);
            if (seed < (ulong)(long)oxyjch.gvdrlk(977))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(352) < (ulong)(long)oxyjch.gvdrlk(25))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(978);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(979)).ToString(oxyjcg.gvdrlh(45175)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45308)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiuh.kuquxv(seed, licenseKey, product);
        }
    }
    internal static class oxyiuh
    {
        /// <summary>
        /// Its divisor, threshold and XOR mask come from entries 980 to 984, but the remainder
        /// threshold reuses entry 19, as oxyiua and oxyiui also do.
        /// </summary>
        internal static void kuquxv(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(980);
            if (seed < (ulong)(long)oxyjch.gvdrlk(981))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(982) < (ulong)(long)oxyjch.gvdrlk(19))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(983);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(984)).ToString(oxyjcg.gvdrlh(45302)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45257)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiui.hcxvil(seed, licenseKey, product);
        }
    }
    internal static class oxyiui
    {
        internal static void hcxvil(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(985);
            if (seed < (ulong)(long)oxyjch.gvdrlk(986))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(987) < (ulong)(long)oxyjch.gvdrlk(19))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(988);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(715)).ToString(oxyjcg.gvdrlh(45277)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45274)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiuj.kiidjt(seed, licenseKey, product);
        }
    }
    internal static class oxyiuj
    {
        /// <summary>
        /// Any divisor lookup that returns zero in this or a later link throws out of hxdvbf to its
        /// caller.
        /// </summary>
        internal static void kiidjt(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(989);
            if (seed < (ulong)(long)oxyjch.gvdrlk(990))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(991) < (ulong)(long)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(992);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(993)).ToString(oxyjcg.gvdrlh(45865)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45838)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiuk.trippt(seed, licenseKey, product);
        }
    }
    internal static class oxyiuk
    {
        internal static void trippt(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(994);
            if (seed < (ulong)(long)oxyjch.gvdrlk(995))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(543) < (ulong)(long)oxyjch.gvdrlk(16))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(996);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(360)).ToString(oxyjcg.gvdrlh(45829)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(46074)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiul.eknqnz(seed, licenseKey, product);
        }
    }
    internal static class oxyiul
    {
        /// <summary>
        /// Continues into oxyium.cqmhxg, the last reducing link before blioks.
        /// </summary>
        internal static void eknqnz(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(997);
            if (seed < (ulong)(long)oxyjch.gvdrlk(998))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(649) < (ulong)(long)oxyjch.gvdrlk(21))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(999);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(1000)).ToString(oxyjcg.gvdrlh(45631)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45637)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyium.cqmhxg(seed, licenseKey, product);
        }
    }
    internal static class oxyium
    {
        /// <summary>
        /// After this link the seed is no longer reduced; blioks only adds to it.
        /// </summary>
        internal static void cqmhxg(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1001);
            if (seed < (ulong)(long)oxyjch.gvdrlk(1002))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(677) < (ulong)(long)oxyjch.gvdrlk(21))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1003);
                }
                var hash = (seed % (ulong)(long)oxyjch.gvdrlk(1004)).ToString(oxyjcg.gvdrlh(45660)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(45763)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return;
                }
            }
            oxyiun.blioks(seed, licenseKey, product);
        }
    }
    internal static class oxyiun
    {
        /// <summary>
        /// Static flag shared by every call to blioks. Nothing in these classes resets it, so once
        /// true it stays true for the process, and each later call returns before reaching
        /// oxyivn.exibnz.
        /// </summary>
        internal static bool yvskoo;
        /// <summary>
        /// Ends the void chain. It does not reduce the seed; it only decides whether to forward the
        /// key and product.
        /// </summary>
        internal static void blioks(ulong seed, string licenseKey, oxyilj product)
        {
            // Adds the current wall-clock millisecond, 0 to 999, so the seed differs between
            // calls. In an unchecked context ulong addition wraps on overflow, so ulong.MaxValue
            // plus 5 gives 4.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // String concatenation treats a null licenseKey as empty, so a null key does not throw
            // here.
            string text = seed.ToString() + oxyjcg.gvdrlh(45781) + licenseKey + oxyjcg.gvdrlh(46501);
            if (!yvskoo)
            {
                // Evaluated only while the flag is false. It compares the concatenation, which
                // starts with the seed's default decimal text, with the seed formatted using
                // another looked-up format string.
                yvskoo = text == seed.ToString(oxyjcg.gvdrlh(46541));
            }
            // A true flag, whether set just now or by an earlier call, suppresses the forward.
            if (yvskoo) return;
            // Only the key and product travel on; the seed stops here.
            oxyivn.exibnz(licenseKey, product);
        }
    }
    internal static class oxyiuo
    {
        /// <summary>
        /// Entry point of the bool chain and the only public method among these classes; callers
        /// get either the chain's bool or a LicensingException.
        /// </summary>
        public static bool odjfcn(string licenseKey, oxyilj product)
        {
            try
            {
                // The branches in every link use only this seed and table lookups, never the key
                // or product, which are carried along to oxyivb.vnnqwp.
                ulong seed = (ulong)oxyjch.gvdrlk(1005);
                return oxyiup.herqgs(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // Any exception from the chain, including a DivideByZeroException from a zero
                // divisor, is rethrown here. Only the product and the trimmed message are passed
                // on, with ?? guarding a null message, so the original stack trace does not travel
                // with it.
                throw new EvtaLiaware.Exceptions.LicensingException(
                 product, (
                 ex.Message ?? "").Trim());
            }
        }
    }
    internal static class oxyiup
    {

        /// <summary>
        /// Same shape as the void links, except that an early exit returns a bool and the threshold
        /// comparison uses decimal.
        /// </summary>
        internal static bool herqgs(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1006);
            // Converting both sides to decimal compares them exactly with sign kept, so a negative
            // table value closes the gate for every seed. The void chain's ulong cast would
            // instead turn a negative value into a huge threshold.
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(53)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(66) < (ulong)(long)oxyjch.gvdrlk(624))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1007);
                }
                // Unlike the void chain, the reduced seed itself is formatted, so no string hash
                // is involved in this length test.
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1008)).ToString(oxyjcg.gvdrlh(46181));
                if ((text + oxyjcg.gvdrlh(46178)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    // The early result is whether table entry 0 is nonzero. It is the same
                    // expression in every link of this chain, and it ends the chain without
                    // reaching oxyivb.vnnqwp.
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Otherwise the result is whatever the next link returns, so the final answer comes
            // either from an early exit or from oxyivb.vnnqwp.
            return oxyiuq.wvsppp(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiuq
    {

        /// <summary>
        /// Second bool link; it receives the seed as herqgs left it and reduces it again by its own
        /// divisor.
        /// </summary>
        internal static bool wvsppp(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1009);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(61)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(547) < (ulong)(long)oxyjch.gvdrlk(186))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1010);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1011)).ToString(oxyjcg.gvdrlh(47053));
                if ((text + oxyjcg.gvdrlh(46693)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiur.qomahr(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiur
    {

        /// <summary>
        /// Threshold, remainder modulus and remainder threshold come from scattered entries (1013,
        /// 874, 810); the logic is unchanged.
        /// </summary>
        internal static bool qomahr(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1012);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(1013)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(874) < (ulong)(long)oxyjch.gvdrlk(810))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1014);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1015)).ToString(oxyjcg.gvdrlh(46704));
                if ((text + oxyjcg.gvdrlh(46669)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyius.cbanwy(
                seed, licenseKey, product);
        }
    }
    internal static class oxyius
    {
        /// <summary>
        /// Continues the bool chain into oxyiut.llcjem.
        /// </summary>
        internal static bool cbanwy(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1016);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(35)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(1017) < (ulong)(long)oxyjch.gvdrlk(552))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1018);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1019)).ToString(oxyjcg.gvdrlh(46680));
                if ((text + oxyjcg.gvdrlh(46782)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiut.llcjem(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiut
    {
        /// <summary>
        /// A zero divisor here throws and surfaces from odjfcn as a LicensingException rather than
        /// as a false result.
        /// </summary>
        internal static bool llcjem(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1020);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(125)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(36) < (ulong)(long)oxyjch.gvdrlk(114))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1021);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1022)).ToString(oxyjcg.gvdrlh(35151));
                if ((text + oxyjcg.gvdrlh(35303)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiuu.nitfnt(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiuu
    {

        /// <summary>
        /// Same reduce, optional XOR and length test, returning the entry-0 result or forwarding to
        /// oxyiuv.hxfgab.
        /// </summary>
        internal static bool nitfnt(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1023);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(1024)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(539) < (ulong)(long)oxyjch.gvdrlk(25))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1025);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1026)).ToString(oxyjcg.gvdrlh(35313));
                if ((text + oxyjcg.gvdrlh(35278)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiuv.hxfgab(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiuv
    {

        /// <summary>
        /// Each link's result flows back unchanged through every earlier link, since none of them
        /// inspects or alters what the next call returns.
        /// </summary>
        internal static bool hxfgab(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1027);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(553)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(707) < (ulong)(long)oxyjch.gvdrlk(573))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1028);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1029)).ToString(oxyjcg.gvdrlh(35289));
                if ((text + oxyjcg.gvdrlh(34835)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiuw.aoaxkj(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiuw
    {
        /// <summary>
        /// Continues into oxyiux.hayybw with the seed as this link leaves it.
        /// </summary>
        internal static bool aoaxkj(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1030);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(60)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(217) < (ulong)(long)oxyjch.gvdrlk(460))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1031);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1032)).ToString(oxyjcg.gvdrlh(35723));
                if ((text + oxyjcg.gvdrlh(35394)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiux.hayybw(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiux
    {

        internal static bool hayybw(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1033);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(66)))
            {
                // If the modulus were 8 and the remainder threshold 3, a seed of 27 (remainder 3)
                // would skip the XOR while 26 (remainder 2) would be XORed.
                if (seed % (ulong)(long)oxyjch.gvdrlk(20) < (ulong)(long)oxyjch.gvdrlk(17))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1034);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1035)).ToString(oxyjcg.gvdrlh(35465));
                if ((text + oxyjcg.gvdrlh(35472)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiuy.ycabit(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiuy
    {

        /// <summary>
        /// Reduces, possibly XORs and length-tests the seed like the links before it, then forwards
        /// to oxyiuz.ecnqim.
        /// </summary>
        internal static bool ycabit(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1036);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(1037)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(114) < (ulong)(long)oxyjch.gvdrlk(638))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1038);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1039)).ToString(oxyjcg.gvdrlh(35555));
                if ((text + oxyjcg.gvdrlh(35583)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiuz.ecnqim(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiuz
    {
        internal static bool ecnqim(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1040);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(538)))
            {
                // Here the remainder threshold comes from entry 1041, next to this link's own
                // divisor entries, instead of a small shared index.
                if (seed % (ulong)(long)oxyjch.gvdrlk(562) < (ulong)(long)oxyjch.gvdrlk(1041))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1042);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1043)).ToString(oxyjcg.gvdrlh(35520));
                if ((text + oxyjcg.gvdrlh(35546)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            return oxyiva.avlvdp(
                seed, licenseKey, product);
        }
    }
    internal static class oxyiva
    {

        /// <summary>
        /// Last link of the bool chain in these classes; after it control passes to oxyivb.vnnqwp.
        /// </summary>
        internal static bool avlvdp(ulong seed, string licenseKey, oxyilj product)
        {
            seed %= (ulong)(long)oxyjch.gvdrlk(1044);
            if ((decimal)seed < new decimal(oxyjch.gvdrlk(12)))
            {
                if (seed % (ulong)(long)oxyjch.gvdrlk(1045) < (ulong)(long)oxyjch.gvdrlk(57))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(1046);
                }
                string text = (seed % (ulong)(long)oxyjch.gvdrlk(1047)).ToString(oxyjcg.gvdrlh(36134));
                if ((text + oxyjcg.gvdrlh(36155)).ToCharArray().ToArray().Count()
                    < oxyjch.gvdrlk(7))
                {
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // The key and product reach this call unchanged from odjfcn, while the seed has been
            // reduced by every earlier link.
            return oxyivb.vnnqwp(
                seed, licenseKey, product);
        }
    }

 }
