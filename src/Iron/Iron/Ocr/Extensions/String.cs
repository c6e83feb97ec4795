/*
 * Holds two internal helpers: a table that maps integer keys to strings, and a set of string and
 * embedded-resource utilities. String builds its table in its constructor and answers lookups
 * through Get, so an instance must be constructed before any lookup works. StringExtensions
 * computes a hash from the characters of a string, compares strings through the invariant
 * culture's CompareInfo, and opens embedded resources from the assembly that defines
 * Core.Storage.License. It picks the first resource whose name ends with one of two suffixes.
 * Every key, value, suffix and numeric option comes from calls to lnabdo.iciglu and lnabdn.iciglr,
 * so the concrete values are whatever those calls return at run time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;
using System.IO;

namespace Iron.Ocr.Extensions
{
    #region "< IronOcr >"

    /// <summary>
    /// Used by IronOcr internally. 
    /// </summary>
    internal class String
    {
        /// <summary>
        /// Static, so every String instance shares it. It is null until the first constructor runs,
        /// and each later construction replaces it with a newly built dictionary that all callers
        /// of Get then see. Inside Iron.Ocr.Extensions the identifier String resolves to this class
        /// rather than System.String, while the string keyword still means System.String.
        /// </summary>
        private static Dictionary<int, string> map;

        /// <summary>
        /// Instance constructor that writes static state, so constructing any instance is the
        /// precondition for Get. Constructing another instance repeats the whole build.
        /// </summary>
        internal String()
        {
            // The collection initializer calls Add for each pair. If two lnabdo.iciglu calls
            // return the same int, the constructor throws ArgumentException before the assignment,
            // and map keeps its previous value (null on first use). Keys come from lnabdo.iciglu
            // and values from lnabdn.iciglr at construction time. The order of the pairs has no
            // effect on lookups, only on which duplicate is reported first.
            map = new Dictionary<int, string>()
            {
                { lnabdo.iciglu(1), lnabdn.iciglr(61476) },
                { lnabdo.iciglu(4), lnabdn.iciglr(61479) },
                { lnabdo.iciglu(6), lnabdn.iciglr(61482) },
                { lnabdo.iciglu(8), lnabdn.iciglr(61485) },
                { lnabdo.iciglu(14), lnabdn.iciglr(61488) },
                { lnabdo.iciglu(12), lnabdn.iciglr(61491) },
                { lnabdo.iciglu(27), lnabdn.iciglr(61494) },
                { lnabdo.iciglu(13), lnabdn.iciglr(61497) },
                { lnabdo.iciglu(32), lnabdn.iciglr(61500) },
                { lnabdo.iciglu(33), lnabdn.iciglr(61670) },
                { lnabdo.iciglu(34), lnabdn.iciglr(61690) },
                { lnabdo.iciglu(35), lnabdn.iciglr(61613) },
                { lnabdo.iciglu(36), lnabdn.iciglr(62278) },
                { lnabdo.iciglu(37), lnabdn.iciglr(62226) },
                { lnabdo.iciglu(38), lnabdn.iciglr(62250) },
                { lnabdo.iciglu(39), lnabdn.iciglr(62450) },
                { lnabdo.iciglu(29), lnabdn.iciglr(62455) },
                { lnabdo.iciglu(40), lnabdn.iciglr(62458) },
                { lnabdo.iciglu(41), lnabdn.iciglr(62461) },
                { lnabdo.iciglu(31), lnabdn.iciglr(62336) },
                { lnabdo.iciglu(43), lnabdn.iciglr(62339) },
                { lnabdo.iciglu(44), lnabdn.iciglr(62342) },
                { lnabdo.iciglu(45), lnabdn.iciglr(62345) },
                { lnabdo.iciglu(46), lnabdn.iciglr(62348) },
                { lnabdo.iciglu(42), lnabdn.iciglr(62351) },
                { lnabdo.iciglu(48), lnabdn.iciglr(62354) },
                { lnabdo.iciglu(49), lnabdn.iciglr(62357) },
                { lnabdo.iciglu(50), lnabdn.iciglr(62360) },
                { lnabdo.iciglu(51), lnabdn.iciglr(62363) },
                { lnabdo.iciglu(47), lnabdn.iciglr(62369) },
                { lnabdo.iciglu(30), lnabdn.iciglr(62375) },
                { lnabdo.iciglu(65), lnabdn.iciglr(62381) },
                { lnabdo.iciglu(570), lnabdn.iciglr(62387) },
                { lnabdo.iciglu(167), lnabdn.iciglr(62393) },
                { lnabdo.iciglu(1049), lnabdn.iciglr(62399) },
                { lnabdo.iciglu(632), lnabdn.iciglr(62021) },
                { lnabdo.iciglu(1149), lnabdn.iciglr(62027) },
                { lnabdo.iciglu(841), lnabdn.iciglr(62033) },
                { lnabdo.iciglu(168), lnabdn.iciglr(62039) },
                { lnabdo.iciglu(186), lnabdn.iciglr(62045) },
                { lnabdo.iciglu(621), lnabdn.iciglr(62051) },
                { lnabdo.iciglu(54), lnabdn.iciglr(62057) },
                { lnabdo.iciglu(1150), lnabdn.iciglr(62063) },
                { lnabdo.iciglu(108), lnabdn.iciglr(62069) },
                { lnabdo.iciglu(23), lnabdn.iciglr(62075) },
                { lnabdo.iciglu(18), lnabdn.iciglr(61953) },
                { lnabdo.iciglu(1126), lnabdn.iciglr(61959) },
                { lnabdo.iciglu(110), lnabdn.iciglr(61965) },
                { lnabdo.iciglu(98), lnabdn.iciglr(61971) },
                { lnabdo.iciglu(91), lnabdn.iciglr(61977) },
                { lnabdo.iciglu(111), lnabdn.iciglr(61983) },
                { lnabdo.iciglu(112), lnabdn.iciglr(61989) },
                { lnabdo.iciglu(114), lnabdn.iciglr(61995) },
                { lnabdo.iciglu(88), lnabdn.iciglr(62001) },
                { lnabdo.iciglu(117), lnabdn.iciglr(62007) },
                { lnabdo.iciglu(78), lnabdn.iciglr(62013) },
                { lnabdo.iciglu(77), lnabdn.iciglr(62147) },
                { lnabdo.iciglu(1151), lnabdn.iciglr(62153) },
                { lnabdo.iciglu(1007), lnabdn.iciglr(62159) },
                { lnabdo.iciglu(109), lnabdn.iciglr(62165) },
                { lnabdo.iciglu(122), lnabdn.iciglr(62171) },
                { lnabdo.iciglu(123), lnabdn.iciglr(62202) },
                { lnabdo.iciglu(124), lnabdn.iciglr(62080) },
                { lnabdo.iciglu(68), lnabdn.iciglr(62086) },
                { lnabdo.iciglu(113), lnabdn.iciglr(62092) },
                { lnabdo.iciglu(118), lnabdn.iciglr(62098) },
                { lnabdo.iciglu(143), lnabdn.iciglr(62104) },
                { lnabdo.iciglu(144), lnabdn.iciglr(62126) },
                { lnabdo.iciglu(104), lnabdn.iciglr(62791) },
                { lnabdo.iciglu(145), lnabdn.iciglr(62806) },
                { lnabdo.iciglu(116), lnabdn.iciglr(62822) },
                { lnabdo.iciglu(641), lnabdn.iciglr(62836) },
                { lnabdo.iciglu(53), lnabdn.iciglr(62842) },
                { lnabdo.iciglu(633), lnabdn.iciglr(62720) },
                { lnabdo.iciglu(626), lnabdn.iciglr(62726) },
                { lnabdo.iciglu(1091), lnabdn.iciglr(62732) },
                { lnabdo.iciglu(55), lnabdn.iciglr(62738) },
                { lnabdo.iciglu(663), lnabdn.iciglr(62760) },
                { lnabdo.iciglu(99), lnabdn.iciglr(62766) },
                { lnabdo.iciglu(107), lnabdn.iciglr(62917) },
                { lnabdo.iciglu(119), lnabdn.iciglr(62932) },
                { lnabdo.iciglu(1106), lnabdn.iciglr(62950) },
                { lnabdo.iciglu(115), lnabdn.iciglr(62964) },
                { lnabdo.iciglu(100), lnabdn.iciglr(62858) },
                { lnabdo.iciglu(574), lnabdn.iciglr(62864) },
                { lnabdo.iciglu(604), lnabdn.iciglr(62870) },
                { lnabdo.iciglu(587), lnabdn.iciglr(62876) },
                { lnabdo.iciglu(106), lnabdn.iciglr(62882) },
                { lnabdo.iciglu(1152), lnabdn.iciglr(62888) },
                { lnabdo.iciglu(19), lnabdn.iciglr(62894) },
                { lnabdo.iciglu(1153), lnabdn.iciglr(62900) },
                { lnabdo.iciglu(17), lnabdn.iciglr(62906) },
                { lnabdo.iciglu(1154), lnabdn.iciglr(62528) },
                { lnabdo.iciglu(598), lnabdn.iciglr(62534) },
                { lnabdo.iciglu(1113), lnabdn.iciglr(62540) },
                { lnabdo.iciglu(1148), lnabdn.iciglr(62546) },
                { lnabdo.iciglu(1155), lnabdn.iciglr(62552) },
                { lnabdo.iciglu(642), lnabdn.iciglr(62558) },
                { lnabdo.iciglu(101), lnabdn.iciglr(62564) },
                { lnabdo.iciglu(76), lnabdn.iciglr(62470) },
                { lnabdo.iciglu(95), lnabdn.iciglr(62683) },
                { lnabdo.iciglu(102), lnabdn.iciglr(62707) },
                { lnabdo.iciglu(308), lnabdn.iciglr(62593) },
                { lnabdo.iciglu(15), lnabdn.iciglr(62622) },
                { lnabdo.iciglu(120), lnabdn.iciglr(62628) },
                { lnabdo.iciglu(121), lnabdn.iciglr(62634) },
                { lnabdo.iciglu(659), lnabdn.iciglr(62640) },
                { lnabdo.iciglu(582), lnabdn.iciglr(62646) },
                { lnabdo.iciglu(959), lnabdn.iciglr(63309) },
                { lnabdo.iciglu(1156), lnabdn.iciglr(63315) },
                { lnabdo.iciglu(1157), lnabdn.iciglr(63321) },
                { lnabdo.iciglu(97), lnabdn.iciglr(63327) },
                { lnabdo.iciglu(643), lnabdn.iciglr(63333) },
                { lnabdo.iciglu(93), lnabdn.iciglr(63339) },
                { lnabdo.iciglu(1158), lnabdn.iciglr(63345) },
                { lnabdo.iciglu(92), lnabdn.iciglr(63351) },
                { lnabdo.iciglu(94), lnabdn.iciglr(63357) },
                { lnabdo.iciglu(912), lnabdn.iciglr(63235) },
                { lnabdo.iciglu(1159), lnabdn.iciglr(63241) },
                { lnabdo.iciglu(781), lnabdn.iciglr(63247) },
                { lnabdo.iciglu(96), lnabdn.iciglr(63253) },
                { lnabdo.iciglu(1038), lnabdn.iciglr(63259) },
                { lnabdo.iciglu(1080), lnabdn.iciglr(63265) },
                { lnabdo.iciglu(1160), lnabdn.iciglr(63271) },
                { lnabdo.iciglu(89), lnabdn.iciglr(63277) },
                { lnabdo.iciglu(605), lnabdn.iciglr(63283) },
                { lnabdo.iciglu(103), lnabdn.iciglr(63289) },
                { lnabdo.iciglu(69), lnabdn.iciglr(63295) },
                { lnabdo.iciglu(190), lnabdn.iciglr(63429) },
                { lnabdo.iciglu(159), lnabdn.iciglr(63435) },
                { lnabdo.iciglu(1161), lnabdn.iciglr(63457) },
                { lnabdo.iciglu(1073), lnabdn.iciglr(63479) },
                { lnabdo.iciglu(1162), lnabdn.iciglr(63487) },
                { lnabdo.iciglu(654), lnabdn.iciglr(63387) },
                { lnabdo.iciglu(25), lnabdn.iciglr(63395) },
                { lnabdo.iciglu(1163), lnabdn.iciglr(63405) },
                { lnabdo.iciglu(543), lnabdn.iciglr(63414) },
                { lnabdo.iciglu(857), lnabdn.iciglr(63420) },
                { lnabdo.iciglu(1164), lnabdn.iciglr(63042) },
                { lnabdo.iciglu(1165), lnabdn.iciglr(63048) },
                { lnabdo.iciglu(1166), lnabdn.iciglr(63054) },
                { lnabdo.iciglu(205), lnabdn.iciglr(63062) },
                { lnabdo.iciglu(200), lnabdn.iciglr(63096) },
                { lnabdo.iciglu(575), lnabdn.iciglr(63102) },
                { lnabdo.iciglu(1167), lnabdn.iciglr(62980) },
                { lnabdo.iciglu(929), lnabdn.iciglr(62986) },
                { lnabdo.iciglu(1168), lnabdn.iciglr(63014) },
                { lnabdo.iciglu(1065), lnabdn.iciglr(63026) },
                { lnabdo.iciglu(1169), lnabdn.iciglr(63032) },
                { lnabdo.iciglu(736), lnabdn.iciglr(63038) },
                { lnabdo.iciglu(1170), lnabdn.iciglr(63172) },
                { lnabdo.iciglu(838), lnabdn.iciglr(63178) },
                { lnabdo.iciglu(1171), lnabdn.iciglr(63184) },
                { lnabdo.iciglu(667), lnabdn.iciglr(63190) },
                { lnabdo.iciglu(1172), lnabdn.iciglr(63212) },
                { lnabdo.iciglu(637), lnabdn.iciglr(63218) },
                { lnabdo.iciglu(1173), lnabdn.iciglr(63109) },
                { lnabdo.iciglu(1174), lnabdn.iciglr(63115) },
                { lnabdo.iciglu(627), lnabdn.iciglr(63154) },
                { lnabdo.iciglu(1175), lnabdn.iciglr(63162) },
                { lnabdo.iciglu(1176), lnabdn.iciglr(63814) },
                { lnabdo.iciglu(1177), lnabdn.iciglr(63840) },
                { lnabdo.iciglu(1178), lnabdn.iciglr(63846) },
                { lnabdo.iciglu(390), lnabdn.iciglr(63857) },
                { lnabdo.iciglu(599), lnabdn.iciglr(63863) },
                { lnabdo.iciglu(1179), lnabdn.iciglr(63869) },
                { lnabdo.iciglu(900), lnabdn.iciglr(63747) },
                { lnabdo.iciglu(1180), lnabdn.iciglr(63753) },
                { lnabdo.iciglu(402), lnabdn.iciglr(63759) },
                { lnabdo.iciglu(156), lnabdn.iciglr(63765) },
                { lnabdo.iciglu(878), lnabdn.iciglr(63771) },
                { lnabdo.iciglu(1181), lnabdn.iciglr(63777) },
                { lnabdo.iciglu(1182), lnabdn.iciglr(63783) },
                { lnabdo.iciglu(594), lnabdn.iciglr(63789) },
                { lnabdo.iciglu(158), lnabdn.iciglr(63795) },
                { lnabdo.iciglu(895), lnabdn.iciglr(63801) },
                { lnabdo.iciglu(1183), lnabdn.iciglr(63807) },
                { lnabdo.iciglu(609), lnabdn.iciglr(63941) },
                { lnabdo.iciglu(1184), lnabdn.iciglr(63947) },
                { lnabdo.iciglu(20), lnabdn.iciglr(63953) },
                { lnabdo.iciglu(628), lnabdn.iciglr(63959) },
                { lnabdo.iciglu(1185), lnabdn.iciglr(63965) },
                { lnabdo.iciglu(1102), lnabdn.iciglr(63971) },
                { lnabdo.iciglu(1186), lnabdn.iciglr(63977) },
                { lnabdo.iciglu(1187), lnabdn.iciglr(63983) },
                { lnabdo.iciglu(583), lnabdn.iciglr(63989) },
                { lnabdo.iciglu(600), lnabdn.iciglr(63995) },
                { lnabdo.iciglu(1188), lnabdn.iciglr(63873) },
                { lnabdo.iciglu(1189), lnabdn.iciglr(63879) },
                { lnabdo.iciglu(261), lnabdn.iciglr(63885) },
                { lnabdo.iciglu(1190), lnabdn.iciglr(63891) },
                { lnabdo.iciglu(1191), lnabdn.iciglr(63897) },
                { lnabdo.iciglu(622), lnabdn.iciglr(63903) },
                { lnabdo.iciglu(851), lnabdn.iciglr(63909) },
                { lnabdo.iciglu(1192), lnabdn.iciglr(63915) },
                { lnabdo.iciglu(1193), lnabdn.iciglr(63921) },
                { lnabdo.iciglu(1194), lnabdn.iciglr(63927) },
                { lnabdo.iciglu(1195), lnabdn.iciglr(63933) },
                { lnabdo.iciglu(1087), lnabdn.iciglr(63555) },
                { lnabdo.iciglu(52), lnabdn.iciglr(63561) },
                { lnabdo.iciglu(1196), lnabdn.iciglr(63567) },
                { lnabdo.iciglu(105), lnabdn.iciglr(63573) },
                { lnabdo.iciglu(503), lnabdn.iciglr(63579) },
                { lnabdo.iciglu(1197), lnabdn.iciglr(63585) },
                { lnabdo.iciglu(566), lnabdn.iciglr(63591) },
                { lnabdo.iciglu(228), lnabdn.iciglr(63597) },
                { lnabdo.iciglu(1198), lnabdn.iciglr(63603) },
                { lnabdo.iciglu(1199), lnabdn.iciglr(63609) },
                { lnabdo.iciglu(1200), lnabdn.iciglr(63615) },
                { lnabdo.iciglu(157), lnabdn.iciglr(63493) },
                { lnabdo.iciglu(209), lnabdn.iciglr(63499) },
                { lnabdo.iciglu(1201), lnabdn.iciglr(63505) },
                { lnabdo.iciglu(1202), lnabdn.iciglr(63511) },
                { lnabdo.iciglu(1203), lnabdn.iciglr(63517) },
                { lnabdo.iciglu(1204), lnabdn.iciglr(63523) },
                { lnabdo.iciglu(1205), lnabdn.iciglr(63529) },
                { lnabdo.iciglu(1206), lnabdn.iciglr(63535) },
                { lnabdo.iciglu(1207), lnabdn.iciglr(63541) },
                { lnabdo.iciglu(1208), lnabdn.iciglr(63547) },
                { lnabdo.iciglu(1209), lnabdn.iciglr(63681) },
                { lnabdo.iciglu(1210), lnabdn.iciglr(63687) },
                { lnabdo.iciglu(468), lnabdn.iciglr(63693) },
                { lnabdo.iciglu(532), lnabdn.iciglr(63699) },
                { lnabdo.iciglu(1110), lnabdn.iciglr(63705) },
                { lnabdo.iciglu(26), lnabdn.iciglr(63711) },
                { lnabdo.iciglu(442), lnabdn.iciglr(63717) },
                { lnabdo.iciglu(834), lnabdn.iciglr(63723) },
                { lnabdo.iciglu(357), lnabdn.iciglr(63729) },
                { lnabdo.iciglu(498), lnabdn.iciglr(63735) },
                { lnabdo.iciglu(1211), lnabdn.iciglr(63741) },
                { lnabdo.iciglu(134), lnabdn.iciglr(63619) },
                { lnabdo.iciglu(135), lnabdn.iciglr(63625) },
                { lnabdo.iciglu(136), lnabdn.iciglr(63631) },
                { lnabdo.iciglu(140), lnabdn.iciglr(63637) },
                { lnabdo.iciglu(141), lnabdn.iciglr(63643) },
                { lnabdo.iciglu(142), lnabdn.iciglr(63649) },
                { lnabdo.iciglu(1212), lnabdn.iciglr(63657) },
                { lnabdo.iciglu(313), lnabdn.iciglr(63665) },
                { lnabdo.iciglu(1213), lnabdn.iciglr(64320) },
                { lnabdo.iciglu(131), lnabdn.iciglr(64331) },
                { lnabdo.iciglu(132), lnabdn.iciglr(64340) },
                { lnabdo.iciglu(133), lnabdn.iciglr(64354) },
                { lnabdo.iciglu(137), lnabdn.iciglr(64382) },
                { lnabdo.iciglu(138), lnabdn.iciglr(64268) },
                { lnabdo.iciglu(139), lnabdn.iciglr(64282) },
                { lnabdo.iciglu(1214), lnabdn.iciglr(64300) },
                { lnabdo.iciglu(715), lnabdn.iciglr(64315) },
                { lnabdo.iciglu(428), lnabdn.iciglr(64456) },
                { lnabdo.iciglu(1215), lnabdn.iciglr(64477) },
                { lnabdo.iciglu(678), lnabdn.iciglr(64491) },
                { lnabdo.iciglu(1216), lnabdn.iciglr(64507) },
                { lnabdo.iciglu(1217), lnabdn.iciglr(64392) },
                { lnabdo.iciglu(1218), lnabdn.iciglr(64406) },
                { lnabdo.iciglu(64), lnabdn.iciglr(64412) },
                { lnabdo.iciglu(63), lnabdn.iciglr(64418) },
                { lnabdo.iciglu(56), lnabdn.iciglr(64067) },
                { lnabdo.iciglu(57), lnabdn.iciglr(64244) },
                { lnabdo.iciglu(266), lnabdn.iciglr(64176) },
                { lnabdo.iciglu(317), lnabdn.iciglr(64923) }
            };
        }

        /// <summary>
        /// Looks up a key in the shared table. Keys are the ints that lnabdo.iciglu produced in the
        /// constructor, so a caller must pass a value obtained the same way for it to match.
        /// </summary>
        internal string Get(int key)
        {
            // Uses the indexer rather than TryGetValue. A key that is not in the table throws
            // KeyNotFoundException. A call made before any instance exists throws
            // NullReferenceException because map is still null.
            return map[key];
        }
    }

    #endregion

    #region "< Shared >"

    /// <summary>
    /// GetStableHash is the only extension method. The other three are plain static methods called
    /// through the class name and take no string receiver.
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>
        /// Produces a hash that depends only on the characters of value. On .NET Core,
        /// string.GetHashCode is randomized per process, but this result is the same across runs,
        /// so it can be stored or compared between processes.
        /// </summary>
        internal static int GetStableHash(this string value)
        {
            // The seed from lnabdo.iciglu(45) is the starting value of the accumulation. It is
            // also the result for null input.
            int hash = lnabdo.iciglu(45);
            // Null is accepted and returns the seed instead of throwing. An empty string skips the
            // loop and also returns the seed, so null and "" produce the same hash.
            if (value == null)
                return hash;
            // Walks the characters in index order. The start index and the step come from
            // lnabdo.iciglu, so which positions are visited depends on what those calls return.
            for (int i = lnabdo.iciglu(0); i < value.Length; i += lnabdo.iciglu(1))
            {
                // Rolling polynomial step: multiply the running value, then add the character's
                // UTF-16 code. With seed s and multiplier m, "ab" gives (s*m + 97)*m + 98, so "ba"
                // usually hashes differently. In C#'s default unchecked context, overflow wraps
                // around rather than throwing.
                hash = hash * lnabdo.iciglu(30) + value[i];
            }
            // Because of wrap-around the returned value can be negative. A caller that uses it as
            // an index or bucket number must bring it into range first.
            return hash;
        }
        /// <summary>
        /// Gets the first embedded resource matching the first data file suffix as stream. 
        /// </summary>
        internal static Stream GetFirstDataStream()
        {
            // Resources are looked up in the assembly that defines Core.Storage.License, so the
            // data files must be embedded in that same assembly.
            var assembly = typeof(Core.Storage.License).Assembly;
            // Lists every manifest resource name in the assembly. Their order decides which one
            // counts as first when several names end with the suffix.
            var resourceNames = assembly.GetManifestResourceNames();
            // First throws InvalidOperationException when no name ends with the suffix from
            // lnabdn.iciglr(57836). The match mode is the StringComparison value cast from
            // lnabdo.iciglu(14), so case sensitivity depends on that value.
            var paths = resourceNames.First(name => name.EndsWith(lnabdn.iciglr(57836),
                    (System.StringComparison)lnabdo.iciglu(14)));
            // The name comes from the assembly's own list, so the lookup refers to an existing
            // resource. The returned stream passes to the caller, who must dispose it.
            return assembly.GetManifestResourceStream(paths);
        }
        /// <summary>
        /// Compares two strings with the invariant culture and tells whether they are equal.
        /// </summary>
        internal static bool AreEqual(string first, string second)
        {
            // Culture-aware comparison through the invariant culture's CompareInfo, using options
            // cast from lnabdo.iciglu(1). The method reports equality when Compare returns the
            // value of lnabdo.iciglu(0). Whether case or other differences count therefore depends
            // on those options, not on ordinal equality, and the result does not change with the
            // current thread culture.
            return CultureInfo.InvariantCulture.CompareInfo.Compare(first, second, (CompareOptions)lnabdo.iciglu(1)) == lnabdo.iciglu(0);
        }
        /// <summary>
        /// Gets the first embedded resource matching the second data file suffix as stream.
        /// </summary>
        /// <returns></returns>
        internal static Stream GetSecondDataStream()
        {
            // Repeats the assembly lookup from GetFirstDataStream. Any change to where the data
            // files live must be made in both methods.
            var assembly = typeof(Core.Storage.License).Assembly;
            var resourceNames = assembly.GetManifestResourceNames();
            // Differs from GetFirstDataStream only in the suffix, taken from lnabdn.iciglr(57848),
            // with the same comparison mode. If no name matches, First throws
            // InvalidOperationException.
            var path = resourceNames.First(name => name.EndsWith(lnabdn.iciglr(57848),
                                (System.StringComparison)lnabdo.iciglu(14)));
            // The stream belongs to the caller, who must dispose it, just as with the stream from
            // GetFirstDataStream.
            return assembly.GetManifestResourceStream(path);
        }
    }

    #endregion
}
