/*
 * Builds a fixed set of asset file locations once, before the class is first used. A static
 * constructor decodes a root path, then decodes each further entry and appends it to that root,
 * and copies two entries from CommonPaths. Every decoded text comes from Decode, which pairs a
 * stored text with a stored number and hands both to TextDecoder. RootPath must be assigned before
 * any UnderRoot call, since each of those reads it.
 */
namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Locations of the asset files, most of them placed under a common root
    /// </summary>
    internal abstract class AssetPaths
    {
        /// <summary>
        /// Root text put in front of Path01 through Path31; it is decoded on its own and not built
        /// with UnderRoot.
        /// </summary>
        public static readonly PathEntry RootPath;
        public static readonly PathEntry Path01;
        public static readonly PathEntry Path02;
        public static readonly PathEntry Path03;
        public static readonly PathEntry Path04;
        public static readonly PathEntry Path05;
        public static readonly PathEntry Path06;
        public static readonly PathEntry Path07;
        public static readonly PathEntry Path08;
        public static readonly PathEntry Path09;
        public static readonly PathEntry Path10;
        public static readonly PathEntry Path11;
        public static readonly PathEntry Path12;
        public static readonly PathEntry Path13;
        public static readonly PathEntry Path14;
        public static readonly PathEntry Path15;
        public static readonly PathEntry Path16;
        public static readonly PathEntry Path17;
        public static readonly PathEntry Path18;
        public static readonly PathEntry Path19;
        public static readonly PathEntry Path20;
        public static readonly PathEntry Path21;
        public static readonly PathEntry Path22;
        public static readonly PathEntry Path23;
        public static readonly PathEntry Path24;
        public static readonly PathEntry Path25;
        public static readonly PathEntry Path26;
        public static readonly PathEntry Path27;
        public static readonly PathEntry Path28;
        public static readonly PathEntry Path29;
        public static readonly PathEntry Path30;
        public static readonly PathEntry Path31;
        /// <summary>
        /// These two are taken as they are from CommonPaths rather than built under RootPath, so
        /// they keep whatever location CommonPaths gives them.
        /// </summary>
        public static readonly PathEntry FirstCommonPath;
        public static readonly PathEntry SecondCommonPath;

        static AssetPaths()
        {
            // Must stay first: UnderRoot reads RootPath, and a call made before this line would
            // see null, which the ?. and string concatenation turn into an empty prefix, so that
            // entry would lack the root.
            RootPath = new PathEntry(Decode(58155, 1963));
            // Each pair of arguments belongs together: the first picks the stored text, the second
            // the number passed with it to TextDecoder, so changing either one changes the decoded
            // part.
            Path01 = UnderRoot(59243, 2090);
            Path02 = UnderRoot(60825, 2091);
            Path03 = UnderRoot(63487, 2092);
            Path04 = UnderRoot(62688, 1398);
            Path05 = UnderRoot(61829, 2093);
            Path06 = UnderRoot(62628, 2094);
            Path07 = UnderRoot(59058, 2095);
            Path08 = UnderRoot(60191, 2096);
            Path09 = UnderRoot(58783, 2097);
            Path10 = UnderRoot(58824, 2098);
            Path11 = UnderRoot(62935, 2099);
            Path12 = UnderRoot(62529, 2100);
            Path13 = UnderRoot(57698, 2101);
            Path14 = UnderRoot(59476, 2102);
            Path15 = UnderRoot(58262, 310);
            Path16 = UnderRoot(59279, 617);
            Path17 = UnderRoot(60496, 2103);
            Path18 = UnderRoot(59649, 2104);
            Path19 = UnderRoot(58509, 2105);
            Path20 = UnderRoot(62718, 2106);
            Path21 = UnderRoot(59586, 2107);
            Path22 = UnderRoot(61871, 2108);
            Path23 = UnderRoot(63684, 2109);
            Path24 = UnderRoot(59073, 950);
            Path25 = UnderRoot(62318, 2110);
            Path26 = UnderRoot(60796, 2111);
            Path27 = UnderRoot(62953, 1077);
            Path28 = UnderRoot(58576, 2112);
            Path29 = UnderRoot(63306, 1660);
            Path30 = UnderRoot(59595, 2113);
            Path31 = UnderRoot(59784, 2114);
            SecondCommonPath = CommonPaths.SecondPath;
            FirstCommonPath = CommonPaths.FirstPath;
        }

        /// <summary>
        /// Reads one of the encoded path texts
        /// </summary>
        private static string Decode(int textId, int keyId)
        {
            // Looks up the stored text by textId and the number by keyId, then returns
            // TextDecoder's result for the pair without further changes.
            return TextDecoder.Decode(EncodedText.Get("", textId), EncodedNumber.Get(keyId));
        }

        /// <summary>
        /// Builds a path by appending an encoded part to the root path
        /// </summary>
        private static PathEntry UnderRoot(int textId, int keyId)
        {
            // No separator is inserted here, so any separator between root and part must already
            // be in the decoded texts; if RootPath is null the result is just the decoded part.
            return new PathEntry(RootPath?.ToString() + Decode(textId, keyId));
        }
    }

    /// <summary>
    /// Further asset file locations
    /// </summary>
    internal abstract class ExtraAssetPaths
    {
        public static readonly PathEntry Path1;
        public static readonly PathEntry Path2;
        public static readonly PathEntry Path3;
        public static readonly PathEntry Path4;
    }
}
