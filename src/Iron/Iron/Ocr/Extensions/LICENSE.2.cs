/*
 * Two chains of static steps pass a ulong seed, a license key and a pdcjtq product value from
 * class to class. In each step the seed is reduced modulo a value from pdckmw.xuucvq. It may then
 * be XORed with another such value and put through a string-length test that can end the chain
 * early; otherwise the seed goes on to the next class. The void chain runs from pdckcc.ekuwxq to
 * pdckcu.ahpjhq, which may call pdckdu.ajudzl. The bool chain is entered through pdckcv.fbqrlk,
 * which turns exceptions into a LicensingException, and runs from pdckcw.cteqlz to pdckdg.vjuors.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First step of the void chain; like every void step before pdckcu it keeps no state, and its
    /// only effect is the call it may make onward.
    /// </summary>
    internal static class pdckcc
    {
        /// <summary>
        /// Reduces the seed and runs the early-exit test. If the test does not return, it calls
        /// pdckcd.wmjpev with the current seed, which may have been XORed, and the unchanged
        /// licenseKey and product.
        /// </summary>
        internal static void ekuwxq(ulong seed, string licenseKey, pdcjtq product)
        {
            // The reduction comes before any test, so the seed is below this modulus from here on
            // unless the XOR changes it. A zero modulus would throw DivideByZeroException, and
            // nothing in the void chain catches it.
            seed %= (ulong)(long)pdckmw.xuucvq(944);
            // Only seeds below this second bound enter the test block; larger ones skip it and go
            // straight to the forward call.
            if (seed < (ulong)(long)pdckmw.xuucvq(945))
            {
                // A second modulo and compare pick which of the seeds in the block get XORed; the
                // others keep their reduced value.
                if (seed % (ulong)(long)pdckmw.xuucvq(946) < (ulong)(long)pdckmw.xuucvq(37))
                {
                    // The XOR is written back to seed, so the hash below and the forward call both
                    // see the altered value.
                    seed ^= (ulong)pdckmw.xuucvq(947);
                }
                // This extra reduction only feeds a temporary and leaves seed itself untouched.
                // The result is formatted with a pdckmv.xuucvn string and hashed with
                // string.GetHashCode, which is randomized per process on .NET Core and later. So
                // the same seed can give a different hash, and a different exit decision, in
                // another run.
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(888)).ToString(pdckmv.xuucvn(6029)).GetHashCode();
                // hash.ToString() is 1 to 11 characters long: 0 gives "0" and int.MinValue gives
                // "-2147483648". Appending the second string adds its length, and
                // ToArray().Count() is that combined character count. The step returns only when
                // the count is below pdckmw.xuucvq(7).
                if ((hash.ToString() + pdckmv.xuucvn(5939)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    // Returning here ends the whole void chain for this call, so pdckcu.ahpjhq and
                    // pdckdu.ajudzl do not run.
                    return;
                }
            }
            // The current seed is passed on, not the original argument, so each step's reductions
            // and XOR feed the next step's modulus.
            pdckcd.wmjpev(seed, licenseKey, product);
        }
    }
    internal static class pdckcd
    {
        /// <summary>
        /// Same shape as pdckcc.ekuwxq with its own lookup indices; continues to pdckce.hjlajl.
        /// </summary>
        internal static void wmjpev(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(948);
            if (seed < (ulong)(long)pdckmw.xuucvq(949))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(950) < (ulong)(long)pdckmw.xuucvq(67))
                {
                    seed ^= (ulong)pdckmw.xuucvq(951);
                }
                // The hash here also depends on the process's string hashing, so this exit is no
                // more predictable across runs than the first step's.
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(780)).ToString(pdckmv.xuucvn(5940)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5351)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckce.hjlajl(seed, licenseKey, product);
        }
    }
    internal static class pdckce
    {
        /// <summary>
        /// Same reduce, XOR and length-test sequence; continues to pdckcf.cmdght.
        /// </summary>
        internal static void hjlajl(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(952);
            if (seed < (ulong)(long)pdckmw.xuucvq(953))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(942) < (ulong)(long)pdckmw.xuucvq(22))
                {
                    seed ^= (ulong)pdckmw.xuucvq(954);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(877)).ToString(pdckmv.xuucvn(5353)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5359)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcf.cmdght(seed, licenseKey, product);
        }
    }
    internal static class pdckcf
    {
        /// <summary>
        /// Same sequence with different lookups; continues to pdckcg.brgxer.
        /// </summary>
        internal static void cmdght(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(955);
            if (seed < (ulong)(long)pdckmw.xuucvq(956))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(957) < (ulong)(long)pdckmw.xuucvq(9))
                {
                    seed ^= (ulong)pdckmw.xuucvq(958);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(282)).ToString(pdckmv.xuucvn(5309)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5289)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcg.brgxer(seed, licenseKey, product);
        }
    }
    internal static class pdckcg
    {
        /// <summary>
        /// Same sequence; continues to pdckch.pnvuts.
        /// </summary>
        internal static void brgxer(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(959);
            if (seed < (ulong)(long)pdckmw.xuucvq(960))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(961) < (ulong)(long)pdckmw.xuucvq(4))
                {
                    seed ^= (ulong)pdckmw.xuucvq(962);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(917)).ToString(pdckmv.xuucvn(5202)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5194)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckch.pnvuts(seed, licenseKey, product);
        }
    }
    internal static class pdckch
    {
        /// <summary>
        /// Same sequence; continues to pdckci.cpkbai.
        /// </summary>
        internal static void pnvuts(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(963);
            if (seed < (ulong)(long)pdckmw.xuucvq(964))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(965) < (ulong)(long)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(966);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(967)).ToString(pdckmv.xuucvn(5235)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5238)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckci.cpkbai(seed, licenseKey, product);
        }
    }
    internal static class pdckci
    {
        /// <summary>
        /// Same sequence; continues to pdckcj.aimlnd.
        /// </summary>
        internal static void cpkbai(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(968);
            if (seed < (ulong)(long)pdckmw.xuucvq(969))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(970) < (ulong)(long)pdckmw.xuucvq(67))
                {
                    seed ^= (ulong)pdckmw.xuucvq(971);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(972)).ToString(pdckmv.xuucvn(5130)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5134)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcj.aimlnd(seed, licenseKey, product);
        }
    }
    internal static class pdckcj
    {
        /// <summary>
        /// Same sequence; continues to pdckck.sahnpd.
        /// </summary>
        internal static void aimlnd(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(973);
            if (seed < (ulong)(long)pdckmw.xuucvq(423))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(974) < (ulong)(long)pdckmw.xuucvq(4))
                {
                    seed ^= (ulong)pdckmw.xuucvq(975);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(266)).ToString(pdckmv.xuucvn(5175)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5158)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckck.sahnpd(seed, licenseKey, product);
        }
    }
    internal static class pdckck
    {
        /// <summary>
        /// Same sequence; continues to pdckcl.mthuaj.
        /// </summary>
        internal static void sahnpd(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(976);
            if (seed < (ulong)(long)pdckmw.xuucvq(977))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(978) < (ulong)(long)pdckmw.xuucvq(4))
                {
                    seed ^= (ulong)pdckmw.xuucvq(979);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(865)).ToString(pdckmv.xuucvn(4812)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(4855)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcl.mthuaj(seed, licenseKey, product);
        }
    }
    internal static class pdckcl
    {
        /// <summary>
        /// Same sequence; continues to pdckcm.efyhwn.
        /// </summary>
        internal static void mthuaj(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(980);
            if (seed < (ulong)(long)pdckmw.xuucvq(981))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(982) < (ulong)(long)pdckmw.xuucvq(7))
                {
                    seed ^= (ulong)pdckmw.xuucvq(983);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(984)).ToString(pdckmv.xuucvn(4856)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(4754)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcm.efyhwn(seed, licenseKey, product);
        }
    }
    internal static class pdckcm
    {
        /// <summary>
        /// Same sequence; continues to pdckcn.goeqbt.
        /// </summary>
        internal static void efyhwn(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(985);
            if (seed < (ulong)(long)pdckmw.xuucvq(986))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(987) < (ulong)(long)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(988);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(616)).ToString(pdckmv.xuucvn(4658)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5076)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcn.goeqbt(seed, licenseKey, product);
        }
    }
    internal static class pdckcn
    {
        /// <summary>
        /// Same sequence; continues to pdckco.uocovz.
        /// </summary>
        internal static void goeqbt(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(989);
            if (seed < (ulong)(long)pdckmw.xuucvq(990))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(374) < (ulong)(long)pdckmw.xuucvq(37))
                {
                    seed ^= (ulong)pdckmw.xuucvq(991);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(992)).ToString(pdckmv.xuucvn(5085)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5095)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckco.uocovz(seed, licenseKey, product);
        }
    }
    internal static class pdckco
    {
        /// <summary>
        /// Same sequence; continues to pdckcp.ihgnjb.
        /// </summary>
        internal static void uocovz(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(993);
            if (seed < (ulong)(long)pdckmw.xuucvq(994))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(995) < (ulong)(long)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(996);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(997)).ToString(pdckmv.xuucvn(5103)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5003)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcp.ihgnjb(seed, licenseKey, product);
        }
    }
    internal static class pdckcp
    {
        /// <summary>
        /// Same sequence; continues to pdckcq.gfelyw.
        /// </summary>
        internal static void ihgnjb(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(998);
            if (seed < (ulong)(long)pdckmw.xuucvq(999))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(1000) < (ulong)(long)pdckmw.xuucvq(87))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1001);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(730)).ToString(pdckmv.xuucvn(5004)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(5035)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcq.gfelyw(seed, licenseKey, product);
        }
    }
    internal static class pdckcq
    {
        /// <summary>
        /// Same sequence; continues to pdckcr.dkncoz.
        /// </summary>
        internal static void gfelyw(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1002);
            if (seed < (ulong)(long)pdckmw.xuucvq(1003))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(1004) < (ulong)(long)pdckmw.xuucvq(4))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1005);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(1006)).ToString(pdckmv.xuucvn(5036)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(4938)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcr.dkncoz(seed, licenseKey, product);
        }
    }
    internal static class pdckcr
    {
        /// <summary>
        /// Same sequence; continues to pdckcs.tobtol.
        /// </summary>
        internal static void dkncoz(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1007);
            if (seed < (ulong)(long)pdckmw.xuucvq(1008))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(564) < (ulong)(long)pdckmw.xuucvq(22))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1009);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(382)).ToString(pdckmv.xuucvn(4979)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(4970)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcs.tobtol(seed, licenseKey, product);
        }
    }
    internal static class pdckcs
    {
        /// <summary>
        /// Same sequence; continues to pdckct.dykmxf.
        /// </summary>
        internal static void tobtol(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1010);
            if (seed < (ulong)(long)pdckmw.xuucvq(1011))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(664) < (ulong)(long)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1012);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(1013)).ToString(pdckmv.xuucvn(4883)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(4864)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckct.dykmxf(seed, licenseKey, product);
        }
    }
    internal static class pdckct
    {
        /// <summary>
        /// Last of the uniform void steps; continues to pdckcu.ahpjhq, which ends the chain
        /// differently.
        /// </summary>
        internal static void dykmxf(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1014);
            if (seed < (ulong)(long)pdckmw.xuucvq(1015))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(692) < (ulong)(long)pdckmw.xuucvq(28))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1016);
                }
                int hash = (seed % (ulong)(long)pdckmw.xuucvq(1017)).ToString(pdckmv.xuucvn(4873)).GetHashCode();
                if ((hash.ToString() + pdckmv.xuucvn(4879)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return;
                }
            }
            pdckcu.ahpjhq(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// End of the void chain, and the only class here with a mutable field.
    /// </summary>
    internal static class pdckcu
    {
        /// <summary>
        /// Process-wide flag read and written without locking. ahpjhq writes it only while it is
        /// false, so once it becomes true it stays true there, and each later call returns before
        /// pdckdu.ajudzl.
        /// </summary>
        internal static bool glbkgm;
        /// <summary>
        /// Unlike the earlier steps it does no modulo reduction. It decides only whether
        /// pdckdu.ajudzl is called with the key and product.
        /// </summary>
        internal static void ahpjhq(ulong seed, string licenseKey, pdcjtq product)
        {
            // Millisecond is 0 to 999, so the value tested below depends on the wall clock at the
            // moment of the call. ulong addition is unchecked by default and would wrap rather
            // than throw.
            seed += (ulong)DateTime.Now.Millisecond;
            // text is the seed in plain decimal form, then a string, the license key and another
            // string; a null licenseKey concatenates as empty.
            string text = seed.ToString() + pdckmv.xuucvn(4311) + licenseKey + pdckmv.xuucvn(4186);
            if (!glbkgm)
            {
                // The flag is set only when text is ordinal-equal to the seed formatted with
                // another pdckmv.xuucvn string.
                glbkgm = text == seed.ToString(pdckmv.xuucvn(4118));
            }
            // Whether the flag was just set or set on an earlier call, a true flag skips
            // pdckdu.ajudzl.
            if (glbkgm) return;
            // Only the key and product go on; the seed stops here.
            pdckdu.ajudzl(licenseKey, product);
        }
    }
    /// <summary>
    /// Entry to the bool chain; fbqrlk is the only public method in this file.
    /// </summary>
    internal static class pdckcv
    {
        /// <summary>
        /// Returns whatever pdckcw.cteqlz returns, without taking a seed from the caller.
        /// </summary>
        public static bool fbqrlk(string licenseKey, pdcjtq product)
        {
            try
            {
                // The seed starts from a fixed lookup and the bool steps use no string hashing. So
                // which step exits early depends on the lookups alone, not on licenseKey or
                // product, and does not vary between runs.
                ulong seed = (ulong)pdckmw.xuucvq(1018);
                return pdckcw.cteqlz(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // An exception from anywhere in the try, including a zero modulus or
                // pdckdg.vjuors, comes out as a LicensingException for this product. A null
                // Message becomes empty and surrounding whitespace is trimmed. The caught
                // exception is not attached as the inner exception.
                throw new LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
    /// <summary>
    /// First bool step; it mirrors the void steps but returns a value through every level.
    /// </summary>
    internal static class pdckcw
    {
        /// <summary>
        /// Reduces the seed and runs the early-exit test; otherwise returns pdckcx.jwfnxs's result
        /// unchanged.
        /// </summary>
        internal static bool cteqlz(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1019);
            // The seed is widened to decimal for this compare; decimal represents every ulong
            // exactly, so the conversion cannot round the result the wrong way.
            if ((decimal)seed < new decimal(pdckmw.xuucvq(65)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(92) < (ulong)(long)pdckmw.xuucvq(641))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1020);
                }
                // No GetHashCode here: the formatted reduced seed itself is measured, so a given
                // seed always takes the same branch.
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1021)).ToString(pdckmv.xuucvn(4563));
                // The count is the length of the formatted seed plus the second string's length,
                // compared against the same pdckmw.xuucvq(7) threshold as the void steps.
                if ((text + pdckmv.xuucvn(4567)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    // An early exit returns the comparison xuucvq(0) != 0 instead of a literal, so
                    // the value comes from the lookup table; the later steps and pdckdg.vjuors are
                    // skipped.
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // Otherwise the result from deeper in the chain is returned as is.
            return pdckcx.jwfnxs(seed, licenseKey, product);
        }
    }
    internal static class pdckcx
    {
        /// <summary>
        /// Same decimal-compare sequence; continues to pdckcy.riecrv.
        /// </summary>
        internal static bool jwfnxs(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1022);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(88)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(568) < (ulong)(long)pdckmw.xuucvq(208))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1023);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1024)).ToString(pdckmv.xuucvn(4546));
                if ((text + pdckmv.xuucvn(4483)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdckcy.riecrv(seed, licenseKey, product);
        }
    }
    internal static class pdckcy
    {
        /// <summary>
        /// Same sequence; continues to pdckcz.ndvrdh.
        /// </summary>
        internal static bool riecrv(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1025);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(1026)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(888) < (ulong)(long)pdckmw.xuucvq(825))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1027);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1028)).ToString(pdckmv.xuucvn(4529));
                if ((text + pdckmv.xuucvn(4522)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdckcz.ndvrdh(seed, licenseKey, product);
        }
    }
    internal static class pdckcz
    {
        /// <summary>
        /// Same sequence; continues to pdckda.nmjiwv.
        /// </summary>
        internal static bool ndvrdh(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1029);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(50)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(1030) < (ulong)(long)pdckmw.xuucvq(573))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1031);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1032)).ToString(pdckmv.xuucvn(4446));
                if ((text + pdckmv.xuucvn(4355)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdckda.nmjiwv(seed, licenseKey, product);
        }
    }
    internal static class pdckda
    {
        /// <summary>
        /// Same sequence; continues to pdckdb.joapmz.
        /// </summary>
        internal static bool nmjiwv(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1033);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(148)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(52) < (ulong)(long)pdckmw.xuucvq(138))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1034);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1035)).ToString(pdckmv.xuucvn(4400));
                if ((text + pdckmv.xuucvn(4406)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdckdb.joapmz(seed, licenseKey, product);
        }
    }
    internal static class pdckdb
    {
        /// <summary>
        /// Same sequence; continues to pdckdc.oxeqjp.
        /// </summary>
        internal static bool joapmz(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1036);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(20)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(560) < (ulong)(long)pdckmw.xuucvq(37))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1037);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1038)).ToString(pdckmv.xuucvn(4393));
                if ((text + pdckmv.xuucvn(4392)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdckdc.oxeqjp(seed, licenseKey, product);
        }
    }
    internal static class pdckdc
    {
        /// <summary>
        /// Same sequence; continues to pdckdd.rwutrn.
        /// </summary>
        internal static bool oxeqjp(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1039);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(574)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(722) < (ulong)(long)pdckmw.xuucvq(593))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1040);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1041)).ToString(pdckmv.xuucvn(11959));
                if ((text + pdckmv.xuucvn(11957)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdckdd.rwutrn(seed, licenseKey, product);
        }
    }
    internal static class pdckdd
    {
        /// <summary>
        /// Same sequence; continues to pdckde.taonhu.
        /// </summary>
        internal static bool rwutrn(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1042);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(86)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(239) < (ulong)(long)pdckmw.xuucvq(481))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1043);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1044)).ToString(pdckmv.xuucvn(11947));
                if ((text + pdckmv.xuucvn(11889)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdckde.taonhu(seed, licenseKey, product);
        }
    }
    internal static class pdckde
    {
        /// <summary>
        /// Same sequence; continues to pdckdf.uoekyz.
        /// </summary>
        internal static bool taonhu(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1045);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(92)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(24) < (ulong)(long)pdckmw.xuucvq(67))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1046);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1047)).ToString(pdckmv.xuucvn(6771));
                if ((text + pdckmv.xuucvn(6775)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            return pdckdf.uoekyz(seed, licenseKey, product);
        }
    }
    internal static class pdckdf
    {
        /// <summary>
        /// Last bool step in this file; if it does not exit early, it returns what pdckdg.vjuors
        /// returns.
        /// </summary>
        internal static bool uoekyz(ulong seed, string licenseKey, pdcjtq product)
        {
            seed %= (ulong)(long)pdckmw.xuucvq(1048);
            if ((decimal)seed < new decimal(pdckmw.xuucvq(1049)))
            {
                if (seed % (ulong)(long)pdckmw.xuucvq(138) < (ulong)(long)pdckmw.xuucvq(19))
                {
                    seed ^= (ulong)pdckmw.xuucvq(1050);
                }
                string text = (seed % (ulong)(long)pdckmw.xuucvq(1051)).ToString(pdckmv.xuucvn(6756));
                if ((text + pdckmv.xuucvn(6675)).ToArray().Count() < pdckmw.xuucvq(7))
                {
                    return pdckmw.xuucvq(0) != 0;
                }
            }
            // The seed passed on has been through every bool reduction above, and any XOR, in
            // order.
            return pdckdg.vjuors(seed, licenseKey, product);
        }
    }
}
