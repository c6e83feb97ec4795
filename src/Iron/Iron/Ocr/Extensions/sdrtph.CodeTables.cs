/*
 * Builds three string-to-string lookup tables when a vbsibn object is created, taking every key
 * and value from sdruhm.aaxlid with an integer argument. The three tables use the same value
 * column: position by position, the values in lxwsri and lxwsrj come from the same aaxlid
 * arguments as those in lxwsrh. Only the key arguments differ, so a string can be looked up
 * through three different sets of keys and arrive at the same result. The tables are filled in a
 * fixed order, lxwsrh, then lxwsri, then lxwsrj, and nothing else is done with them here.
 */
using System.Collections.Generic;
namespace Iron.Ocr.Extensions
{
    partial class sdrtph
    {
        private partial class vbsibn
        {
            /// <summary>
            /// Runs every aaxlid call for all three tables on each construction, so each vbsibn
            /// instance pays the full cost of building them and gets dictionaries of its own. The
            /// three assignments run in order. If any aaxlid call throws, or any Add in an
            /// initializer throws, the constructor stops there. Fields later in the order are then
            /// never assigned, and the caller receives no instance. Within each initializer,
            /// entries are evaluated top to bottom, and for each entry the key argument is
            /// evaluated before the value argument.
            /// </summary>
            public vbsibn()
            {
                // The collection initializer calls Add once per entry, and the dictionary is
                // assigned to lxwsrh only after every entry has been added. Dictionary<string,
                // string> with no comparer compares keys ordinally and case-sensitively. If two
                // key arguments produce the same string, Add throws ArgumentException, and a null
                // key throws ArgumentNullException. Either failure aborts the constructor before
                // lxwsri is built. The value column set here, starting with aaxlid(6908) and
                // ending with aaxlid(22053), is the reference sequence that the next two tables
                // repeat entry for entry. The trailing comma after the last entry is legal in an
                // initializer and adds nothing.
                lxwsrh = new Dictionary<string, string>
                    {
                        { sdruhm.aaxlid(6911), sdruhm.aaxlid(6908) }
                   ,
                        { sdruhm.aaxlid(6896), sdruhm.aaxlid(6797) }
                   ,
                        { sdruhm.aaxlid(6789), sdruhm.aaxlid(6784) }
                   ,
                        { sdruhm.aaxlid(6806), sdruhm.aaxlid(6803) }
                   ,
                        { sdruhm.aaxlid(6820), sdruhm.aaxlid(6838) }
                   ,
                        { sdruhm.aaxlid(6730), sdruhm.aaxlid(6751) }
                   ,
                        { sdruhm.aaxlid(6761), sdruhm.aaxlid(6780) }
                   ,
                        { sdruhm.aaxlid(6659), sdruhm.aaxlid(6656) }
                   ,
                        { sdruhm.aaxlid(6691), sdruhm.aaxlid(6716) }
                   ,
                        { sdruhm.aaxlid(7130), sdruhm.aaxlid(7142) }
                   ,
                        { sdruhm.aaxlid(7164), sdruhm.aaxlid(7161) }
                   ,
                        { sdruhm.aaxlid(7153), sdruhm.aaxlid(7054) }
                   ,
                        { sdruhm.aaxlid(7048), sdruhm.aaxlid(7045) }
                   ,
                        { sdruhm.aaxlid(7067), sdruhm.aaxlid(7087) }
                   ,
                        { sdruhm.aaxlid(7075), sdruhm.aaxlid(7092) }
                   ,
                        { sdruhm.aaxlid(7003), sdruhm.aaxlid(7000) }
                   ,
                        { sdruhm.aaxlid(7034), sdruhm.aaxlid(7027) }
                   ,
                        { sdruhm.aaxlid(6941), sdruhm.aaxlid(6954) }
                   ,
                        { sdruhm.aaxlid(6965), sdruhm.aaxlid(6962) }
                   ,
                        { sdruhm.aaxlid(25801), sdruhm.aaxlid(25830) }
                   ,
                        { sdruhm.aaxlid(25759), sdruhm.aaxlid(25747) }
                   ,
                        { sdruhm.aaxlid(25766), sdruhm.aaxlid(25665) }
                   ,
                        { sdruhm.aaxlid(25716), sdruhm.aaxlid(25625) }
                   ,
                        { sdruhm.aaxlid(25632), sdruhm.aaxlid(26018) }
                   ,
                        { sdruhm.aaxlid(25935), sdruhm.aaxlid(25930) }
                   ,
                        { sdruhm.aaxlid(25923), sdruhm.aaxlid(25920) }
                   ,
                        { sdruhm.aaxlid(25983), sdruhm.aaxlid(25885) }
                   ,
                        { sdruhm.aaxlid(25904), sdruhm.aaxlid(26304) }
                   ,
                        { sdruhm.aaxlid(26342), sdruhm.aaxlid(26277) }
                   ,
                        { sdruhm.aaxlid(26169), sdruhm.aaxlid(26572) }
                   ,
                        { sdruhm.aaxlid(26612), sdruhm.aaxlid(26515) }
                   ,
                        { sdruhm.aaxlid(26538), sdruhm.aaxlid(26535) }
                   ,
                        { sdruhm.aaxlid(26434), sdruhm.aaxlid(26463) }
                   ,
                        { sdruhm.aaxlid(26477), sdruhm.aaxlid(26474) }
                   ,
                        { sdruhm.aaxlid(26369), sdruhm.aaxlid(26385) }
                   ,
                        { sdruhm.aaxlid(26404), sdruhm.aaxlid(26401) }
                   ,
                        { sdruhm.aaxlid(24796), sdruhm.aaxlid(24815) }
                   ,
                        { sdruhm.aaxlid(24804), sdruhm.aaxlid(24823) }
                   ,
                        { sdruhm.aaxlid(24712), sdruhm.aaxlid(24709) }
                   ,
                        { sdruhm.aaxlid(24732), sdruhm.aaxlid(24729) }
                   ,
                        { sdruhm.aaxlid(24722), sdruhm.aaxlid(24751) }
                   ,
                        { sdruhm.aaxlid(24654), sdruhm.aaxlid(24587) }
                   ,
                        { sdruhm.aaxlid(24609), sdruhm.aaxlid(25038) }
                   ,
                        { sdruhm.aaxlid(25042), sdruhm.aaxlid(25084) }
                   ,
                        { sdruhm.aaxlid(24979), sdruhm.aaxlid(25016) }
                   ,
                        { sdruhm.aaxlid(24899), sdruhm.aaxlid(24912) }
                   ,
                        { sdruhm.aaxlid(24839), sdruhm.aaxlid(24858) }
                   ,
                        { sdruhm.aaxlid(24883), sdruhm.aaxlid(25284) }
                   ,
                        { sdruhm.aaxlid(25296), sdruhm.aaxlid(25313) }
                   ,
                        { sdruhm.aaxlid(25331), sdruhm.aaxlid(25328) }
                   ,
                        { sdruhm.aaxlid(25264), sdruhm.aaxlid(25171) }
                   ,
                        { sdruhm.aaxlid(25213), sdruhm.aaxlid(25210) }
                   ,
                        { sdruhm.aaxlid(25095), sdruhm.aaxlid(25109) }
                   ,
                        { sdruhm.aaxlid(25140), sdruhm.aaxlid(25542) }
                   ,
                        { sdruhm.aaxlid(25555), sdruhm.aaxlid(25573) }
                   ,
                        { sdruhm.aaxlid(25586), sdruhm.aaxlid(25477) }
                   ,
                        { sdruhm.aaxlid(25519), sdruhm.aaxlid(25504) }
                   ,
                        { sdruhm.aaxlid(25423), sdruhm.aaxlid(25411) }
                   ,
                        { sdruhm.aaxlid(25424), sdruhm.aaxlid(25444) }
                   ,
                        { sdruhm.aaxlid(25353), sdruhm.aaxlid(25369) }
                   ,
                        { sdruhm.aaxlid(25407), sdruhm.aaxlid(25392) }
                   ,
                        { sdruhm.aaxlid(27868), sdruhm.aaxlid(27886) }
                   ,
                        { sdruhm.aaxlid(27892), sdruhm.aaxlid(27783) }
                   ,
                        { sdruhm.aaxlid(27811), sdruhm.aaxlid(27829) }
                   ,
                        { sdruhm.aaxlid(27740), sdruhm.aaxlid(27750) }
                   ,
                        { sdruhm.aaxlid(27765), sdruhm.aaxlid(27648) }
                   ,
                        { sdruhm.aaxlid(27682), sdruhm.aaxlid(28109) }
                   ,
                        { sdruhm.aaxlid(28115), sdruhm.aaxlid(28133) }
                   ,
                        { sdruhm.aaxlid(28046), sdruhm.aaxlid(28034) }
                   ,
                        { sdruhm.aaxlid(28074), sdruhm.aaxlid(28088) }
                   ,
                        { sdruhm.aaxlid(27968), sdruhm.aaxlid(28010) }
                   ,
                        { sdruhm.aaxlid(27917), sdruhm.aaxlid(27929) }
                   ,
                        { sdruhm.aaxlid(28363), sdruhm.aaxlid(28382) }
                   ,
                        { sdruhm.aaxlid(28412), sdruhm.aaxlid(28297) }
                   ,
                        { sdruhm.aaxlid(28312), sdruhm.aaxlid(28328) }
                   ,
                        { sdruhm.aaxlid(28339), sdruhm.aaxlid(28229) }
                   ,
                        { sdruhm.aaxlid(28242), sdruhm.aaxlid(28286) }
                   ,
                        { sdruhm.aaxlid(28188), sdruhm.aaxlid(28196) }
                   ,
                        { sdruhm.aaxlid(28617), sdruhm.aaxlid(28624) }
                   ,
                        { sdruhm.aaxlid(28572), sdruhm.aaxlid(28562) }
                   ,
                        { sdruhm.aaxlid(28578), sdruhm.aaxlid(28598) }
                   ,
                        { sdruhm.aaxlid(28509), sdruhm.aaxlid(28518) }
                   ,
                        { sdruhm.aaxlid(28431), sdruhm.aaxlid(28417) }
                   ,
                        { sdruhm.aaxlid(28448), sdruhm.aaxlid(26826) }
                   ,
                        { sdruhm.aaxlid(26860), sdruhm.aaxlid(26848) }
                   ,
                        { sdruhm.aaxlid(26758), sdruhm.aaxlid(26771) }
                   ,
                        { sdruhm.aaxlid(26804), sdruhm.aaxlid(26711) }
                   ,
                        { sdruhm.aaxlid(26740), sdruhm.aaxlid(26628) }
                   ,
                        { sdruhm.aaxlid(26670), sdruhm.aaxlid(26685) }
                   ,
                        { sdruhm.aaxlid(27100), sdruhm.aaxlid(27114) }
                   ,
                        { sdruhm.aaxlid(27125), sdruhm.aaxlid(27010) }
                   ,
                        { sdruhm.aaxlid(27045), sdruhm.aaxlid(27060) }
                   ,
                        { sdruhm.aaxlid(26967), sdruhm.aaxlid(26976) }
                   ,
                        { sdruhm.aaxlid(26893), sdruhm.aaxlid(26907) }
                   ,
                        { sdruhm.aaxlid(26941), sdruhm.aaxlid(27334) }
                   ,
                        { sdruhm.aaxlid(27375), sdruhm.aaxlid(27385) }
                   ,
                        { sdruhm.aaxlid(27270), sdruhm.aaxlid(27283) }
                   ,
                        { sdruhm.aaxlid(27230), sdruhm.aaxlid(27236) }
                   ,
                        { sdruhm.aaxlid(27138), sdruhm.aaxlid(27176) }
                   ,
                        { sdruhm.aaxlid(27591), sdruhm.aaxlid(27604) }
                   ,
                        { sdruhm.aaxlid(27640), sdruhm.aaxlid(27523) }
                   ,
                        { sdruhm.aaxlid(27563), sdruhm.aaxlid(27576) }
                   ,
                        { sdruhm.aaxlid(27481), sdruhm.aaxlid(27518) }
                   ,
                        { sdruhm.aaxlid(27393), sdruhm.aaxlid(27427) }
                   ,
                        { sdruhm.aaxlid(29894), sdruhm.aaxlid(29904) }
                   ,
                        { sdruhm.aaxlid(29829), sdruhm.aaxlid(29840) }
                   ,
                        { sdruhm.aaxlid(29874), sdruhm.aaxlid(29778) }
                   ,
                        { sdruhm.aaxlid(29818), sdruhm.aaxlid(29700) }
                   ,
                        { sdruhm.aaxlid(29730), sdruhm.aaxlid(29746) }
                   ,
                        { sdruhm.aaxlid(30144), sdruhm.aaxlid(30190) }
                   ,
                        { sdruhm.aaxlid(30205), sdruhm.aaxlid(30094) }
                   ,
                        { sdruhm.aaxlid(30086), sdruhm.aaxlid(30083) }
                   ,
                        { sdruhm.aaxlid(30109), sdruhm.aaxlid(30106) }
                   ,
                        { sdruhm.aaxlid(30099), sdruhm.aaxlid(30096) }
                   ,
                        { sdruhm.aaxlid(30121), sdruhm.aaxlid(30118) }
                   ,
                        { sdruhm.aaxlid(30139), sdruhm.aaxlid(30136) }
                   ,
                        { sdruhm.aaxlid(30041), sdruhm.aaxlid(29956) }
                   ,
                        { sdruhm.aaxlid(29991), sdruhm.aaxlid(29986) }
                   ,
                        { sdruhm.aaxlid(30423), sdruhm.aaxlid(30420) }
                   ,
                        { sdruhm.aaxlid(30366), sdruhm.aaxlid(30370) }
                   ,
                        { sdruhm.aaxlid(30282), sdruhm.aaxlid(30293) }
                   ,
                        { sdruhm.aaxlid(30328), sdruhm.aaxlid(30226) }
                   ,
                        { sdruhm.aaxlid(30672), sdruhm.aaxlid(30704) }
                   ,
                        { sdruhm.aaxlid(30610), sdruhm.aaxlid(30649) }
                   ,
                        { sdruhm.aaxlid(30554), sdruhm.aaxlid(30589) }
                   ,
                        { sdruhm.aaxlid(30494), sdruhm.aaxlid(30497) }
                   ,
                        { sdruhm.aaxlid(28892), sdruhm.aaxlid(28922) }
                   ,
                        { sdruhm.aaxlid(28828), sdruhm.aaxlid(28834) }
                   ,
                        { sdruhm.aaxlid(28763), sdruhm.aaxlid(28769) }
                   ,
                        { sdruhm.aaxlid(28678), sdruhm.aaxlid(28715) }
                   ,
                        { sdruhm.aaxlid(29131), sdruhm.aaxlid(29164) }
                   ,
                        { sdruhm.aaxlid(29169), sdruhm.aaxlid(29078) }
                   ,
                        { sdruhm.aaxlid(29105), sdruhm.aaxlid(29014) }
                   ,
                        { sdruhm.aaxlid(29048), sdruhm.aaxlid(28930) }
                   ,
                        { sdruhm.aaxlid(28970), sdruhm.aaxlid(28979) }
                   ,
                        { sdruhm.aaxlid(29406), sdruhm.aaxlid(29410) }
                   ,
                        { sdruhm.aaxlid(29319), sdruhm.aaxlid(29354) }
                   ,
                        { sdruhm.aaxlid(29256), sdruhm.aaxlid(29264) }
                   ,
                        { sdruhm.aaxlid(29186), sdruhm.aaxlid(29216) }
                   ,
                        { sdruhm.aaxlid(29660), sdruhm.aaxlid(29689) }
                   ,
                        { sdruhm.aaxlid(29613), sdruhm.aaxlid(29621) }
                   ,
                        { sdruhm.aaxlid(29551), sdruhm.aaxlid(29557) }
                   ,
                        { sdruhm.aaxlid(29460), sdruhm.aaxlid(29492) }
                   ,
                        { sdruhm.aaxlid(31976), sdruhm.aaxlid(31902) }
                   ,
                        { sdruhm.aaxlid(31838), sdruhm.aaxlid(31857) }
                   ,
                        { sdruhm.aaxlid(31793), sdruhm.aaxlid(32234) }
                   ,
                        { sdruhm.aaxlid(32129), sdruhm.aaxlid(32188) }
                   ,
                        { sdruhm.aaxlid(32085), sdruhm.aaxlid(32014) }
                   ,
                        { sdruhm.aaxlid(32042), sdruhm.aaxlid(32048) }
                   ,
                        { sdruhm.aaxlid(32487), sdruhm.aaxlid(32391) }
                   ,
                        { sdruhm.aaxlid(32447), sdruhm.aaxlid(32325) }
                   ,
                        { sdruhm.aaxlid(32355), sdruhm.aaxlid(32264) }
                   ,
                        { sdruhm.aaxlid(32298), sdruhm.aaxlid(32304) }
                   ,
                        { sdruhm.aaxlid(32750), sdruhm.aaxlid(32754) }
                   ,
                        { sdruhm.aaxlid(32659), sdruhm.aaxlid(32697) }
                   ,
                        { sdruhm.aaxlid(32595), sdruhm.aaxlid(32629) }
                   ,
                        { sdruhm.aaxlid(32549), sdruhm.aaxlid(30918) }
                   ,
                        { sdruhm.aaxlid(30944), sdruhm.aaxlid(30850) }
                   ,
                        { sdruhm.aaxlid(30870), sdruhm.aaxlid(30867) }
                   ,
                        { sdruhm.aaxlid(30889), sdruhm.aaxlid(30886) }
                   ,
                        { sdruhm.aaxlid(30906), sdruhm.aaxlid(30903) }
                   ,
                        { sdruhm.aaxlid(30799), sdruhm.aaxlid(30792) }
                   ,
                        { sdruhm.aaxlid(30787), sdruhm.aaxlid(30784) }
                   ,
                        { sdruhm.aaxlid(30761), sdruhm.aaxlid(30752) }
                   ,
                        { sdruhm.aaxlid(31169), sdruhm.aaxlid(31229) }
                   ,
                        { sdruhm.aaxlid(31081), sdruhm.aaxlid(31102) }
                   ,
                        { sdruhm.aaxlid(31010), sdruhm.aaxlid(31031) }
                   ,
                        { sdruhm.aaxlid(31479), sdruhm.aaxlid(31376) }
                   ,
                        { sdruhm.aaxlid(31240), sdruhm.aaxlid(31272) }
                   ,
                        { sdruhm.aaxlid(31710), sdruhm.aaxlid(31725) }
                   ,
                        { sdruhm.aaxlid(31636), sdruhm.aaxlid(31575) }
                   ,
                        { sdruhm.aaxlid(31612), sdruhm.aaxlid(31609) }
                   ,
                        { sdruhm.aaxlid(31600), sdruhm.aaxlid(31494) }
                   ,
                        { sdruhm.aaxlid(31517), sdruhm.aaxlid(31549) }
                   ,
                        { sdruhm.aaxlid(17611), sdruhm.aaxlid(17608) }
                   ,
                        { sdruhm.aaxlid(17631), sdruhm.aaxlid(17628) }
                   ,
                        { sdruhm.aaxlid(17621), sdruhm.aaxlid(17567) }
                   ,
                        { sdruhm.aaxlid(17558), sdruhm.aaxlid(17555) }
                   ,
                        { sdruhm.aaxlid(17575), sdruhm.aaxlid(17572) }
                   ,
                        { sdruhm.aaxlid(17594), sdruhm.aaxlid(17508) }
                   ,
                        { sdruhm.aaxlid(17470), sdruhm.aaxlid(17461) }
                   ,
                        { sdruhm.aaxlid(17901), sdruhm.aaxlid(17892) }
                   ,
                        { sdruhm.aaxlid(17834), sdruhm.aaxlid(17824) }
                   ,
                        { sdruhm.aaxlid(17718), sdruhm.aaxlid(18154) }
                   ,
                        { sdruhm.aaxlid(18165), sdruhm.aaxlid(18070) }
                   ,
                        { sdruhm.aaxlid(17986), sdruhm.aaxlid(18015) }
                   ,
                        { sdruhm.aaxlid(18034), sdruhm.aaxlid(17965) }
                   ,
                        { sdruhm.aaxlid(18369), sdruhm.aaxlid(18402) }
                   ,
                        { sdruhm.aaxlid(18254), sdruhm.aaxlid(18248) }
                   ,
                        { sdruhm.aaxlid(18200), sdruhm.aaxlid(18194) }
                   ,
                        { sdruhm.aaxlid(16611), sdruhm.aaxlid(16518) }
                   ,
                        { sdruhm.aaxlid(16549), sdruhm.aaxlid(16494) }
                   ,
                        { sdruhm.aaxlid(16398), sdruhm.aaxlid(16420) }
                   ,
                        { sdruhm.aaxlid(16434), sdruhm.aaxlid(16888) }
                   ,
                        { sdruhm.aaxlid(16733), sdruhm.aaxlid(16723) }
                   ,
                        { sdruhm.aaxlid(16640), sdruhm.aaxlid(16675) }
                   ,
                        { sdruhm.aaxlid(16699), sdruhm.aaxlid(17118) }
                   ,
                        { sdruhm.aaxlid(17136), sdruhm.aaxlid(17030) }
                   ,
                        { sdruhm.aaxlid(16964), sdruhm.aaxlid(16924) }
                   ,
                        { sdruhm.aaxlid(16936), sdruhm.aaxlid(17375) }
                   ,
                        { sdruhm.aaxlid(17403), sdruhm.aaxlid(17400) }
                   ,
                        { sdruhm.aaxlid(17227), sdruhm.aaxlid(17220) }
                   ,
                        { sdruhm.aaxlid(17179), sdruhm.aaxlid(17172) }
                   ,
                        { sdruhm.aaxlid(19689), sdruhm.aaxlid(19682) }
                   ,
                        { sdruhm.aaxlid(19633), sdruhm.aaxlid(19566) }
                   ,
                        { sdruhm.aaxlid(19558), sdruhm.aaxlid(19469) }
                   ,
                        { sdruhm.aaxlid(19917), sdruhm.aaxlid(19907) }
                   ,
                        { sdruhm.aaxlid(19883), sdruhm.aaxlid(19902) }
                   ,
                        { sdruhm.aaxlid(19808), sdruhm.aaxlid(19712) }
                   ,
                        { sdruhm.aaxlid(19738), sdruhm.aaxlid(19765) }
                   ,
                        { sdruhm.aaxlid(20201), sdruhm.aaxlid(20101) }
                   ,
                        { sdruhm.aaxlid(20152), sdruhm.aaxlid(20052) }
                   ,
                        { sdruhm.aaxlid(19978), sdruhm.aaxlid(19986) }
                   ,
                        { sdruhm.aaxlid(20027), sdruhm.aaxlid(20437) }
                   ,
                        { sdruhm.aaxlid(20462), sdruhm.aaxlid(20382) }
                   ,
                        { sdruhm.aaxlid(20394), sdruhm.aaxlid(20300) }
                   ,
                        { sdruhm.aaxlid(20311), sdruhm.aaxlid(20308) }
                   ,
                        { sdruhm.aaxlid(20225), sdruhm.aaxlid(20276) }
                   ,
                        { sdruhm.aaxlid(18641), sdruhm.aaxlid(18673) }
                   ,
                        { sdruhm.aaxlid(18519), sdruhm.aaxlid(18553) }
                   ,
                        { sdruhm.aaxlid(18544), sdruhm.aaxlid(18440) }
                   ,
                        { sdruhm.aaxlid(18454), sdruhm.aaxlid(18478) }
                   ,
                        { sdruhm.aaxlid(18468), sdruhm.aaxlid(18491) }
                   ,
                        { sdruhm.aaxlid(18894), sdruhm.aaxlid(18886) }
                   ,
                        { sdruhm.aaxlid(18880), sdruhm.aaxlid(18913) }
                   ,
                        { sdruhm.aaxlid(18835), sdruhm.aaxlid(18860) }
                   ,
                        { sdruhm.aaxlid(18791), sdruhm.aaxlid(18788) }
                   ,
                        { sdruhm.aaxlid(18807), sdruhm.aaxlid(18731) }
                   ,
                        { sdruhm.aaxlid(18750), sdruhm.aaxlid(18736) }
                   ,
                        { sdruhm.aaxlid(19099), sdruhm.aaxlid(19090) }
                   ,
                        { sdruhm.aaxlid(19010), sdruhm.aaxlid(19043) }
                   ,
                        { sdruhm.aaxlid(19068), sdruhm.aaxlid(19065) }
                   ,
                        { sdruhm.aaxlid(19422), sdruhm.aaxlid(19357) }
                   ,
                        { sdruhm.aaxlid(19362), sdruhm.aaxlid(19376) }
                   ,
                        { sdruhm.aaxlid(19215), sdruhm.aaxlid(19243) }
                   ,
                        { sdruhm.aaxlid(21733), sdruhm.aaxlid(21730) }
                   ,
                        { sdruhm.aaxlid(21661), sdruhm.aaxlid(21689) }
                   ,
                        { sdruhm.aaxlid(21578), sdruhm.aaxlid(21630) }
                   ,
                        { sdruhm.aaxlid(21528), sdruhm.aaxlid(21525) }
                   ,
                        { sdruhm.aaxlid(21543), sdruhm.aaxlid(21955) }
                   ,
                        { sdruhm.aaxlid(21893), sdruhm.aaxlid(21890) }
                   ,
                        { sdruhm.aaxlid(21836), sdruhm.aaxlid(21870) }
                   ,
                        { sdruhm.aaxlid(21787), sdruhm.aaxlid(21793) }
                   ,
                        { sdruhm.aaxlid(22219), sdruhm.aaxlid(22216) }
                   ,
                        { sdruhm.aaxlid(22269), sdruhm.aaxlid(22170) }
                   ,
                        { sdruhm.aaxlid(22187), sdruhm.aaxlid(22184) }
                   ,
                        { sdruhm.aaxlid(22092), sdruhm.aaxlid(22089) }
                   ,
                        { sdruhm.aaxlid(22135), sdruhm.aaxlid(22132) }
                   ,
                        { sdruhm.aaxlid(22020), sdruhm.aaxlid(22053) },
                    };
                // Pairs a second set of key arguments with the same value arguments, in the same
                // order, as lxwsrh. For example, the first entry maps aaxlid(22503) to
                // aaxlid(6908), the value that aaxlid(6911) maps to in lxwsrh. The fifth entry
                // maps aaxlid(20700) to aaxlid(6838), matching aaxlid(6820) in lxwsrh. Keeping the
                // values aligned means that an entry added to or removed from one table needs a
                // matching change at the same position in the others, or the tables no longer
                // agree. The same duplicate-key and null-key rules as for lxwsrh apply, and a
                // failure here leaves lxwsrj unassigned.
                lxwsri = new Dictionary<string, string>
                    {
                        { sdruhm.aaxlid(22503), sdruhm.aaxlid(6908) }
                   ,
                        { sdruhm.aaxlid(22526), sdruhm.aaxlid(6797) }
                   ,
                        { sdruhm.aaxlid(22516), sdruhm.aaxlid(6784) }
                   ,
                        { sdruhm.aaxlid(22274), sdruhm.aaxlid(6803) }
                   ,
                        { sdruhm.aaxlid(20700), sdruhm.aaxlid(6838) }
                   ,
                        { sdruhm.aaxlid(20696), sdruhm.aaxlid(6751) }
                   ,
                        { sdruhm.aaxlid(20715), sdruhm.aaxlid(6780) }
                   ,
                        { sdruhm.aaxlid(20705), sdruhm.aaxlid(6656) }
                   ,
                        { sdruhm.aaxlid(20591), sdruhm.aaxlid(6716) }
                   ,
                        { sdruhm.aaxlid(20587), sdruhm.aaxlid(7142) }
                   ,
                        { sdruhm.aaxlid(20606), sdruhm.aaxlid(7161) }
                   ,
                        { sdruhm.aaxlid(20598), sdruhm.aaxlid(7054) }
                   ,
                        { sdruhm.aaxlid(20523), sdruhm.aaxlid(7045) }
                   ,
                        { sdruhm.aaxlid(20519), sdruhm.aaxlid(7087) }
                   ,
                        { sdruhm.aaxlid(20541), sdruhm.aaxlid(7092) }
                   ,
                        { sdruhm.aaxlid(20532), sdruhm.aaxlid(7000) }
                   ,
                        { sdruhm.aaxlid(20942), sdruhm.aaxlid(7027) }
                   ,
                        { sdruhm.aaxlid(20936), sdruhm.aaxlid(6954) }
                   ,
                        { sdruhm.aaxlid(20954), sdruhm.aaxlid(6962) }
                   ,
                        { sdruhm.aaxlid(20945), sdruhm.aaxlid(25830) }
                   ,
                        { sdruhm.aaxlid(20966), sdruhm.aaxlid(25747) }
                   ,
                        { sdruhm.aaxlid(20906), sdruhm.aaxlid(25665) }
                   ,
                        { sdruhm.aaxlid(20760), sdruhm.aaxlid(25625) }
                   ,
                        { sdruhm.aaxlid(21246), sdruhm.aaxlid(26018) }
                   ,
                        { sdruhm.aaxlid(21172), sdruhm.aaxlid(25930) }
                   ,
                        { sdruhm.aaxlid(21065), sdruhm.aaxlid(25920) }
                   ,
                        { sdruhm.aaxlid(21061), sdruhm.aaxlid(25885) }
                   ,
                        { sdruhm.aaxlid(20994), sdruhm.aaxlid(26304) }
                   ,
                        { sdruhm.aaxlid(21033), sdruhm.aaxlid(26277) }
                   ,
                        { sdruhm.aaxlid(21468), sdruhm.aaxlid(26572) }
                   ,
                        { sdruhm.aaxlid(21383), sdruhm.aaxlid(26515) }
                   ,
                        { sdruhm.aaxlid(21379), sdruhm.aaxlid(26535) }
                   ,
                        { sdruhm.aaxlid(23702), sdruhm.aaxlid(26463) }
                   ,
                        { sdruhm.aaxlid(23713), sdruhm.aaxlid(26474) }
                   ,
                        { sdruhm.aaxlid(24217), sdruhm.aaxlid(26385) }
                   ,
                        { sdruhm.aaxlid(24142), sdruhm.aaxlid(26401) }
                   ,
                        { sdruhm.aaxlid(24076), sdruhm.aaxlid(24815) }
                   ,
                        { sdruhm.aaxlid(24103), sdruhm.aaxlid(24823) }
                   ,
                        { sdruhm.aaxlid(24533), sdruhm.aaxlid(24709) }
                   ,
                        { sdruhm.aaxlid(24551), sdruhm.aaxlid(24729) }
                   ,
                        { sdruhm.aaxlid(24573), sdruhm.aaxlid(24751) }
                   ,
                        { sdruhm.aaxlid(24564), sdruhm.aaxlid(24587) }
                   ,
                        { sdruhm.aaxlid(24462), sdruhm.aaxlid(25038) }
                   ,
                        { sdruhm.aaxlid(24456), sdruhm.aaxlid(25084) }
                   ,
                        { sdruhm.aaxlid(24450), sdruhm.aaxlid(25016) }
                   ,
                        { sdruhm.aaxlid(24476), sdruhm.aaxlid(24912) }
                   ,
                        { sdruhm.aaxlid(24470), sdruhm.aaxlid(24858) }
                   ,
                        { sdruhm.aaxlid(24464), sdruhm.aaxlid(25284) }
                   ,
                        { sdruhm.aaxlid(24490), sdruhm.aaxlid(25313) }
                   ,
                        { sdruhm.aaxlid(24484), sdruhm.aaxlid(25328) }
                   ,
                        { sdruhm.aaxlid(24510), sdruhm.aaxlid(25171) }
                   ,
                        { sdruhm.aaxlid(24499), sdruhm.aaxlid(25210) }
                   ,
                        { sdruhm.aaxlid(24413), sdruhm.aaxlid(25109) }
                   ,
                        { sdruhm.aaxlid(24444), sdruhm.aaxlid(25542) }
                   ,
                        { sdruhm.aaxlid(24432), sdruhm.aaxlid(25573) }
                   ,
                        { sdruhm.aaxlid(24324), sdruhm.aaxlid(25477) }
                   ,
                        { sdruhm.aaxlid(24348), sdruhm.aaxlid(25504) }
                   ,
                        { sdruhm.aaxlid(24338), sdruhm.aaxlid(25411) }
                   ,
                        { sdruhm.aaxlid(24362), sdruhm.aaxlid(25444) }
                   ,
                        { sdruhm.aaxlid(24382), sdruhm.aaxlid(25369) }
                   ,
                        { sdruhm.aaxlid(24370), sdruhm.aaxlid(25392) }
                   ,
                        { sdruhm.aaxlid(22750), sdruhm.aaxlid(27886) }
                   ,
                        { sdruhm.aaxlid(22740), sdruhm.aaxlid(27783) }
                   ,
                        { sdruhm.aaxlid(22780), sdruhm.aaxlid(27829) }
                   ,
                        { sdruhm.aaxlid(22770), sdruhm.aaxlid(27750) }
                   ,
                        { sdruhm.aaxlid(22667), sdruhm.aaxlid(27648) }
                   ,
                        { sdruhm.aaxlid(22663), sdruhm.aaxlid(28109) }
                   ,
                        { sdruhm.aaxlid(22659), sdruhm.aaxlid(28133) }
                   ,
                        { sdruhm.aaxlid(22678), sdruhm.aaxlid(28034) }
                   ,
                        { sdruhm.aaxlid(22719), sdruhm.aaxlid(28088) }
                   ,
                        { sdruhm.aaxlid(22706), sdruhm.aaxlid(28010) }
                   ,
                        { sdruhm.aaxlid(22610), sdruhm.aaxlid(27929) }
                   ,
                        { sdruhm.aaxlid(22651), sdruhm.aaxlid(28382) }
                   ,
                        { sdruhm.aaxlid(22548), sdruhm.aaxlid(28297) }
                   ,
                        { sdruhm.aaxlid(22569), sdruhm.aaxlid(28328) }
                   ,
                        { sdruhm.aaxlid(22565), sdruhm.aaxlid(28229) }
                   ,
                        { sdruhm.aaxlid(22586), sdruhm.aaxlid(28286) }
                   ,
                        { sdruhm.aaxlid(22991), sdruhm.aaxlid(28196) }
                   ,
                        { sdruhm.aaxlid(22978), sdruhm.aaxlid(28624) }
                   ,
                        { sdruhm.aaxlid(23022), sdruhm.aaxlid(28562) }
                   ,
                        { sdruhm.aaxlid(23035), sdruhm.aaxlid(28598) }
                   ,
                        { sdruhm.aaxlid(22921), sdruhm.aaxlid(28518) }
                   ,
                        { sdruhm.aaxlid(22935), sdruhm.aaxlid(28417) }
                   ,
                        { sdruhm.aaxlid(22950), sdruhm.aaxlid(26826) }
                   ,
                        { sdruhm.aaxlid(22946), sdruhm.aaxlid(26848) }
                   ,
                        { sdruhm.aaxlid(22974), sdruhm.aaxlid(26771) }
                   ,
                        { sdruhm.aaxlid(22963), sdruhm.aaxlid(26711) }
                   ,
                        { sdruhm.aaxlid(22878), sdruhm.aaxlid(26628) }
                   ,
                        { sdruhm.aaxlid(22890), sdruhm.aaxlid(26685) }
                   ,
                        { sdruhm.aaxlid(22900), sdruhm.aaxlid(27114) }
                   ,
                        { sdruhm.aaxlid(22815), sdruhm.aaxlid(27010) }
                   ,
                        { sdruhm.aaxlid(22824), sdruhm.aaxlid(27060) }
                   ,
                        { sdruhm.aaxlid(22834), sdruhm.aaxlid(26976) }
                   ,
                        { sdruhm.aaxlid(23258), sdruhm.aaxlid(26907) }
                   ,
                        { sdruhm.aaxlid(23272), sdruhm.aaxlid(27334) }
                   ,
                        { sdruhm.aaxlid(23288), sdruhm.aaxlid(27385) }
                   ,
                        { sdruhm.aaxlid(23180), sdruhm.aaxlid(27283) }
                   ,
                        { sdruhm.aaxlid(23169), sdruhm.aaxlid(27236) }
                   ,
                        { sdruhm.aaxlid(23195), sdruhm.aaxlid(27176) }
                   ,
                        { sdruhm.aaxlid(23231), sdruhm.aaxlid(27604) }
                   ,
                        { sdruhm.aaxlid(23221), sdruhm.aaxlid(27523) }
                   ,
                        { sdruhm.aaxlid(23136), sdruhm.aaxlid(27576) }
                   ,
                        { sdruhm.aaxlid(23160), sdruhm.aaxlid(27518) }
                   ,
                        { sdruhm.aaxlid(23048), sdruhm.aaxlid(27427) }
                   ,
                        { sdruhm.aaxlid(23057), sdruhm.aaxlid(29904) }
                   ,
                        { sdruhm.aaxlid(23079), sdruhm.aaxlid(29840) }
                   ,
                        { sdruhm.aaxlid(23090), sdruhm.aaxlid(29778) }
                   ,
                        { sdruhm.aaxlid(23515), sdruhm.aaxlid(29700) }
                   ,
                        { sdruhm.aaxlid(23506), sdruhm.aaxlid(29746) }
                   ,
                        { sdruhm.aaxlid(23427), sdruhm.aaxlid(30190) }
                   ,
                        { sdruhm.aaxlid(23441), sdruhm.aaxlid(30094) }
                   ,
                        { sdruhm.aaxlid(23393), sdruhm.aaxlid(30083) }
                   ,
                        { sdruhm.aaxlid(23408), sdruhm.aaxlid(30106) }
                   ,
                        { sdruhm.aaxlid(23300), sdruhm.aaxlid(30096) }
                   ,
                        { sdruhm.aaxlid(23296), sdruhm.aaxlid(30118) }
                   ,
                        { sdruhm.aaxlid(23320), sdruhm.aaxlid(30136) }
                   ,
                        { sdruhm.aaxlid(23359), sdruhm.aaxlid(29956) }
                   ,
                        { sdruhm.aaxlid(23345), sdruhm.aaxlid(29986) }
                   ,
                        { sdruhm.aaxlid(42228), sdruhm.aaxlid(30420) }
                   ,
                        { sdruhm.aaxlid(42124), sdruhm.aaxlid(30370) }
                   ,
                        { sdruhm.aaxlid(42130), sdruhm.aaxlid(30293) }
                   ,
                        { sdruhm.aaxlid(42168), sdruhm.aaxlid(30226) }
                   ,
                        { sdruhm.aaxlid(42062), sdruhm.aaxlid(30704) }
                   ,
                        { sdruhm.aaxlid(42050), sdruhm.aaxlid(30649) }
                   ,
                        { sdruhm.aaxlid(41993), sdruhm.aaxlid(30589) }
                   ,
                        { sdruhm.aaxlid(41989), sdruhm.aaxlid(30497) }
                   ,
                        { sdruhm.aaxlid(41985), sdruhm.aaxlid(28922) }
                   ,
                        { sdruhm.aaxlid(42011), sdruhm.aaxlid(28834) }
                   ,
                        { sdruhm.aaxlid(42438), sdruhm.aaxlid(28769) }
                   ,
                        { sdruhm.aaxlid(42451), sdruhm.aaxlid(28715) }
                   ,
                        { sdruhm.aaxlid(42473), sdruhm.aaxlid(29164) }
                   ,
                        { sdruhm.aaxlid(42469), sdruhm.aaxlid(29078) }
                   ,
                        { sdruhm.aaxlid(42465), sdruhm.aaxlid(29014) }
                   ,
                        { sdruhm.aaxlid(42493), sdruhm.aaxlid(28930) }
                   ,
                        { sdruhm.aaxlid(42489), sdruhm.aaxlid(28979) }
                   ,
                        { sdruhm.aaxlid(42420), sdruhm.aaxlid(29410) }
                   ,
                        { sdruhm.aaxlid(42354), sdruhm.aaxlid(29354) }
                   ,
                        { sdruhm.aaxlid(42635), sdruhm.aaxlid(29264) }
                   ,
                        { sdruhm.aaxlid(42675), sdruhm.aaxlid(29216) }
                   ,
                        { sdruhm.aaxlid(42575), sdruhm.aaxlid(29689) }
                   ,
                        { sdruhm.aaxlid(42605), sdruhm.aaxlid(29621) }
                   ,
                        { sdruhm.aaxlid(42599), sdruhm.aaxlid(29557) }
                   ,
                        { sdruhm.aaxlid(42542), sdruhm.aaxlid(29492) }
                   ,
                        { sdruhm.aaxlid(42559), sdruhm.aaxlid(31902) }
                   ,
                        { sdruhm.aaxlid(42950), sdruhm.aaxlid(31857) }
                   ,
                        { sdruhm.aaxlid(42980), sdruhm.aaxlid(32234) }
                   ,
                        { sdruhm.aaxlid(42824), sdruhm.aaxlid(32188) }
                   ,
                        { sdruhm.aaxlid(42794), sdruhm.aaxlid(32014) }
                   ,
                        { sdruhm.aaxlid(42788), sdruhm.aaxlid(32048) }
                   ,
                        { sdruhm.aaxlid(42813), sdruhm.aaxlid(32391) }
                   ,
                        { sdruhm.aaxlid(42800), sdruhm.aaxlid(32325) }
                   ,
                        { sdruhm.aaxlid(41079), sdruhm.aaxlid(32264) }
                   ,
                        { sdruhm.aaxlid(41075), sdruhm.aaxlid(32304) }
                   ,
                        { sdruhm.aaxlid(40975), sdruhm.aaxlid(32754) }
                   ,
                        { sdruhm.aaxlid(40971), sdruhm.aaxlid(32697) }
                   ,
                        { sdruhm.aaxlid(40967), sdruhm.aaxlid(32629) }
                   ,
                        { sdruhm.aaxlid(40963), sdruhm.aaxlid(30918) }
                   ,
                        { sdruhm.aaxlid(40991), sdruhm.aaxlid(30850) }
                   ,
                        { sdruhm.aaxlid(40987), sdruhm.aaxlid(30867) }
                   ,
                        { sdruhm.aaxlid(40983), sdruhm.aaxlid(30886) }
                   ,
                        { sdruhm.aaxlid(40979), sdruhm.aaxlid(30903) }
                   ,
                        { sdruhm.aaxlid(41007), sdruhm.aaxlid(30792) }
                   ,
                        { sdruhm.aaxlid(41003), sdruhm.aaxlid(30784) }
                   ,
                        { sdruhm.aaxlid(41438), sdruhm.aaxlid(30752) }
                   ,
                        { sdruhm.aaxlid(41429), sdruhm.aaxlid(31229) }
                   ,
                        { sdruhm.aaxlid(41358), sdruhm.aaxlid(31102) }
                   ,
                        { sdruhm.aaxlid(41376), sdruhm.aaxlid(31031) }
                   ,
                        { sdruhm.aaxlid(41292), sdruhm.aaxlid(31376) }
                   ,
                        { sdruhm.aaxlid(41332), sdruhm.aaxlid(31272) }
                   ,
                        { sdruhm.aaxlid(41267), sdruhm.aaxlid(31725) }
                   ,
                        { sdruhm.aaxlid(41713), sdruhm.aaxlid(31575) }
                   ,
                        { sdruhm.aaxlid(41651), sdruhm.aaxlid(31609) }
                   ,
                        { sdruhm.aaxlid(41549), sdruhm.aaxlid(31494) }
                   ,
                        { sdruhm.aaxlid(41594), sdruhm.aaxlid(31549) }
                   ,
                        { sdruhm.aaxlid(41586), sdruhm.aaxlid(17608) }
                   ,
                        { sdruhm.aaxlid(41478), sdruhm.aaxlid(17628) }
                   ,
                        { sdruhm.aaxlid(41474), sdruhm.aaxlid(17567) }
                   ,
                        { sdruhm.aaxlid(41510), sdruhm.aaxlid(17555) }
                   ,
                        { sdruhm.aaxlid(41967), sdruhm.aaxlid(17572) }
                   ,
                        { sdruhm.aaxlid(41882), sdruhm.aaxlid(17508) }
                   ,
                        { sdruhm.aaxlid(41908), sdruhm.aaxlid(17461) }
                   ,
                        { sdruhm.aaxlid(41799), sdruhm.aaxlid(17892) }
                   ,
                        { sdruhm.aaxlid(41745), sdruhm.aaxlid(17824) }
                   ,
                        { sdruhm.aaxlid(41773), sdruhm.aaxlid(18154) }
                   ,
                        { sdruhm.aaxlid(41767), sdruhm.aaxlid(18070) }
                   ,
                        { sdruhm.aaxlid(41763), sdruhm.aaxlid(18015) }
                   ,
                        { sdruhm.aaxlid(41782), sdruhm.aaxlid(17965) }
                   ,
                        { sdruhm.aaxlid(44233), sdruhm.aaxlid(18402) }
                   ,
                        { sdruhm.aaxlid(44227), sdruhm.aaxlid(18248) }
                   ,
                        { sdruhm.aaxlid(44255), sdruhm.aaxlid(18194) }
                   ,
                        { sdruhm.aaxlid(44251), sdruhm.aaxlid(16518) }
                   ,
                        { sdruhm.aaxlid(44286), sdruhm.aaxlid(16494) }
                   ,
                        { sdruhm.aaxlid(44184), sdruhm.aaxlid(16420) }
                   ,
                        { sdruhm.aaxlid(44203), sdruhm.aaxlid(16888) }
                   ,
                        { sdruhm.aaxlid(44151), sdruhm.aaxlid(16723) }
                   ,
                        { sdruhm.aaxlid(44045), sdruhm.aaxlid(16675) }
                   ,
                        { sdruhm.aaxlid(44052), sdruhm.aaxlid(17118) }
                   ,
                        { sdruhm.aaxlid(44048), sdruhm.aaxlid(17030) }
                   ,
                        { sdruhm.aaxlid(44076), sdruhm.aaxlid(16924) }
                   ,
                        { sdruhm.aaxlid(44072), sdruhm.aaxlid(17375) }
                   ,
                        { sdruhm.aaxlid(44068), sdruhm.aaxlid(17400) }
                   ,
                        { sdruhm.aaxlid(44064), sdruhm.aaxlid(17220) }
                   ,
                        { sdruhm.aaxlid(44092), sdruhm.aaxlid(17172) }
                   ,
                        { sdruhm.aaxlid(44495), sdruhm.aaxlid(19682) }
                   ,
                        { sdruhm.aaxlid(44482), sdruhm.aaxlid(19566) }
                   ,
                        { sdruhm.aaxlid(44508), sdruhm.aaxlid(19469) }
                   ,
                        { sdruhm.aaxlid(44504), sdruhm.aaxlid(19907) }
                   ,
                        { sdruhm.aaxlid(44500), sdruhm.aaxlid(19902) }
                   ,
                        { sdruhm.aaxlid(44423), sdruhm.aaxlid(19712) }
                   ,
                        { sdruhm.aaxlid(44468), sdruhm.aaxlid(19765) }
                   ,
                        { sdruhm.aaxlid(44366), sdruhm.aaxlid(20101) }
                   ,
                        { sdruhm.aaxlid(44357), sdruhm.aaxlid(20052) }
                   ,
                        { sdruhm.aaxlid(44385), sdruhm.aaxlid(19986) }
                   ,
                        { sdruhm.aaxlid(44305), sdruhm.aaxlid(20437) }
                   ,
                        { sdruhm.aaxlid(44333), sdruhm.aaxlid(20382) }
                   ,
                        { sdruhm.aaxlid(44329), sdruhm.aaxlid(20300) }
                   ,
                        { sdruhm.aaxlid(44325), sdruhm.aaxlid(20308) }
                   ,
                        { sdruhm.aaxlid(44321), sdruhm.aaxlid(20276) }
                   ,
                        { sdruhm.aaxlid(44343), sdruhm.aaxlid(18673) }
                   ,
                        { sdruhm.aaxlid(44736), sdruhm.aaxlid(18553) }
                   ,
                        { sdruhm.aaxlid(44757), sdruhm.aaxlid(18440) }
                   ,
                        { sdruhm.aaxlid(44701), sdruhm.aaxlid(18478) }
                   ,
                        { sdruhm.aaxlid(44720), sdruhm.aaxlid(18491) }
                   ,
                        { sdruhm.aaxlid(44618), sdruhm.aaxlid(18886) }
                   ,
                        { sdruhm.aaxlid(44664), sdruhm.aaxlid(18913) }
                   ,
                        { sdruhm.aaxlid(44660), sdruhm.aaxlid(18860) }
                   ,
                        { sdruhm.aaxlid(44656), sdruhm.aaxlid(18788) }
                   ,
                        { sdruhm.aaxlid(44556), sdruhm.aaxlid(18731) }
                   ,
                        { sdruhm.aaxlid(44552), sdruhm.aaxlid(18736) }
                   ,
                        { sdruhm.aaxlid(44577), sdruhm.aaxlid(19090) }
                   ,
                        { sdruhm.aaxlid(45054), sdruhm.aaxlid(19043) }
                   ,
                        { sdruhm.aaxlid(44951), sdruhm.aaxlid(19065) }
                   ,
                        { sdruhm.aaxlid(44947), sdruhm.aaxlid(19357) }
                   ,
                        { sdruhm.aaxlid(44973), sdruhm.aaxlid(19376) }
                   ,
                        { sdruhm.aaxlid(44868), sdruhm.aaxlid(19243) }
                   ,
                        { sdruhm.aaxlid(44864), sdruhm.aaxlid(21730) }
                   ,
                        { sdruhm.aaxlid(44917), sdruhm.aaxlid(21689) }
                   ,
                        { sdruhm.aaxlid(44801), sdruhm.aaxlid(21630) }
                   ,
                        { sdruhm.aaxlid(44835), sdruhm.aaxlid(21525) }
                   ,
                        { sdruhm.aaxlid(43229), sdruhm.aaxlid(21955) }
                   ,
                        { sdruhm.aaxlid(43237), sdruhm.aaxlid(21890) }
                   ,
                        { sdruhm.aaxlid(43145), sdruhm.aaxlid(21870) }
                   ,
                        { sdruhm.aaxlid(43141), sdruhm.aaxlid(21793) }
                   ,
                        { sdruhm.aaxlid(43181), sdruhm.aaxlid(22216) }
                   ,
                        { sdruhm.aaxlid(43185), sdruhm.aaxlid(22170) }
                   ,
                        { sdruhm.aaxlid(43097), sdruhm.aaxlid(22184) }
                   ,
                        { sdruhm.aaxlid(43132), sdruhm.aaxlid(22089) }
                   ,
                        { sdruhm.aaxlid(43125), sdruhm.aaxlid(22132) }
                   ,
                        { sdruhm.aaxlid(43011), sdruhm.aaxlid(22053) },
                    };
                // Completes the trio with a third set of key arguments, again reusing the value
                // column of lxwsrh position by position. For example, aaxlid(43041) maps to
                // aaxlid(6908), and the last entry, aaxlid(47730), maps to aaxlid(22053), the same
                // value as the last entries of lxwsrh and lxwsri. Keys only have to be unique
                // within this dictionary, so a string that is also a key in lxwsrh or lxwsri does
                // not cause an error here. Because the value is produced by a separate aaxlid call
                // in each table, the tables hold equal value strings, not necessarily the same
                // string instances.
                lxwsrj = new Dictionary<string, string>
                    {
                        { sdruhm.aaxlid(43041), sdruhm.aaxlid(6908) }
                   ,
                        { sdruhm.aaxlid(43061), sdruhm.aaxlid(6797) }
                   ,
                        { sdruhm.aaxlid(43492), sdruhm.aaxlid(6784) }
                   ,
                        { sdruhm.aaxlid(43516), sdruhm.aaxlid(6803) }
                   ,
                        { sdruhm.aaxlid(43399), sdruhm.aaxlid(6838) }
                   ,
                        { sdruhm.aaxlid(43338), sdruhm.aaxlid(6751) }
                   ,
                        { sdruhm.aaxlid(43351), sdruhm.aaxlid(6780) }
                   ,
                        { sdruhm.aaxlid(43372), sdruhm.aaxlid(6656) }
                   ,
                        { sdruhm.aaxlid(43264), sdruhm.aaxlid(6716) }
                   ,
                        { sdruhm.aaxlid(43288), sdruhm.aaxlid(7142) }
                   ,
                        { sdruhm.aaxlid(43308), sdruhm.aaxlid(7161) }
                   ,
                        { sdruhm.aaxlid(43753), sdruhm.aaxlid(7054) }
                   ,
                        { sdruhm.aaxlid(43636), sdruhm.aaxlid(7045) }
                   ,
                        { sdruhm.aaxlid(43557), sdruhm.aaxlid(7087) }
                   ,
                        { sdruhm.aaxlid(43577), sdruhm.aaxlid(7092) }
                   ,
                        { sdruhm.aaxlid(43573), sdruhm.aaxlid(7000) }
                   ,
                        { sdruhm.aaxlid(44007), sdruhm.aaxlid(7027) }
                   ,
                        { sdruhm.aaxlid(43862), sdruhm.aaxlid(6954) }
                   ,
                        { sdruhm.aaxlid(43858), sdruhm.aaxlid(6962) }
                   ,
                        { sdruhm.aaxlid(43884), sdruhm.aaxlid(25830) }
                   ,
                        { sdruhm.aaxlid(43874), sdruhm.aaxlid(25747) }
                   ,
                        { sdruhm.aaxlid(43798), sdruhm.aaxlid(25665) }
                   ,
                        { sdruhm.aaxlid(43792), sdruhm.aaxlid(25625) }
                   ,
                        { sdruhm.aaxlid(46276), sdruhm.aaxlid(26018) }
                   ,
                        { sdruhm.aaxlid(46250), sdruhm.aaxlid(25930) }
                   ,
                        { sdruhm.aaxlid(46174), sdruhm.aaxlid(25920) }
                   ,
                        { sdruhm.aaxlid(46194), sdruhm.aaxlid(25885) }
                   ,
                        { sdruhm.aaxlid(46098), sdruhm.aaxlid(26304) }
                   ,
                        { sdruhm.aaxlid(46495), sdruhm.aaxlid(26277) }
                   ,
                        { sdruhm.aaxlid(46354), sdruhm.aaxlid(26572) }
                   ,
                        { sdruhm.aaxlid(46368), sdruhm.aaxlid(26515) }
                   ,
                        { sdruhm.aaxlid(46800), sdruhm.aaxlid(26535) }
                   ,
                        { sdruhm.aaxlid(46826), sdruhm.aaxlid(26463) }
                   ,
                        { sdruhm.aaxlid(46843), sdruhm.aaxlid(26474) }
                   ,
                        { sdruhm.aaxlid(46773), sdruhm.aaxlid(26385) }
                   ,
                        { sdruhm.aaxlid(46670), sdruhm.aaxlid(26401) }
                   ,
                        { sdruhm.aaxlid(46657), sdruhm.aaxlid(24815) }
                   ,
                        { sdruhm.aaxlid(46703), sdruhm.aaxlid(24823) }
                   ,
                        { sdruhm.aaxlid(46695), sdruhm.aaxlid(24709) }
                   ,
                        { sdruhm.aaxlid(46688), sdruhm.aaxlid(24729) }
                   ,
                        { sdruhm.aaxlid(46714), sdruhm.aaxlid(24751) }
                   ,
                        { sdruhm.aaxlid(46622), sdruhm.aaxlid(24587) }
                   ,
                        { sdruhm.aaxlid(46616), sdruhm.aaxlid(25038) }
                   ,
                        { sdruhm.aaxlid(46652), sdruhm.aaxlid(25084) }
                   ,
                        { sdruhm.aaxlid(46646), sdruhm.aaxlid(25016) }
                   ,
                        { sdruhm.aaxlid(47057), sdruhm.aaxlid(24912) }
                   ,
                        { sdruhm.aaxlid(47100), sdruhm.aaxlid(24858) }
                   ,
                        { sdruhm.aaxlid(47094), sdruhm.aaxlid(25284) }
                   ,
                        { sdruhm.aaxlid(47003), sdruhm.aaxlid(25313) }
                   ,
                        { sdruhm.aaxlid(46997), sdruhm.aaxlid(25328) }
                   ,
                        { sdruhm.aaxlid(47033), sdruhm.aaxlid(25171) }
                   ,
                        { sdruhm.aaxlid(47027), sdruhm.aaxlid(25210) }
                   ,
                        { sdruhm.aaxlid(46935), sdruhm.aaxlid(25109) }
                   ,
                        { sdruhm.aaxlid(46929), sdruhm.aaxlid(25542) }
                   ,
                        { sdruhm.aaxlid(46965), sdruhm.aaxlid(25573) }
                   ,
                        { sdruhm.aaxlid(46863), sdruhm.aaxlid(25477) }
                   ,
                        { sdruhm.aaxlid(46867), sdruhm.aaxlid(25504) }
                   ,
                        { sdruhm.aaxlid(46893), sdruhm.aaxlid(25411) }
                   ,
                        { sdruhm.aaxlid(46897), sdruhm.aaxlid(25444) }
                   ,
                        { sdruhm.aaxlid(45259), sdruhm.aaxlid(25369) }
                   ,
                        { sdruhm.aaxlid(45295), sdruhm.aaxlid(25392) }
                   ,
                        { sdruhm.aaxlid(45289), sdruhm.aaxlid(27886) }
                   ,
                        { sdruhm.aaxlid(45195), sdruhm.aaxlid(27783) }
                   ,
                        { sdruhm.aaxlid(45231), sdruhm.aaxlid(27829) }
                   ,
                        { sdruhm.aaxlid(45217), sdruhm.aaxlid(27750) }
                   ,
                        { sdruhm.aaxlid(45133), sdruhm.aaxlid(27648) }
                   ,
                        { sdruhm.aaxlid(45127), sdruhm.aaxlid(28109) }
                   ,
                        { sdruhm.aaxlid(45163), sdruhm.aaxlid(28133) }
                   ,
                        { sdruhm.aaxlid(45157), sdruhm.aaxlid(28034) }
                   ,
                        { sdruhm.aaxlid(45087), sdruhm.aaxlid(28088) }
                   ,
                        { sdruhm.aaxlid(45098), sdruhm.aaxlid(28010) }
                   ,
                        { sdruhm.aaxlid(45116), sdruhm.aaxlid(27929) }
                   ,
                        { sdruhm.aaxlid(45509), sdruhm.aaxlid(28382) }
                   ,
                        { sdruhm.aaxlid(45545), sdruhm.aaxlid(28297) }
                   ,
                        { sdruhm.aaxlid(45564), sdruhm.aaxlid(28328) }
                   ,
                        { sdruhm.aaxlid(45469), sdruhm.aaxlid(28229) }
                   ,
                        { sdruhm.aaxlid(45480), sdruhm.aaxlid(28286) }
                   ,
                        { sdruhm.aaxlid(45474), sdruhm.aaxlid(28196) }
                   ,
                        { sdruhm.aaxlid(45382), sdruhm.aaxlid(28624) }
                   ,
                        { sdruhm.aaxlid(45401), sdruhm.aaxlid(28562) }
                   ,
                        { sdruhm.aaxlid(45412), sdruhm.aaxlid(28598) }
                   ,
                        { sdruhm.aaxlid(45438), sdruhm.aaxlid(28518) }
                   ,
                        { sdruhm.aaxlid(45312), sdruhm.aaxlid(28417) }
                   ,
                        { sdruhm.aaxlid(45348), sdruhm.aaxlid(26826) }
                   ,
                        { sdruhm.aaxlid(45367), sdruhm.aaxlid(26848) }
                   ,
                        { sdruhm.aaxlid(45761), sdruhm.aaxlid(26771) }
                   ,
                        { sdruhm.aaxlid(45798), sdruhm.aaxlid(26711) }
                   ,
                        { sdruhm.aaxlid(45792), sdruhm.aaxlid(26628) }
                   ,
                        { sdruhm.aaxlid(45700), sdruhm.aaxlid(26685) }
                   ,
                        { sdruhm.aaxlid(45719), sdruhm.aaxlid(27114) }
                   ,
                        { sdruhm.aaxlid(45730), sdruhm.aaxlid(27010) }
                   ,
                        { sdruhm.aaxlid(45749), sdruhm.aaxlid(27060) }
                   ,
                        { sdruhm.aaxlid(45632), sdruhm.aaxlid(26976) }
                   ,
                        { sdruhm.aaxlid(45650), sdruhm.aaxlid(26907) }
                   ,
                        { sdruhm.aaxlid(45684), sdruhm.aaxlid(27334) }
                   ,
                        { sdruhm.aaxlid(45599), sdruhm.aaxlid(27385) }
                   ,
                        { sdruhm.aaxlid(45586), sdruhm.aaxlid(27283) }
                   ,
                        { sdruhm.aaxlid(45620), sdruhm.aaxlid(27236) }
                   ,
                        { sdruhm.aaxlid(46047), sdruhm.aaxlid(27176) }
                   ,
                        { sdruhm.aaxlid(46034), sdruhm.aaxlid(27604) }
                   ,
                        { sdruhm.aaxlid(46075), sdruhm.aaxlid(27523) }
                   ,
                        { sdruhm.aaxlid(45983), sdruhm.aaxlid(27576) }
                   ,
                        { sdruhm.aaxlid(45977), sdruhm.aaxlid(27518) }
                   ,
                        { sdruhm.aaxlid(46013), sdruhm.aaxlid(27427) }
                   ,
                        { sdruhm.aaxlid(46000), sdruhm.aaxlid(29904) }
                   ,
                        { sdruhm.aaxlid(45914), sdruhm.aaxlid(29840) }
                   ,
                        { sdruhm.aaxlid(45950), sdruhm.aaxlid(29778) }
                   ,
                        { sdruhm.aaxlid(45944), sdruhm.aaxlid(29700) }
                   ,
                        { sdruhm.aaxlid(45852), sdruhm.aaxlid(29746) }
                   ,
                        { sdruhm.aaxlid(45846), sdruhm.aaxlid(30190) }
                   ,
                        { sdruhm.aaxlid(45882), sdruhm.aaxlid(30094) }
                   ,
                        { sdruhm.aaxlid(45876), sdruhm.aaxlid(30083) }
                   ,
                        { sdruhm.aaxlid(48345), sdruhm.aaxlid(30106) }
                   ,
                        { sdruhm.aaxlid(48364), sdruhm.aaxlid(30096) }
                   ,
                        { sdruhm.aaxlid(48261), sdruhm.aaxlid(30118) }
                   ,
                        { sdruhm.aaxlid(48276), sdruhm.aaxlid(30136) }
                   ,
                        { sdruhm.aaxlid(48302), sdruhm.aaxlid(29956) }
                   ,
                        { sdruhm.aaxlid(48289), sdruhm.aaxlid(29986) }
                   ,
                        { sdruhm.aaxlid(48310), sdruhm.aaxlid(30420) }
                   ,
                        { sdruhm.aaxlid(48304), sdruhm.aaxlid(30370) }
                   ,
                        { sdruhm.aaxlid(48195), sdruhm.aaxlid(30293) }
                   ,
                        { sdruhm.aaxlid(48216), sdruhm.aaxlid(30226) }
                   ,
                        { sdruhm.aaxlid(48210), sdruhm.aaxlid(30704) }
                   ,
                        { sdruhm.aaxlid(48229), sdruhm.aaxlid(30649) }
                   ,
                        { sdruhm.aaxlid(48250), sdruhm.aaxlid(30589) }
                   ,
                        { sdruhm.aaxlid(48244), sdruhm.aaxlid(30497) }
                   ,
                        { sdruhm.aaxlid(48135), sdruhm.aaxlid(28922) }
                   ,
                        { sdruhm.aaxlid(48156), sdruhm.aaxlid(28834) }
                   ,
                        { sdruhm.aaxlid(48150), sdruhm.aaxlid(28769) }
                   ,
                        { sdruhm.aaxlid(48168), sdruhm.aaxlid(28715) }
                   ,
                        { sdruhm.aaxlid(48190), sdruhm.aaxlid(29164) }
                   ,
                        { sdruhm.aaxlid(48184), sdruhm.aaxlid(29078) }
                   ,
                        { sdruhm.aaxlid(48587), sdruhm.aaxlid(29014) }
                   ,
                        { sdruhm.aaxlid(48607), sdruhm.aaxlid(28930) }
                   ,
                        { sdruhm.aaxlid(48601), sdruhm.aaxlid(28979) }
                   ,
                        { sdruhm.aaxlid(48620), sdruhm.aaxlid(29410) }
                   ,
                        { sdruhm.aaxlid(48609), sdruhm.aaxlid(29354) }
                   ,
                        { sdruhm.aaxlid(48635), sdruhm.aaxlid(29264) }
                   ,
                        { sdruhm.aaxlid(48526), sdruhm.aaxlid(29216) }
                   ,
                        { sdruhm.aaxlid(48515), sdruhm.aaxlid(29689) }
                   ,
                        { sdruhm.aaxlid(48541), sdruhm.aaxlid(29621) }
                   ,
                        { sdruhm.aaxlid(48528), sdruhm.aaxlid(29557) }
                   ,
                        { sdruhm.aaxlid(48549), sdruhm.aaxlid(29492) }
                   ,
                        { sdruhm.aaxlid(48575), sdruhm.aaxlid(31902) }
                   ,
                        { sdruhm.aaxlid(48564), sdruhm.aaxlid(31857) }
                   ,
                        { sdruhm.aaxlid(48462), sdruhm.aaxlid(32234) }
                   ,
                        { sdruhm.aaxlid(48449), sdruhm.aaxlid(32188) }
                   ,
                        { sdruhm.aaxlid(48470), sdruhm.aaxlid(32014) }
                   ,
                        { sdruhm.aaxlid(48464), sdruhm.aaxlid(32048) }
                   ,
                        { sdruhm.aaxlid(48483), sdruhm.aaxlid(32391) }
                   ,
                        { sdruhm.aaxlid(48504), sdruhm.aaxlid(32325) }
                   ,
                        { sdruhm.aaxlid(48498), sdruhm.aaxlid(32264) }
                   ,
                        { sdruhm.aaxlid(48389), sdruhm.aaxlid(32304) }
                   ,
                        { sdruhm.aaxlid(48409), sdruhm.aaxlid(32754) }
                   ,
                        { sdruhm.aaxlid(48403), sdruhm.aaxlid(32697) }
                   ,
                        { sdruhm.aaxlid(48421), sdruhm.aaxlid(32629) }
                   ,
                        { sdruhm.aaxlid(48442), sdruhm.aaxlid(30918) }
                   ,
                        { sdruhm.aaxlid(48436), sdruhm.aaxlid(30850) }
                   ,
                        { sdruhm.aaxlid(48841), sdruhm.aaxlid(30867) }
                   ,
                        { sdruhm.aaxlid(48835), sdruhm.aaxlid(30886) }
                   ,
                        { sdruhm.aaxlid(48856), sdruhm.aaxlid(30903) }
                   ,
                        { sdruhm.aaxlid(48850), sdruhm.aaxlid(30792) }
                   ,
                        { sdruhm.aaxlid(48871), sdruhm.aaxlid(30784) }
                   ,
                        { sdruhm.aaxlid(48865), sdruhm.aaxlid(30752) }
                   ,
                        { sdruhm.aaxlid(48885), sdruhm.aaxlid(31229) }
                   ,
                        { sdruhm.aaxlid(48783), sdruhm.aaxlid(31102) }
                   ,
                        { sdruhm.aaxlid(48772), sdruhm.aaxlid(31031) }
                   ,
                        { sdruhm.aaxlid(48798), sdruhm.aaxlid(31376) }
                   ,
                        { sdruhm.aaxlid(48786), sdruhm.aaxlid(31272) }
                   ,
                        { sdruhm.aaxlid(48812), sdruhm.aaxlid(31725) }
                   ,
                        { sdruhm.aaxlid(48801), sdruhm.aaxlid(31575) }
                   ,
                        { sdruhm.aaxlid(48827), sdruhm.aaxlid(31609) }
                   ,
                        { sdruhm.aaxlid(48816), sdruhm.aaxlid(31494) }
                   ,
                        { sdruhm.aaxlid(48714), sdruhm.aaxlid(31549) }
                   ,
                        { sdruhm.aaxlid(48735), sdruhm.aaxlid(17608) }
                   ,
                        { sdruhm.aaxlid(48729), sdruhm.aaxlid(17628) }
                   ,
                        { sdruhm.aaxlid(48749), sdruhm.aaxlid(17567) }
                   ,
                        { sdruhm.aaxlid(48743), sdruhm.aaxlid(17555) }
                   ,
                        { sdruhm.aaxlid(48764), sdruhm.aaxlid(17572) }
                   ,
                        { sdruhm.aaxlid(48758), sdruhm.aaxlid(17508) }
                   ,
                        { sdruhm.aaxlid(48651), sdruhm.aaxlid(17461) }
                   ,
                        { sdruhm.aaxlid(48645), sdruhm.aaxlid(17892) }
                   ,
                        { sdruhm.aaxlid(48666), sdruhm.aaxlid(17824) }
                   ,
                        { sdruhm.aaxlid(48660), sdruhm.aaxlid(18154) }
                   ,
                        { sdruhm.aaxlid(48681), sdruhm.aaxlid(18070) }
                   ,
                        { sdruhm.aaxlid(48675), sdruhm.aaxlid(18015) }
                   ,
                        { sdruhm.aaxlid(48696), sdruhm.aaxlid(17965) }
                   ,
                        { sdruhm.aaxlid(48690), sdruhm.aaxlid(18402) }
                   ,
                        { sdruhm.aaxlid(49096), sdruhm.aaxlid(18248) }
                   ,
                        { sdruhm.aaxlid(49090), sdruhm.aaxlid(18194) }
                   ,
                        { sdruhm.aaxlid(49107), sdruhm.aaxlid(16518) }
                   ,
                        { sdruhm.aaxlid(49133), sdruhm.aaxlid(16494) }
                   ,
                        { sdruhm.aaxlid(49140), sdruhm.aaxlid(16420) }
                   ,
                        { sdruhm.aaxlid(49053), sdruhm.aaxlid(16888) }
                   ,
                        { sdruhm.aaxlid(49047), sdruhm.aaxlid(16723) }
                   ,
                        { sdruhm.aaxlid(49056), sdruhm.aaxlid(16675) }
                   ,
                        { sdruhm.aaxlid(49082), sdruhm.aaxlid(17118) }
                   ,
                        { sdruhm.aaxlid(48961), sdruhm.aaxlid(17030) }
                   ,
                        { sdruhm.aaxlid(49003), sdruhm.aaxlid(16924) }
                   ,
                        { sdruhm.aaxlid(48997), sdruhm.aaxlid(17375) }
                   ,
                        { sdruhm.aaxlid(48908), sdruhm.aaxlid(17400) }
                   ,
                        { sdruhm.aaxlid(48917), sdruhm.aaxlid(17220) }
                   ,
                        { sdruhm.aaxlid(48943), sdruhm.aaxlid(17172) }
                   ,
                        { sdruhm.aaxlid(48950), sdruhm.aaxlid(19682) }
                   ,
                        { sdruhm.aaxlid(47296), sdruhm.aaxlid(19566) }
                   ,
                        { sdruhm.aaxlid(47335), sdruhm.aaxlid(19469) }
                   ,
                        { sdruhm.aaxlid(47329), sdruhm.aaxlid(19907) }
                   ,
                        { sdruhm.aaxlid(47242), sdruhm.aaxlid(19902) }
                   ,
                        { sdruhm.aaxlid(47236), sdruhm.aaxlid(19712) }
                   ,
                        { sdruhm.aaxlid(47278), sdruhm.aaxlid(19765) }
                   ,
                        { sdruhm.aaxlid(47272), sdruhm.aaxlid(20101) }
                   ,
                        { sdruhm.aaxlid(47281), sdruhm.aaxlid(20052) }
                   ,
                        { sdruhm.aaxlid(47179), sdruhm.aaxlid(19986) }
                   ,
                        { sdruhm.aaxlid(47188), sdruhm.aaxlid(20437) }
                   ,
                        { sdruhm.aaxlid(47214), sdruhm.aaxlid(20382) }
                   ,
                        { sdruhm.aaxlid(47223), sdruhm.aaxlid(20300) }
                   ,
                        { sdruhm.aaxlid(47217), sdruhm.aaxlid(20308) }
                   ,
                        { sdruhm.aaxlid(47130), sdruhm.aaxlid(20276) }
                   ,
                        { sdruhm.aaxlid(47124), sdruhm.aaxlid(18673) }
                   ,
                        { sdruhm.aaxlid(47165), sdruhm.aaxlid(18553) }
                   ,
                        { sdruhm.aaxlid(47159), sdruhm.aaxlid(18440) }
                   ,
                        { sdruhm.aaxlid(47552), sdruhm.aaxlid(18478) }
                   ,
                        { sdruhm.aaxlid(47578), sdruhm.aaxlid(18491) }
                   ,
                        { sdruhm.aaxlid(47587), sdruhm.aaxlid(18886) }
                   ,
                        { sdruhm.aaxlid(47613), sdruhm.aaxlid(18913) }
                   ,
                        { sdruhm.aaxlid(47494), sdruhm.aaxlid(18860) }
                   ,
                        { sdruhm.aaxlid(47488), sdruhm.aaxlid(18788) }
                   ,
                        { sdruhm.aaxlid(47529), sdruhm.aaxlid(18731) }
                   ,
                        { sdruhm.aaxlid(47523), sdruhm.aaxlid(18736) }
                   ,
                        { sdruhm.aaxlid(47436), sdruhm.aaxlid(19090) }
                   ,
                        { sdruhm.aaxlid(47430), sdruhm.aaxlid(19043) }
                   ,
                        { sdruhm.aaxlid(47471), sdruhm.aaxlid(19065) }
                   ,
                        { sdruhm.aaxlid(47481), sdruhm.aaxlid(19357) }
                   ,
                        { sdruhm.aaxlid(47374), sdruhm.aaxlid(19376) }
                   ,
                        { sdruhm.aaxlid(47367), sdruhm.aaxlid(19243) }
                   ,
                        { sdruhm.aaxlid(47401), sdruhm.aaxlid(21730) }
                   ,
                        { sdruhm.aaxlid(47420), sdruhm.aaxlid(21689) }
                   ,
                        { sdruhm.aaxlid(47816), sdruhm.aaxlid(21630) }
                   ,
                        { sdruhm.aaxlid(47810), sdruhm.aaxlid(21525) }
                   ,
                        { sdruhm.aaxlid(47845), sdruhm.aaxlid(21955) }
                   ,
                        { sdruhm.aaxlid(47864), sdruhm.aaxlid(21890) }
                   ,
                        { sdruhm.aaxlid(47747), sdruhm.aaxlid(21870) }
                   ,
                        { sdruhm.aaxlid(47773), sdruhm.aaxlid(21793) }
                   ,
                        { sdruhm.aaxlid(47777), sdruhm.aaxlid(22216) }
                   ,
                        { sdruhm.aaxlid(47796), sdruhm.aaxlid(22170) }
                   ,
                        { sdruhm.aaxlid(47711), sdruhm.aaxlid(22184) }
                   ,
                        { sdruhm.aaxlid(47705), sdruhm.aaxlid(22089) }
                   ,
                        { sdruhm.aaxlid(47743), sdruhm.aaxlid(22132) }
                   ,
                        { sdruhm.aaxlid(47730), sdruhm.aaxlid(22053) },
                    };
            }
        }
    }
}
