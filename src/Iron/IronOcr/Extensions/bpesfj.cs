/*
 * Checks a bpesfs descriptor against a context, an optional type and an object, and produces a
 * bpesfk result. ortfjy picks one of two bpesfj subclasses based on whether the trimmed text has a
 * given start and end marker. ortfka runs CheckCore's checks in a fixed order: the comparison
 * derived from whnber and whnbeu, then the type-name list, then each rule in whnbfc. It stops at
 * the first check that returns, otherwise it returns gjmrlt. The bpesfl class holds the shared
 * preset results those checks return.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal abstract class bpesfj
    {
        private bpesba state;

        public abstract bpesfs ybdgst(string yqm, bpesar yqn, System.Type yqo, object yqp);

        /// <summary>
        /// A null argument throws. Text with surrounding whitespace, such as "  " plus the start
        /// marker, some content and the end marker, still selects bpesaf, because ortfjz trims
        /// first. Any other text, including empty, selects bpesae.
        /// </summary>
        public static bpesfj ortfjy(string apw)
        {
            if (apw == null)
            {
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63250), bpeusp.vskuhm(835)));
            }
            if (ortfjz(apw))
            {
                return new bpesaf();
            }
            return new bpesae();
        }

        public bpesba sueslq
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        /// <summary>
        /// Null or empty text is rejected before trimming. After trimming, the text must carry both
        /// markers.
        /// </summary>
        public static bool ortfjz(string apx)
        {
            if (string.IsNullOrEmpty(apx))
            {
                return false;
            }
            var trimmed = apx.Trim();
            if (!trimmed.StartsWith(bpespg.pyapmn(bpeuss.vskuhw("", 58865), bpeusp.vskuhm(1160))))
            {
                return false;
            }
            return trimmed.EndsWith(bpespg.pyapmn(bpeuss.vskuhw("", 60119), bpeusp.vskuhm(1161)));
        }
        /// <summary>
        /// The finally block stamps apy.whnber on the result even when the result was built from a
        /// caught exception, so every returned result names the descriptor it came from.
        /// </summary>
        public static bpesfk ortfka(bpesfs apy, bpesar apz, System.Type aqa, object aqb)
        {
            bpesfk result = null;
            try
            {
                result = CheckCore(apy, apz, aqa, aqb);
            }
            catch (Exception ex)
            {
                result = bpesfk.rggtbj(ex);
            }
            finally
            {
                result.bjssdi = apy.whnber;
            }
            return result;
        }
        private static bpesfk CheckCore(bpesfs aqc, bpesar aqd, System.Type aqe, object aqf)
        {
            var key = aqc.whnber;
            if (key == null)
            {
                // Substituting empty text means bpesgm is never constructed from null.
                key = System.String.Empty;
            }
            if (aqc.whnbeu.HasValue)
            {
                var expiry = aqc.whnbeu.Value;
                var parsedKey = new bpesgm(key);
                // When the context's xcsrmu flag is set and the fetched bpesam has tcfynu, gjmrmc
                // is returned before the comparison below, so that comparison is skipped.
                if (aqd.xcsrmu != null && aqd.xcsrmu.fanxaq)
                {
                    var options = (bpesam)aqd.ykuaed(typeof(bpesam));
                    if (options != null && options.tcfynu)
                    {
                        return bpesfl.gjmrmc;
                    }
                }
                // The comparison is strict, so an equal value passes. For example, if ldgrli is 5
                // and whnbeu is 5, the check passes; if ldgrli is 6, gjmrlz is returned.
                if (parsedKey.ldgrli > expiry)
                {
                    return bpesfl.gjmrlz;
                }
            }
            // The type-name list is consulted only when a type is given and the list has at least
            // one entry. A null or empty list accepts any type. Entries are compared
            // case-insensitively, and one fixed entry matches every type.
            if (aqe != null && aqc.whnbez != null && aqc.whnbez.Count > 0)
            {
                var matched = false;
                var typeName = ortfkc(aqe);
                foreach (var allowed in aqc.whnbez)
                {
                    if (allowed.Equals(bpespg.pyapmn(bpeuss.vskuhw("", 62179), bpeusp.vskuhm(1162)), System.StringComparison.OrdinalIgnoreCase)
                        || allowed.Equals(typeName, System.StringComparison.OrdinalIgnoreCase))
                    {
                        matched = true;
                        break;
                    }
                }
                if (!matched)
                {
                    return bpesfl.gjmrlx;
                }
            }
            if (aqc.whnbfc != null)
            {
                foreach (var rule in aqc.whnbfc)
                {
                    // Rules run in list order. The first result whose rggtbl reports false is
                    // returned, and the remaining rules are not evaluated.
                    var outcome = rule.yntfcb(aqd, aqe, aqf);
                    var ruleResult = bpesfk.rggtbi(rule, outcome);
                    if (!ruleResult.rggtbl())
                    {
                        return ruleResult;
                    }
                }
            }
            return bpesfl.gjmrlt;
        }
        /// <summary>
        /// The name comes from the TypeDescriptor provider, so a registered custom provider can
        /// change it. Type.FullName is used when that name is null or empty.
        /// </summary>
        public static string ortfkc(System.Type aqg)
        {
            string className = null;
            var provider = System.ComponentModel.TypeDescriptor.GetProvider(aqg);
            if (provider != null)
            {
                var descriptor = provider.GetTypeDescriptor(aqg);
                if (descriptor != null)
                {
                    className = descriptor.GetClassName();
                }
            }
            if (string.IsNullOrEmpty(className))
            {
                className = aqg.FullName;
            }
            return className;
        }
        /// <summary>
        /// Each result is converted through rggtbk in list order, and all the converted errors are
        /// wrapped in a single bperys exception.
        /// </summary>
        public static System.Exception ortfkd(System.Collections.Generic.List<bpesfk> aqh)
        {
            System.Collections.Generic.List<bpesbj> errors = new System.Collections.Generic.List<bpesbj>();
            foreach (var item in aqh)
            {
                var error = item.rggtbk();
                errors.Add(error);
            }
            return new bperys(errors);
        }
        /// <summary>
        /// The method returns without change when the type is null, the target is not a bpesaa, or
        /// xlrfkt is set. Otherwise rrdpxv is overwritten, and reading the data may throw.
        /// </summary>
        public static void ortfke(bpesbc aqi, System.Type aqj)
        {
            if (aqj == null)
            {
                return;
            }
            var target = aqi as bpesaa;
            if (target == null)
            {
                return;
            }
            if (target.xlrfkt)
            {
                return;
            }
            var data = ReadTypeData(aqj);
            target.rrdpxv = data;
        }
        private static byte[] ReadTypeData(System.Type aqk)
        {
            var raw = bpesem.vcgfmu(aqk);
            if (raw == null)
            {
                // Null raw data becomes the exception built from the gjmrlv preset.
                throw bpesfl.gjmrlv.rggtbm(null);
            }
            var wrapped = bpesab.xwmtpl(raw);
            return wrapped.rrdpxv;
        }

        protected bpesfj()
        {
        }
    }
    internal sealed class bpesfl
    {
        public static bpesfk gjmrlt;
        public static bpesfk gjmrlu;
        public static bpesfk gjmrlv;
        public static bpesfk gjmrlw;
        public static bpesfk gjmrlx;
        public static bpesfk gjmrly;
        public static bpesfk gjmrlz;
        public static bpesfk gjmrma;
        public static bpesfk gjmrmb;
        public static bpesfk gjmrmc;
        /// <summary>
        /// The method returns quietly for a passing result and throws the exception from rggtbm for
        /// any other.
        /// </summary>
        public static void hacupv(bpesfk aqq)
        {
            if (aqq.rggtbl())
            {
                return;
            }
            throw aqq.rggtbm(null);
        }
        /// <summary>
        /// The static constructor assigns all ten presets once, before any field is first read.
        /// </summary>
        static bpesfl()
        {
            gjmrlt = new bpesfk(bpeusp.vskuhm(0));
            gjmrma = new bpesfk(bpeusp.vskuhm(44));
            gjmrlz = new bpesfk(bpeusp.vskuhm(21));
            gjmrlx = new bpesfk(bpeusp.vskuhm(1));
            gjmrmc = new bpesfk(bpeusp.vskuhm(105));
            gjmrly = new bpesfk(bpeusp.vskuhm(17));
            gjmrlw = new bpesfk(bpeusp.vskuhm(5));
            gjmrlu = new bpesfk(bpeusp.vskuhm(3));
            gjmrlv = new bpesfk(bpeusp.vskuhm(4));
            gjmrmb = new bpesfk(bpeusp.vskuhm(91));
        }
    }
}
