/*
 * LiteralRegex turns a literal string into a regex pattern by escaping it, applying two
 * replacements and wrapping it in a prefix and suffix, and it can test text against a character
 * set. The three handler classes each pass their target to a shared base and keep it under its own
 * type.
 */
namespace IronOcr.Extensions {
    using System;
    using System.Text.RegularExpressions;

    internal sealed class LiteralRegex : System.Text.RegularExpressions.Regex {
        public static string BuildPattern(string literal) {
            // Escape runs before both Replace calls, so the replacements act on the escaped form
            // rather than on raw metacharacters.
            return bpespg.pyapmn(bpeuss.vskuhw("", 62625), bpeusp.vskuhm(1003)) + (System.Text.RegularExpressions.Regex.Escape(literal).Replace(bpespg.pyapmn(bpeuss.vskuhw("", 62539), bpeusp.vskuhm(1004)), bpespg.pyapmn(bpeuss.vskuhw("", 57976), bpeusp.vskuhm(1005))).Replace(bpespg.pyapmn(bpeuss.vskuhw("", 57598), bpeusp.vskuhm(1006)), bpespg.pyapmn(bpeuss.vskuhw("", 59634), bpeusp.vskuhm(1007)))) + bpespg.pyapmn(bpeuss.vskuhw("", 57649), bpeusp.vskuhm(1008));
        }

        public static bool CheckCharacters(string text) {
            // A missing character maps to 1 and a found one to 0, and the result is whether that
            // number equals the value from vskuhm(2).
            return (text.IndexOfAny(bpespg.pyapmn(bpeuss.vskuhw("", 57393), bpeusp.vskuhm(1009)).ToCharArray()) == -1 ? 1 : 0) == bpeusp.vskuhm(2);
        }

        /// <summary>
        /// The pattern is built statically because base constructor arguments cannot use the
        /// instance.
        /// </summary>
        public LiteralRegex(string literal) : base(BuildPattern(literal)) {
        }

        public LiteralRegex(string literal, System.Text.RegularExpressions.RegexOptions options) : base(BuildPattern(literal), options) {
        }
    }

    internal sealed class AttributeAndElementXmlHandler : bpesey, bpesft {
        private readonly bpesdj _target;

        public AttributeAndElementXmlHandler(bpesdj target) : base(target) {
            // The base receives the same target, and this field keeps it typed as bpesdj.
            _target = target;
        }
    }

    internal sealed class TwoAttributeXmlHandler : bpesey, bpesft {
        private readonly bpesdk _target;

        public TwoAttributeXmlHandler(bpesdk target) : base(target) {
            _target = target;
        }
    }

    internal sealed class TextAndBinaryXmlHandler : bpesey, bpesft {
        private readonly bpesdl _target;

        public TextAndBinaryXmlHandler(bpesdl target) : base(target) {
            _target = target;
        }
    }
}
