/*
 * Builds a set of shared read-only bpesmt values once, when the class is first used. Each value
 * comes from a string that bpespg.pyapmn produces from the outputs of bpeuss.vskuhw and
 * bpeusp.vskuhm. The first field acts as a common prefix for most of the others, so the order of
 * the declarations matters. The class is abstract and holds no instance state, so callers read
 * these values only through the static fields.
 */
using IronOcr.Extensions;


namespace IronOcr.Extensions
{
    internal abstract class bpesot
    {
        /// <summary>
        /// The root value is built on its own, with no prefix. Every later field in this class
        /// except the last two starts with this value's ToString() text. C# runs static field
        /// initializers in the order they are written, so this line must stay above every field
        /// that reads oondyj. If it were moved below them, oondyj would still be null when they
        /// ran.
        /// </summary>
        public static readonly bpesmt oondyj = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 60593), bpeusp.vskuhm(1984)));
        /// <summary>
        /// This field and every field down to oondzo follow one pattern: the prefix text of oondyj
        /// followed by a suffix from bpespg.pyapmn, wrapped in a new bpesmt. If oondyj were null,
        /// the ?. operator would give null, and string concatenation treats null as empty. The
        /// value would then hold only the suffix, and no error would be raised. Each line differs
        /// only in the two integer arguments it passes.
        /// </summary>
        public static readonly bpesmt oondyk = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 60220), bpeusp.vskuhm(2110)));
        public static readonly bpesmt oondyl = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 58638), bpeusp.vskuhm(2111)));
        public static readonly bpesmt oondym = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 62529), bpeusp.vskuhm(2112)));
        public static readonly bpesmt oondyn = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 57360), bpeusp.vskuhm(1419)));
        public static readonly bpesmt oondyo = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 60009), bpeusp.vskuhm(2113)));
        public static readonly bpesmt oondyp = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 60973), bpeusp.vskuhm(2114)));
        public static readonly bpesmt oondyq = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 58216), bpeusp.vskuhm(2115)));
        public static readonly bpesmt oondyr = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 58462), bpeusp.vskuhm(2116)));
        public static readonly bpesmt oondys = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 60664), bpeusp.vskuhm(2117)));
        public static readonly bpesmt oondyt = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 58599), bpeusp.vskuhm(2118)));
        public static readonly bpesmt oondyu = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 57741), bpeusp.vskuhm(2119)));
        public static readonly bpesmt oondyv = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 59920), bpeusp.vskuhm(2120)));
        public static readonly bpesmt oondyw = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 59160), bpeusp.vskuhm(2121)));
        public static readonly bpesmt oondyx = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 61483), bpeusp.vskuhm(2122)));
        public static readonly bpesmt oondyy = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 62503), bpeusp.vskuhm(339)));
        public static readonly bpesmt oondyz = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 60055), bpeusp.vskuhm(646)));
        public static readonly bpesmt oondza = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 59132), bpeusp.vskuhm(2123)));
        public static readonly bpesmt oondzb = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 61565), bpeusp.vskuhm(2124)));
        public static readonly bpesmt oondzc = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 63112), bpeusp.vskuhm(2125)));
        public static readonly bpesmt oondzd = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 60173), bpeusp.vskuhm(2126)));
        public static readonly bpesmt oondze = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 62237), bpeusp.vskuhm(2127)));
        public static readonly bpesmt oondzf = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 61773), bpeusp.vskuhm(2128)));
        public static readonly bpesmt oondzg = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 61390), bpeusp.vskuhm(2129)));
        public static readonly bpesmt oondzh = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 57737), bpeusp.vskuhm(978)));
        public static readonly bpesmt oondzi = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 60833), bpeusp.vskuhm(2130)));
        public static readonly bpesmt oondzj = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 58532), bpeusp.vskuhm(2131)));
        public static readonly bpesmt oondzk = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 58409), bpeusp.vskuhm(1105)));
        public static readonly bpesmt oondzl = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 63170), bpeusp.vskuhm(2132)));
        public static readonly bpesmt oondzm = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 59657), bpeusp.vskuhm(1681)));
        public static readonly bpesmt oondzn = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 57426), bpeusp.vskuhm(2133)));
        public static readonly bpesmt oondzo = new bpesmt(oondyj?.ToString() + bpespg.pyapmn(bpeuss.vskuhw("", 61176), bpeusp.vskuhm(2134)));
        /// <summary>
        /// These two fields do not create new objects. They take whatever bpesoi.ghmogx and
        /// bpesoi.ghmohd hold at the moment this class is initialized, so the fields in both
        /// classes refer to the same instances.
        /// </summary>
        public static readonly bpesmt oondzp = bpesoi.ghmogx;
        public static readonly bpesmt oondzq = bpesoi.ghmohd;

        /// <summary>
        /// The protected constructor, together with abstract, means no instance can be created
        /// except through a derived class.
        /// </summary>
        protected bpesot()
        {
        }
    }
}
