/*
 * Builds a table that pairs integer codes with strings and answers lookups against it by exact
 * code. Both the keys and the values come from calls to IntConstants.Get and StringConstants.Get
 * made while the table is built, so what the table holds depends on what those calls return for
 * each argument. The table lives in a static field, so every instance of the class shares it,
 * while the code that fills it runs in the instance constructor. A caller must first create an
 * instance, which builds the table, and then call GetName on that instance. GetName only reads the
 * table and never changes it.
 */
namespace Iron.Ocr.Extensions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Being internal, it can be constructed and called only from inside its own assembly. Its
    /// whole state is the one static dictionary, and its only behaviour is to fill that dictionary
    /// and read from it. Instances carry no data of their own, so any instance gives the same
    /// answer for the same code as any other instance, because all of them read the one shared
    /// table.
    /// </summary>
    internal class SystemSupport
    {
        /// <summary>
        /// Shared code-to-string table. Because it is static, there is one dictionary for the whole
        /// class rather than one per object. Nothing assigns it until the constructor runs, so
        /// before the first construction it holds null. Each later construction replaces the
        /// reference with a newly built dictionary. Instances created earlier then read the new
        /// table, since they hold no reference of their own. The dictionary uses the default
        /// equality comparer for int, so a lookup matches a key only when the two values are
        /// exactly equal.
        /// </summary>
        static Dictionary<int, String> names;
        /// <summary>
        /// Rebuilds the shared table every time an instance is created, not just once for the type.
        /// Each construction therefore repeats every IntConstants.Get and StringConstants.Get call
        /// in the initializer, and that cost grows with the number of instances created. GetName is
        /// an instance method, so a lookup can only happen after at least one constructor has run
        /// and assigned the field. GetName therefore never sees the null the field starts with.
        /// </summary>
        internal SystemSupport()
        {
            // The collection initializer calls Dictionary.Add once for each pair, in the order
            // written, and builds the new dictionary completely before assigning it to names. Add
            // throws ArgumentException when a key is already present. If IntConstants.Get returns
            // the same int for two different arguments, the constructor throws and names keeps
            // what it held before: null on the first construction, or the previous table after
            // that. Values are not checked, so a null or repeated string is stored as it is. To
            // add a pair, append another { key, value } entry whose resulting key differs from
            // every other resulting key.
            names = new Dictionary<int, String>() { { IntConstants.Get(1), StringConstants.Get(62597) }
            , { IntConstants.Get(4), StringConstants.Get(62640) }
            , { IntConstants.Get(6), StringConstants.Get(62643) }
            , { IntConstants.Get(7), StringConstants.Get(62646) }
            , { IntConstants.Get(14), StringConstants.Get(62637) }
            , { IntConstants.Get(8), StringConstants.Get(62672) }
            , { IntConstants.Get(15), StringConstants.Get(62675) }
            , { IntConstants.Get(9), StringConstants.Get(62708) }
            , { IntConstants.Get(68), StringConstants.Get(62711) }
            , { IntConstants.Get(36), StringConstants.Get(62714) }
            , { IntConstants.Get(114), StringConstants.Get(62741) }
            , { IntConstants.Get(17), StringConstants.Get(62744) }
            , { IntConstants.Get(60), StringConstants.Get(62780) }
            , { IntConstants.Get(1121), StringConstants.Get(62783) }
            , { IntConstants.Get(20), StringConstants.Get(62786) }
            , { IntConstants.Get(22), StringConstants.Get(62789) }
            , { IntConstants.Get(116), StringConstants.Get(62792) }
            , { IntConstants.Get(222), StringConstants.Get(62826) }
            , { IntConstants.Get(370), StringConstants.Get(62829) }
            , { IntConstants.Get(32), StringConstants.Get(62864) }
            , { IntConstants.Get(557), StringConstants.Get(62860) }
            , { IntConstants.Get(150), StringConstants.Get(62863) }
            , { IntConstants.Get(536), StringConstants.Get(62898) }
            , { IntConstants.Get(111), StringConstants.Get(62935) }
            , { IntConstants.Get(1079), StringConstants.Get(62938) }
            , { IntConstants.Get(1122), StringConstants.Get(62941) }
            , { IntConstants.Get(562), StringConstants.Get(62945) }
            , { IntConstants.Get(129), StringConstants.Get(62948) }
            , { IntConstants.Get(543), StringConstants.Get(61963) }
            , { IntConstants.Get(104), StringConstants.Get(62001) }
            , { IntConstants.Get(108), StringConstants.Get(62046) }
            , { IntConstants.Get(23), StringConstants.Get(62020) }
            , { IntConstants.Get(538), StringConstants.Get(62026) }
            , { IntConstants.Get(130), StringConstants.Get(62063) }
            , { IntConstants.Get(61), StringConstants.Get(62101) }
            , { IntConstants.Get(605), StringConstants.Get(62107) }
            , { IntConstants.Get(1123), StringConstants.Get(62112) }
            , { IntConstants.Get(817), StringConstants.Get(62118) }
            , { IntConstants.Get(131), StringConstants.Get(62124) }
            , { IntConstants.Get(62), StringConstants.Get(62193) }
            , { IntConstants.Get(64), StringConstants.Get(62199) }
            , { IntConstants.Get(1124), StringConstants.Get(62205) }
            , { IntConstants.Get(1125), StringConstants.Get(62234) }
            , { IntConstants.Get(57), StringConstants.Get(62270) }
            , { IntConstants.Get(19), StringConstants.Get(62300) }
            , { IntConstants.Get(13), StringConstants.Get(62274) }
            , { IntConstants.Get(1107), StringConstants.Get(62280) }
            , { IntConstants.Get(58), StringConstants.Get(62286) }
            , { IntConstants.Get(1126), StringConstants.Get(62324) }
            , { IntConstants.Get(54), StringConstants.Get(62314) }
            , { IntConstants.Get(118), StringConstants.Get(62367) }
            , { IntConstants.Get(857), StringConstants.Get(62341) }
            , { IntConstants.Get(1127), StringConstants.Get(62347) }
            , { IntConstants.Get(46), StringConstants.Get(62380) }
            , { IntConstants.Get(385), StringConstants.Get(62418) }
            , { IntConstants.Get(1128), StringConstants.Get(62424) }
            , { IntConstants.Get(1092), StringConstants.Get(62411) }
            , { IntConstants.Get(1129), StringConstants.Get(62444) }
            , { IntConstants.Get(986), StringConstants.Get(61445) }
            , { IntConstants.Get(67), StringConstants.Get(61482) }
            , { IntConstants.Get(72), StringConstants.Get(61558) }
            , { IntConstants.Get(73), StringConstants.Get(61564) }
            , { IntConstants.Get(74), StringConstants.Get(61592) }
            , { IntConstants.Get(24), StringConstants.Get(61620) }
            , { IntConstants.Get(829), StringConstants.Get(61648) }
            , { IntConstants.Get(92), StringConstants.Get(61644) }
            , { IntConstants.Get(93), StringConstants.Get(61672) }
            , { IntConstants.Get(94), StringConstants.Get(61700) }
            , { IntConstants.Get(95), StringConstants.Get(61728) }
            , { IntConstants.Get(96), StringConstants.Get(61788) }
            , { IntConstants.Get(97), StringConstants.Get(61816) }
            , { IntConstants.Get(615), StringConstants.Get(61844) }
            , { IntConstants.Get(610), StringConstants.Get(61872) }
            , { IntConstants.Get(606), StringConstants.Get(61910) }
            , { IntConstants.Get(599), StringConstants.Get(61948) }
            , { IntConstants.Get(1072), StringConstants.Get(65026) }
            , { IntConstants.Get(567), StringConstants.Get(65064) }
            , { IntConstants.Get(637), StringConstants.Get(65102) }
            , { IntConstants.Get(59), StringConstants.Get(65172) }
            , { IntConstants.Get(56), StringConstants.Get(65210) }
            , { IntConstants.Get(69), StringConstants.Get(65216) }
            , { IntConstants.Get(1088), StringConstants.Get(65254) }
            , { IntConstants.Get(1130), StringConstants.Get(65292) }
            , { IntConstants.Get(1131), StringConstants.Get(65362) }
            , { IntConstants.Get(542), StringConstants.Get(65376) }
            , { IntConstants.Get(577), StringConstants.Get(65422) }
            , { IntConstants.Get(558), StringConstants.Get(65500) }
            , { IntConstants.Get(55), StringConstants.Get(65514) }
            , { IntConstants.Get(1132), StringConstants.Get(64568) }
            , { IntConstants.Get(33), StringConstants.Get(64582) }
            , { IntConstants.Get(63), StringConstants.Get(64660) }
            , { IntConstants.Get(12), StringConstants.Get(64674) }
            , { IntConstants.Get(65), StringConstants.Get(64752) }
            , { IntConstants.Get(571), StringConstants.Get(64758) }
            , { IntConstants.Get(1096), StringConstants.Get(64764) }
            , { IntConstants.Get(21), StringConstants.Get(64778) }
            , { IntConstants.Get(1133), StringConstants.Get(64856) }
            , { IntConstants.Get(616), StringConstants.Get(64883) }
            , { IntConstants.Get(548), StringConstants.Get(64878) }
            , { IntConstants.Get(31), StringConstants.Get(64905) }
            , { IntConstants.Get(886), StringConstants.Get(64932) }
            , { IntConstants.Get(1134), StringConstants.Get(64991) }
            , { IntConstants.Get(272), StringConstants.Get(65018) }
            , { IntConstants.Get(10), StringConstants.Get(64021) }
            , { IntConstants.Get(70), StringConstants.Get(64048) }
            , { IntConstants.Get(71), StringConstants.Get(64043) }
            , { IntConstants.Get(633), StringConstants.Get(64070) }
            , { IntConstants.Get(552), StringConstants.Get(64097) }
            , { IntConstants.Get(938), StringConstants.Get(64103) }
            , { IntConstants.Get(1135), StringConstants.Get(64130) }
            , { IntConstants.Get(1136), StringConstants.Get(64166) }
            , { IntConstants.Get(1040), StringConstants.Get(64198) }
            , { IntConstants.Get(617), StringConstants.Get(64225) }
            , { IntConstants.Get(642), StringConstants.Get(64267) }
            , { IntConstants.Get(1137), StringConstants.Get(64295) }
            , { IntConstants.Get(590), StringConstants.Get(64324) }
            , { IntConstants.Get(1067), StringConstants.Get(64353) }
            , { IntConstants.Get(891), StringConstants.Get(64414) }
            , { IntConstants.Get(1138), StringConstants.Get(64443) }
            , { IntConstants.Get(756), StringConstants.Get(64472) }
            , { IntConstants.Get(1139), StringConstants.Get(64501) }
            , { IntConstants.Get(1017), StringConstants.Get(63506) }
            , { IntConstants.Get(1059), StringConstants.Get(63503) }
            , { IntConstants.Get(66), StringConstants.Get(63532) }
            , { IntConstants.Get(47), StringConstants.Get(63561) }
            , { IntConstants.Get(578), StringConstants.Get(63590) }
            , { IntConstants.Get(1063), StringConstants.Get(63631) }
            , { IntConstants.Get(25), StringConstants.Get(63704) }
            , { IntConstants.Get(153), StringConstants.Get(63713) }
            , { IntConstants.Get(121), StringConstants.Get(63754) }
            , { IntConstants.Get(1140), StringConstants.Get(63827) }
            , { IntConstants.Get(1052), StringConstants.Get(63868) }
            , { IntConstants.Get(1141), StringConstants.Get(63912) }
            , { IntConstants.Get(628), StringConstants.Get(63985) }
            , { IntConstants.Get(106), StringConstants.Get(50714) }
            , { IntConstants.Get(1142), StringConstants.Get(50723) }
            , { IntConstants.Get(510), StringConstants.Get(50773) }
            , { IntConstants.Get(834), StringConstants.Get(50803) }
            , { IntConstants.Get(1143), StringConstants.Get(50837) }
            , { IntConstants.Get(1144), StringConstants.Get(50879) }
            , { IntConstants.Get(1145), StringConstants.Get(50895) }
            , { IntConstants.Get(168), StringConstants.Get(50944) }
            , { IntConstants.Get(163), StringConstants.Get(50984) }
            , { IntConstants.Get(544), StringConstants.Get(51066) }
            , { IntConstants.Get(1146), StringConstants.Get(51075) }
            , { IntConstants.Get(908), StringConstants.Get(51109) }
            , { IntConstants.Get(1147), StringConstants.Get(51189) }
            , { IntConstants.Get(1044), StringConstants.Get(51195) }
            , { IntConstants.Get(1148), StringConstants.Get(50181) }
            , { IntConstants.Get(711), StringConstants.Get(50262) }
            , { IntConstants.Get(1149), StringConstants.Get(50372) }
            , { IntConstants.Get(814), StringConstants.Get(50402) }
            , { IntConstants.Get(1150), StringConstants.Get(50437) }
            , { IntConstants.Get(641), StringConstants.Get(50465) }
            , { IntConstants.Get(1151), StringConstants.Get(50497) }
            , { IntConstants.Get(611), StringConstants.Get(50533) }
            , { IntConstants.Get(1152), StringConstants.Get(50561) }
            , { IntConstants.Get(1153), StringConstants.Get(50603) }
            , { IntConstants.Get(600), StringConstants.Get(50637) }
            , { IntConstants.Get(1154), StringConstants.Get(50660) }
            , { IntConstants.Get(1155), StringConstants.Get(49689) }
            , { IntConstants.Get(1156), StringConstants.Get(49715) }
            , { IntConstants.Get(1157), StringConstants.Get(49703) }
            , { IntConstants.Get(355), StringConstants.Get(49730) }
            , { IntConstants.Get(572), StringConstants.Get(49765) }
            , { IntConstants.Get(1158), StringConstants.Get(49801) }
            , { IntConstants.Get(878), StringConstants.Get(49854) }
            , { IntConstants.Get(1159), StringConstants.Get(49883) }
            , { IntConstants.Get(367), StringConstants.Get(49913) }
            , { IntConstants.Get(117), StringConstants.Get(49941) }
            , { IntConstants.Get(855), StringConstants.Get(49977) }
            , { IntConstants.Get(1160), StringConstants.Get(50014) }
            , { IntConstants.Get(1161), StringConstants.Get(50036) }
            , { IntConstants.Get(566), StringConstants.Get(50066) }
            , { IntConstants.Get(120), StringConstants.Get(50097) }
            , { IntConstants.Get(873), StringConstants.Get(50092) }
            , { IntConstants.Get(1162), StringConstants.Get(50120) }
            , { IntConstants.Get(582), StringConstants.Get(50146) }
            , { IntConstants.Get(1163), StringConstants.Get(49177) }
            , { IntConstants.Get(34), StringConstants.Get(49214) }
            , { IntConstants.Get(601), StringConstants.Get(49218) }
            , { IntConstants.Get(1164), StringConstants.Get(49257) }
            , { IntConstants.Get(1084), StringConstants.Get(49289) }
            , { IntConstants.Get(1165), StringConstants.Get(49322) }
            , { IntConstants.Get(1166), StringConstants.Get(49352) }
            , { IntConstants.Get(553), StringConstants.Get(49376) }
            , { IntConstants.Get(573), StringConstants.Get(49435) }
            , { IntConstants.Get(1167), StringConstants.Get(49467) }
            , { IntConstants.Get(1168), StringConstants.Get(49498) }
            , { IntConstants.Get(225), StringConstants.Get(49524) }
            , { IntConstants.Get(1169), StringConstants.Get(49556) }
            , { IntConstants.Get(1170), StringConstants.Get(49586) }
            , { IntConstants.Get(595), StringConstants.Get(49624) }
            , { IntConstants.Get(827), StringConstants.Get(49630) }
            , { IntConstants.Get(1171), StringConstants.Get(49635) }
            , { IntConstants.Get(1172), StringConstants.Get(52767) }
            , { IntConstants.Get(1173), StringConstants.Get(52799) }
            , { IntConstants.Get(1174), StringConstants.Get(52831) }
            , { IntConstants.Get(1068), StringConstants.Get(52833) }
            , { IntConstants.Get(16), StringConstants.Get(52866) }
            , { IntConstants.Get(1175), StringConstants.Get(52910) }
            , { IntConstants.Get(809), StringConstants.Get(52984) }
            , { IntConstants.Get(470), StringConstants.Get(53004) }
            , { IntConstants.Get(1176), StringConstants.Get(53064) }
            , { IntConstants.Get(533), StringConstants.Get(53125) }
            , { IntConstants.Get(191), StringConstants.Get(53161) }
            , { IntConstants.Get(1177), StringConstants.Get(53240) }
            , { IntConstants.Get(1178), StringConstants.Get(52227) }
            , { IntConstants.Get(1179), StringConstants.Get(52311) }
            , { IntConstants.Get(119), StringConstants.Get(52321) }
            , { IntConstants.Get(172), StringConstants.Get(52365) }
            , { IntConstants.Get(1180), StringConstants.Get(52440) }
            , { IntConstants.Get(1181), StringConstants.Get(52450) }
            , { IntConstants.Get(1182), StringConstants.Get(52492) }
            , { IntConstants.Get(1183), StringConstants.Get(52544) }
            , { IntConstants.Get(1184), StringConstants.Get(52630) }
            , { IntConstants.Get(1185), StringConstants.Get(52653) }
            , { IntConstants.Get(1186), StringConstants.Get(52709) }
            , { IntConstants.Get(1187), StringConstants.Get(51753) }
            , { IntConstants.Get(1188), StringConstants.Get(51821) }
            , { IntConstants.Get(1189), StringConstants.Get(51921) }
            , { IntConstants.Get(435), StringConstants.Get(51989) }
            , { IntConstants.Get(499), StringConstants.Get(52057) }
            , { IntConstants.Get(1093), StringConstants.Get(52125) }
            , { IntConstants.Get(107), StringConstants.Get(52161) }
            , { IntConstants.Get(409), StringConstants.Get(51205) }
            , { IntConstants.Get(810), StringConstants.Get(51211) }
            , { IntConstants.Get(322), StringConstants.Get(51249) }
            , { IntConstants.Get(465), StringConstants.Get(51317) }
            , { IntConstants.Get(1190), StringConstants.Get(51385) }
            , { IntConstants.Get(83), StringConstants.Get(51453) }
            , { IntConstants.Get(84), StringConstants.Get(51511) }
            , { IntConstants.Get(85), StringConstants.Get(51533) }
            , { IntConstants.Get(89), StringConstants.Get(51591) }
            , { IntConstants.Get(90), StringConstants.Get(51674) }
            , { IntConstants.Get(91), StringConstants.Get(51689) }
            , { IntConstants.Get(1191), StringConstants.Get(54842) }
            , { IntConstants.Get(277), StringConstants.Get(54863) }
            , { IntConstants.Get(1192), StringConstants.Get(54925) }
            , { IntConstants.Get(53), StringConstants.Get(54986) }
            , { IntConstants.Get(81), StringConstants.Get(55023) }
            , { IntConstants.Get(82), StringConstants.Get(55103) }
            , { IntConstants.Get(86), StringConstants.Get(55115) }
            , { IntConstants.Get(87), StringConstants.Get(55191) }
            , { IntConstants.Get(88), StringConstants.Get(55205) }
            , { IntConstants.Get(1193), StringConstants.Get(55247) }
            , { IntConstants.Get(690), StringConstants.Get(54303) }
            , { IntConstants.Get(395), StringConstants.Get(54314) }
            , { IntConstants.Get(1194), StringConstants.Get(54339) }
            , { IntConstants.Get(653), StringConstants.Get(54377) }
            , { IntConstants.Get(1195), StringConstants.Get(54415) }
            , { IntConstants.Get(1196), StringConstants.Get(54485) }
            , { IntConstants.Get(1197), StringConstants.Get(54523) }
            , { IntConstants.Get(1198), StringConstants.Get(54529) }
            , { IntConstants.Get(112), StringConstants.Get(54567) }
            , { IntConstants.Get(26), StringConstants.Get(54605) }
            , { IntConstants.Get(1199), StringConstants.Get(54675) }
            , { IntConstants.Get(230), StringConstants.Get(54713) }
            , { IntConstants.Get(281), StringConstants.Get(54751) }};
        }
        /// <summary>
        /// Returns the string stored for code by a direct indexer lookup on the shared table, with
        /// no fallback or default value. For example, if code equals the value IntConstants.Get(1)
        /// returned when the table was last built, the result is the string
        /// StringConstants.Get(62597) returned at that time. The argument is compared with the
        /// stored keys, not with the arguments that were passed to IntConstants.Get. Callers must
        /// therefore pass the resulting code itself, not the argument used to produce it.
        /// </summary>
        internal string GetName(int code)
        {
            // The Dictionary indexer throws KeyNotFoundException when code is not a key in the
            // table. Callers that might pass an unknown code must either catch that exception or
            // make sure beforehand that the code is one the table holds. Zero, negative or very
            // large codes are handled like any other int and succeed only if they happen to be
            // keys. The lookup reads whichever table the names field refers to at that moment. If
            // a later constructor call has replaced the table, the result comes from that newer
            // build.
            return names[code];
        }
    }
}
