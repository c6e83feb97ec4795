using EvtaLiaware.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class tetizy
    {
        internal static bool ixykqz;

        /// <summary>
        /// Adds the current millisecond (0 to 999) to the seed, so two calls with the same inputs
        /// can build different strings. The ulong addition wraps instead of throwing, because
        /// unchecked arithmetic is the default.
        /// </summary>
        internal static bool drmauh(ulong qkqwjw, string qkqwjx, tetiug qkqwjy)
        {
            qkqwjw += (ulong)DateTime.Now.Millisecond;
            string jawkez = string.Concat(qkqwjw.ToString(), String.Format(tetjmi.ahrtgb(9848), qkqwjx, qkqwjw.GetHashCode()));
            // ixykqz is static and nothing here sets it back to false. Once one call sets it,
            // every later call in the process takes the early return and never reaches
            // tetjak.clftlj.
            if (!ixykqz)
            {
                ixykqz = (jawkez == qkqwjw.ToString(tetjmi.ahrtgb(9750)));
            }
            if (ixykqz)
            {
                string throwaway = String.Format(tetjmi.ahrtgb(9744), qkqwjw.GetHashCode());
                throwaway.Substring(tetjmj.ahrtge(0), throwaway.Length - tetjmj.ahrtge(1));
                // Ends without consulting tetjak.clftlj. The result is whatever ahrtge(1) != 0
                // gives.
                return (tetjmj.ahrtge(1) != 0);
            }
            // Only reached while ixykqz is still false.
            return tetjek.clftlj(qkqwjx, qkqwjy);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetizz
    {
        /// <summary>
        /// Entry point of the chain. It returns the chain's result and message, or throws
        /// LicensingException. Every exception from any step is turned into that one type, so
        /// callers need no other catch.
        /// </summary>
        public static bool nhtnuy(string licenseKey, tetiug product, out string message)
        {
            // Must be assigned before the try. The catch reads message, and a throw inside the
            // chain leaves the out value unset. In that case the text before the separator is this
            // empty string.
            message = "";
            try
            {
                // Every check starts from the same seed. Each step reduces it in turn, so the path
                // through the chain depends only on this value and the constants in each step.
                ulong seed = (ulong)tetjmj.ahrtge(697);
                return tetjaa.chmaxv(seed, licenseKey, product, out message);
            }
            catch (Exception exception)
            {
                // Trim drops surrounding whitespace, which matters when message is still empty. A
                // step that throws, for example a modulus of zero raising DivideByZeroException,
                // ends here rather than returning false.
                throw new LicensingException(product, string.Concat(message, tetjmi.ahrtgb(9757), exception.Message).Trim());
            }
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjaa
    {
        /// <summary>
        /// First step of the chain. Every step follows the same shape. It takes the seed modulo its
        /// own constant. If the result is under a threshold, it may XOR the seed, then hashes a
        /// formatted remainder. If that hash's text is short enough, it ends the check with a
        /// message. Otherwise it passes the changed seed on. qkqwjz is assigned on every path,
        /// either here or by a later step.
        /// </summary>
        internal static bool chmaxv(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            // After this the seed lies in 0 to m-1, where m is ahrtge(698).
            qkqwjw %= (ulong)tetjmj.ahrtge(698);
            if (qkqwjw < (ulong)tetjmj.ahrtge(699))
            {
                // The XOR is applied after the range test. It can lift the seed past the
                // threshold, and the next step reduces the XORed value, not the original.
                if (qkqwjw % (ulong)tetjmj.ahrtge(584) < (ulong)tetjmj.ahrtge(36))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(700);
                }
                // String hash codes are not guaranteed to match across processes or runtimes.
                // Whether the branch below is taken can differ between runs with the same seed.
                int cmaxu = ((qkqwjw % (ulong)tetjmj.ahrtge(701)).ToString(tetjmi.ahrtgb(9764))).GetHashCode();
                // ToCharArray().Count() is the string's length. For a negative hash it includes
                // the minus sign, so negative hashes need one fewer digit to reach the limit.
                if ((string.Concat(cmaxu.ToString(), tetjmi.ahrtgb(9762))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9769), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    // This branch ends the whole chain. No later step runs once a message is set
                    // here.
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            // Passes the reduced and possibly XORed seed, not the original. Reordering steps
            // changes which step ends the chain.
            return tetjab.bctlis(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjab
    {
        /// <summary>
        /// Second step. It has the same shape as chmaxv, with its own modulus, threshold, XOR mask
        /// and format strings, and hands on to tetjac.ohygpo.
        /// </summary>
        internal static bool bctlis(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(702);
            if (qkqwjw < (ulong)tetjmj.ahrtge(703))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(662) < (ulong)tetjmj.ahrtge(14))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(704);
                }
                int bctlk = ((qkqwjw % (ulong)tetjmj.ahrtge(599)).ToString(tetjmi.ahrtgb(9926))).GetHashCode();
                if ((string.Concat(bctlk.ToString(), tetjmi.ahrtgb(9932))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9931), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjac.ohygpo(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjac
    {
        /// <summary>
        /// Same step shape; it hands on to tetjad.toxcad.
        /// </summary>
        internal static bool ohygpo(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(705);
            if (qkqwjw < (ulong)tetjmj.ahrtge(706))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(23) < (ulong)tetjmj.ahrtge(36))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(707);
                }
                int ohygq = ((qkqwjw % (ulong)tetjmj.ahrtge(708)).ToString(tetjmi.ahrtgb(9959))).GetHashCode();
                if ((string.Concat(ohygq.ToString(), tetjmi.ahrtgb(9965))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9973), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjad.toxcad(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjad
    {
        /// <summary>
        /// Same step shape; it hands on to tetjae.ntoqff.
        /// </summary>
        internal static bool toxcad(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(709);
            if (qkqwjw < (ulong)tetjmj.ahrtge(710))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(711) < (ulong)tetjmj.ahrtge(8))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(712);
                }
                int toxcae = ((qkqwjw % (ulong)tetjmj.ahrtge(713)).ToString(tetjmi.ahrtgb(9862))).GetHashCode();
                if ((string.Concat(toxcae.ToString(), tetjmi.ahrtgb(9868))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9867), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjae.ntoqff(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjae
    {
        /// <summary>
        /// Same step shape; it hands on to tetjaf.nrpovo.
        /// </summary>
        internal static bool ntoqff(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(714);
            if (qkqwjw < (ulong)tetjmj.ahrtge(715))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(24) < (ulong)tetjmj.ahrtge(4))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(716);
                }
                int ntoqfg = ((qkqwjw % (ulong)tetjmj.ahrtge(471)).ToString(tetjmi.ahrtgb(9888))).GetHashCode();
                if ((string.Concat(ntoqfg.ToString(), tetjmi.ahrtgb(9902))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9909), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjaf.nrpovo(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjaf
    {
        /// <summary>
        /// Same step shape; it hands on to tetjag.kevbuy.
        /// </summary>
        internal static bool nrpovo(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(717);
            if (qkqwjw < (ulong)tetjmj.ahrtge(718))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(719) < (ulong)tetjmj.ahrtge(8))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(720);
                }
                int nrpovp = ((qkqwjw % (ulong)tetjmj.ahrtge(721)).ToString(tetjmi.ahrtgb(9538))).GetHashCode();
                if ((string.Concat(nrpovp.ToString(), tetjmi.ahrtgb(9544))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9559), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjag.kevbuy(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjag
    {
        /// <summary>
        /// Same step shape; it hands on to tetjah.bpycxw.
        /// </summary>
        internal static bool kevbuy(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(722);
            if (qkqwjw < (ulong)tetjmj.ahrtge(723))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(724) < (ulong)tetjmj.ahrtge(4))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(725);
                }
                int kevbuz = ((qkqwjw % (ulong)tetjmj.ahrtge(726)).ToString(tetjmi.ahrtgb(9580))).GetHashCode();
                if ((string.Concat(kevbuz.ToString(), tetjmi.ahrtgb(9578))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9584), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjah.bpycxw(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjah
    {
        /// <summary>
        /// Same step shape; it hands on to tetjai.ckhhce.
        /// </summary>
        internal static bool bpycxw(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(727);
            if (qkqwjw < (ulong)tetjmj.ahrtge(728))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(464) < (ulong)tetjmj.ahrtge(12))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(729);
                }
                int bpycxx = ((qkqwjw % (ulong)tetjmj.ahrtge(730)).ToString(tetjmi.ahrtgb(9484))).GetHashCode();
                if ((string.Concat(bpycxx.ToString(), tetjmi.ahrtgb(9482))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9489), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjai.ckhhce(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjai
    {
        /// <summary>
        /// Same step shape; it hands on to tetjaj.manymz.
        /// </summary>
        internal static bool ckhhce(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(731);
            if (qkqwjw < (ulong)tetjmj.ahrtge(732))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(733) < (ulong)tetjmj.ahrtge(4))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(734);
                }
                int ckhhcf = ((qkqwjw % (ulong)tetjmj.ahrtge(387)).ToString(tetjmi.ahrtgb(9518))).GetHashCode();
                if ((string.Concat(ckhhcf.ToString(), tetjmi.ahrtgb(9512))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9523), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjaj.manymz(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjaj
    {
        /// <summary>
        /// Same step shape; it hands on to tetjak.ietmus.
        /// </summary>
        internal static bool manymz(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(735);
            if (qkqwjw < (ulong)tetjmj.ahrtge(736))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(737) < (ulong)tetjmj.ahrtge(14))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(738);
                }
                // The local shares the method's name. Inside this method, manymz refers to the
                // int, not the method.
                int manymz = ((qkqwjw % (ulong)tetjmj.ahrtge(739)).ToString(tetjmi.ahrtgb(9676))).GetHashCode();
                if ((string.Concat(manymz.ToString(), tetjmi.ahrtgb(9674))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9681), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjak.ietmus(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjak
    {
        /// <summary>
        /// Same step shape; it hands on to tetjal.cxbevk.
        /// </summary>
        internal static bool ietmus(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(740);
            if (qkqwjw < (ulong)tetjmj.ahrtge(741))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(742) < (ulong)tetjmj.ahrtge(35))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(743);
                }
                int ietmuu = ((qkqwjw % (ulong)tetjmj.ahrtge(744)).ToString(tetjmi.ahrtgb(9709))).GetHashCode();
                if ((string.Concat(ietmuu.ToString(), tetjmi.ahrtgb(9707))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9714), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjal.cxbevk(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjal
    {
        /// <summary>
        /// Same step shape; it hands on to tetjam.rbqtkq.
        /// </summary>
        internal static bool cxbevk(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(745);
            if (qkqwjw < (ulong)tetjmj.ahrtge(746))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(310) < (ulong)tetjmj.ahrtge(27))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(747);
                }
                int cxbevl = ((qkqwjw % (ulong)tetjmj.ahrtge(748)).ToString(tetjmi.ahrtgb(9615))).GetHashCode();
                if ((string.Concat(cxbevl.ToString(), tetjmi.ahrtgb(9621))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9619), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjam.rbqtkq(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjam
    {
        /// <summary>
        /// Same step shape; it hands on to tetjan.frbwnw.
        /// </summary>
        internal static bool rbqtkq(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(749);
            if (qkqwjw < (ulong)tetjmj.ahrtge(750))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(751) < (ulong)tetjmj.ahrtge(36))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(546);
                }
                int rbqtkr = ((qkqwjw % (ulong)tetjmj.ahrtge(185)).ToString(tetjmi.ahrtgb(9640))).GetHashCode();
                if ((string.Concat(rbqtkr.ToString(), tetjmi.ahrtgb(9654))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9661), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjan.frbwnw(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjan
    {
        /// <summary>
        /// Same step shape; it hands on to tetjao.fqhlje.
        /// </summary>
        internal static bool frbwnw(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(752);
            if (qkqwjw < (ulong)tetjmj.ahrtge(753))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(754) < (ulong)tetjmj.ahrtge(6))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(755);
                }
                int frbwnx = ((qkqwjw % (ulong)tetjmj.ahrtge(756)).ToString(tetjmi.ahrtgb(9290))).GetHashCode();
                if ((string.Concat(frbwnx.ToString(), tetjmi.ahrtgb(9296))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9311), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjao.fqhlje(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjao
    {
        /// <summary>
        /// Same step shape; it hands on to tetjap.utrynx. Its XOR mask comes from the same
        /// ahrtge(747) as cxbevk's.
        /// </summary>
        internal static bool fqhlje(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(757);
            if (qkqwjw < (ulong)tetjmj.ahrtge(74))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(758) < (ulong)tetjmj.ahrtge(14))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(747);
                }
                // The local shares the method's name and hides it inside this body.
                int fqhlje = ((qkqwjw % (ulong)tetjmj.ahrtge(759)).ToString(tetjmi.ahrtgb(9323))).GetHashCode();
                if ((string.Concat(fqhlje.ToString(), tetjmi.ahrtgb(9329))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9337), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjap.utrynx(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjap
    {
        /// <summary>
        /// Same step shape; it hands on to tetjaq.hgmnus.
        /// </summary>
        internal static bool utrynx(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(760);
            if (qkqwjw < (ulong)tetjmj.ahrtge(761))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(762) < (ulong)tetjmj.ahrtge(14))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(763);
                }
                // The local shares the method's name and hides it inside this body.
                int utrynx = ((qkqwjw % (ulong)tetjmj.ahrtge(31)).ToString(tetjmi.ahrtgb(9238))).GetHashCode();
                if ((string.Concat(utrynx.ToString(), tetjmi.ahrtgb(9244))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9242), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjaq.hgmnus(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjaq
    {
        /// <summary>
        /// Same step shape; it hands on to tetjar.gyshli.
        /// </summary>
        internal static bool hgmnus(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(764);
            if (qkqwjw < (ulong)tetjmj.ahrtge(765))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(766) < (ulong)tetjmj.ahrtge(4))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(767);
                }
                int hgmoa = ((qkqwjw % (ulong)tetjmj.ahrtge(768)).ToString(tetjmi.ahrtgb(9271))).GetHashCode();
                if ((string.Concat(hgmoa.ToString(), tetjmi.ahrtgb(9277))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9412), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjar.gyshli(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjar
    {
        /// <summary>
        /// Same step shape; it hands on to tetjas.dpbwjd.
        /// </summary>
        internal static bool gyshli(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(769);
            if (qkqwjw < (ulong)tetjmj.ahrtge(770))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(771) < (ulong)tetjmj.ahrtge(33))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(772);
                }
                int chaeua = ((qkqwjw % (ulong)tetjmj.ahrtge(773)).ToString(tetjmi.ahrtgb(9425))).GetHashCode();
                if ((string.Concat(chaeua.ToString(), tetjmi.ahrtgb(9439))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9446), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjas.dpbwjd(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjas
    {
        /// <summary>
        /// Same step shape; it hands on to tetjat.iqnhas.
        /// </summary>
        internal static bool dpbwjd(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(774);
            if (qkqwjw < (ulong)tetjmj.ahrtge(775))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(776) < (ulong)tetjmj.ahrtge(12))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(777);
                }
                int fqhlgh = ((qkqwjw % (ulong)tetjmj.ahrtge(778)).ToString(tetjmi.ahrtgb(9463))).GetHashCode();
                if ((string.Concat(fqhlgh.ToString(), tetjmi.ahrtgb(9457))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9464), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjat.iqnhas(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjat
    {
        /// <summary>
        /// Same step shape; it hands on to tetjau.boeegl.
        /// </summary>
        internal static bool iqnhas(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(779);
            if (qkqwjw < (ulong)tetjmj.ahrtge(780))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(781) < (ulong)tetjmj.ahrtge(4))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(782);
                }
                int iqnhat = ((qkqwjw % (ulong)tetjmj.ahrtge(65)).ToString(tetjmi.ahrtgb(9352))).GetHashCode();
                if ((string.Concat(iqnhat.ToString(), tetjmi.ahrtgb(9354))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9361), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjau.boeegl(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
namespace Iron.Ocr.Extensions
{
    internal static class tetjau
    {
        /// <summary>
        /// Same step shape; it hands on to tetjav.gkulpp with the seed as reduced by every step so
        /// far.
        /// </summary>
        internal static bool boeegl(ulong qkqwjw, string qkqwjx, tetiug qkqwjy, out string qkqwjz)
        {
            qkqwjw %= (ulong)tetjmj.ahrtge(783);
            if (qkqwjw < (ulong)tetjmj.ahrtge(784))
            {
                if (qkqwjw % (ulong)tetjmj.ahrtge(785) < (ulong)tetjmj.ahrtge(8))
                {
                    qkqwjw ^= (ulong)tetjmj.ahrtge(786);
                }
                int boeegm = ((qkqwjw % (ulong)tetjmj.ahrtge(787)).ToString(tetjmi.ahrtgb(9378))).GetHashCode();
                if ((string.Concat(boeegm.ToString(), tetjmi.ahrtgb(9388))).ToCharArray().Count() < tetjmj.ahrtge(6))
                {
                    qkqwjz = String.Format(tetjmi.ahrtgb(9387), qkqwjw);
                    qkqwjz.Substring(tetjmj.ahrtge(0), qkqwjz.Length - tetjmj.ahrtge(1));
                    return (tetjmj.ahrtge(0) != 0);
                }
            }
            return tetjav.gkulpp(qkqwjw, qkqwjx, qkqwjy, out qkqwjz);
        }
    }
}
