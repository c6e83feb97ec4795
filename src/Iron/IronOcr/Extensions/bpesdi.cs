/*
 * Maps language codes and document names to handler objects, and wraps strings in bpesfm or bpesfn
 * instances. Codes or names with no built-in entry fall through to the virtual hooks ycvojo and
 * ycvojp, which return null here. A subclass can therefore add entries by overriding those hooks,
 * while the built-in cases still take priority. A static helper computes an int by switching over
 * values returned by bpeusp.vskuhm.
 */
using IronOcr.Languages;
using System;

namespace IronOcr.Extensions
{
    internal class bpesdi : bpesba, bpesaz, bpesay
    {
        public virtual bpesdh ycvojl(string languageCode)
        {
            // Language codes are compared with ordinal, case-sensitive equality, so "en" matches
            // but "EN" or "en-US" goes to the fallback hook. A null code matches no case and also
            // reaches the hook.
            string text = languageCode;
            if (text == "en")
            {
                return new bpesdj();
            }
            if (text == "ja")
            {
                return new bpesdk();
            }
            if (text == "ko")
            {
                return new bpesdl();
            }
            if (text == "zh-s")
            {
                return new bpesdm();
            }
            if (text == "es-ES")
            {
                return new bpesdn();
            }
            return this.ycvojo(languageCode);
        }

        public virtual bpesfm ycvojm(string value)
        {
            return new bpesfm(value);
        }

        public virtual bpesfn ycvojn(string value)
        {
            return new bpesfn(value);
        }

        public virtual bpesbc ogxwpa(string documentName)
        {
            // Document names match case-insensitively, so "MRZ" and "aadhaar" hit the built-in
            // cases. Any other name, including null, goes to ycvojp.
            return "mrz".Equals(documentName, StringComparison.OrdinalIgnoreCase) ? new bperzy() : ("Aadhaar".Equals(documentName, StringComparison.OrdinalIgnoreCase) ? new bpesab() : this.ycvojp(documentName));
        }

        /// <summary>
        /// This base fallback returns null, so callers of ycvojl must handle a null result for
        /// unlisted codes unless a subclass overrides it.
        /// </summary>
        public virtual bpesdh ycvojo(string languageCode)
        {
            return null;
        }

        public virtual bpesbc ycvojp(string documentName)
        {
            return null;
        }

        internal static int ogxwoy(int value)
        {
            // The switch key is the input minus an offset computed from bpeusp.vskuhm results.
            // Each listed case returns its own combination of further lookups, and any other key
            // goes to the default.
            switch (value - ~-(bpeusp.vskuhm(744) - bpeusp.vskuhm(745) + bpeusp.vskuhm(746)))
            {
                case 3:
                    return bpeusp.vskuhm(747) ^ bpeusp.vskuhm(748);
                case 5:
                    return ~(bpeusp.vskuhm(749) ^ bpeusp.vskuhm(750));
                case 0:
                    return ~(bpeusp.vskuhm(751) ^ bpeusp.vskuhm(752)) - bpeusp.vskuhm(753) >> bpeusp.vskuhm(18);
                case 1:
                    return ~(bpeusp.vskuhm(754) + bpeusp.vskuhm(755) >> bpeusp.vskuhm(18));
                case 9:
                    return ~(bpeusp.vskuhm(756) - bpeusp.vskuhm(757) ^ bpeusp.vskuhm(758));
                case 8:
                    return -(-bpeusp.vskuhm(759) ^ bpeusp.vskuhm(760));
                case 6:
                    return -~bpeusp.vskuhm(176);
                case 10:
                    return ~(bpeusp.vskuhm(761) + bpeusp.vskuhm(762)) - bpeusp.vskuhm(763);
                case 18:
                    return bpeusp.vskuhm(764) + bpeusp.vskuhm(765) - bpeusp.vskuhm(766);
                case 17:
                    return bpeusp.vskuhm(767) - bpeusp.vskuhm(768);
                case 19:
                    return -(bpeusp.vskuhm(769) - bpeusp.vskuhm(770) + bpeusp.vskuhm(771));
                case 13:
                    return -bpeusp.vskuhm(772) + bpeusp.vskuhm(773);
                case 15:
                    return (bpeusp.vskuhm(774) ^ bpeusp.vskuhm(775)) >> bpeusp.vskuhm(6);
                case 11:
                    return -~(bpeusp.vskuhm(776) - bpeusp.vskuhm(777));
                default:
                    return bpeusp.vskuhm(778) + bpeusp.vskuhm(779);
            }
        }
    }
}
