/*
 * Builds a lookup table from one set of strings to another and stores it in the static field
 * daomiz of bpetyj. Every key and every value is produced at type initialization by a call to
 * bpeuss.vskuhw with an empty string and an integer, so the text of the table cannot be read from
 * this source. Keys are matched with the comparer bpetyl instead of default string equality, so
 * any lookup in daomiz follows whatever equality bpetyl defines. Many pairs pass the same integer
 * for their value, so several keys can lead to one shared value.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal static partial class bpetyj
    {
        /// <summary>
        /// The runtime runs this static constructor once, before the first access to any static
        /// member of bpetyj. It blocks other threads until it finishes, so daomiz is fully filled
        /// before any code can read it. If anything inside throws, including a call to
        /// bpeuss.vskuhw or an Add, the runtime wraps the exception in a
        /// TypeInitializationException. Every later use of bpetyj in the same application domain
        /// then fails the same way.
        /// </summary>
        static bpetyj() {
            // The collection initializer calls Add once for each braced pair, in source order,
            // hashing and comparing each key through bpetyl as it is inserted. If a later key is
            // equal under bpetyl to an earlier one, Add throws instead of overwriting. Values are
            // never compared, so one value may sit under any number of keys, as with the pairs
            // whose second call passes 61822. To add an entry, build both strings through
            // bpeuss.vskuhw like the others. Check the new key against the existing keys under
            // bpetyl's equality, not only by comparing the integer arguments.
            daomiz = new System.Collections.Generic.Dictionary<string, string>(
                 (System.Collections.Generic.IEqualityComparer<string>)new bpetyl()
            ) {
                {
                    bpeuss.vskuhw("", 58184),
                    bpeuss.vskuhw("", 60707)
                }
                , {
                    bpeuss.vskuhw("", 60964),
                    bpeuss.vskuhw("", 60113)
                }
                , {
                    bpeuss.vskuhw("", 61372),
                    bpeuss.vskuhw("", 60113)
                }
                , {
                    bpeuss.vskuhw("", 59287),
                    bpeuss.vskuhw("", 62223)
                }
                , {
                    bpeuss.vskuhw("", 58879),
                    bpeuss.vskuhw("", 62242)
                }
                , {
                    bpeuss.vskuhw("", 60177),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 61349),
                    bpeuss.vskuhw("", 59168)
                }
                , {
                    bpeuss.vskuhw("", 60350),
                    bpeuss.vskuhw("", 60546)
                }
                , {
                    bpeuss.vskuhw("", 61423),
                    bpeuss.vskuhw("", 59913)
                }
                , {
                    bpeuss.vskuhw("", 57350),
                    bpeuss.vskuhw("", 60056)
                }
                , {
                    bpeuss.vskuhw("", 59463),
                    bpeuss.vskuhw("", 58712)
                }
                , {
                    bpeuss.vskuhw("", 60217),
                    bpeuss.vskuhw("", 60348)
                }
                , {
                    bpeuss.vskuhw("", 59240),
                    bpeuss.vskuhw("", 57416)
                }
                , {
                    bpeuss.vskuhw("", 59494),
                    bpeuss.vskuhw("", 58472)
                }
                , {
                    bpeuss.vskuhw("", 61517),
                    bpeuss.vskuhw("", 60025)
                }
                , {
                    bpeuss.vskuhw("", 58910),
                    bpeuss.vskuhw("", 59921)
                }
                , {
                    bpeuss.vskuhw("", 57465),
                    bpeuss.vskuhw("", 59921)
                }
                , {
                    bpeuss.vskuhw("", 62419),
                    bpeuss.vskuhw("", 59921)
                }
                , {
                    bpeuss.vskuhw("", 62227),
                    bpeuss.vskuhw("", 58696)
                }
                , {
                    bpeuss.vskuhw("", 60516),
                    bpeuss.vskuhw("", 60538)
                }
                , {
                    bpeuss.vskuhw("", 60582),
                    bpeuss.vskuhw("", 61053)
                }
                , {
                    bpeuss.vskuhw("", 58731),
                    bpeuss.vskuhw("", 62818)
                }
                , {
                    bpeuss.vskuhw("", 61740),
                    bpeuss.vskuhw("", 59246)
                }
                , {
                    bpeuss.vskuhw("", 60681),
                    bpeuss.vskuhw("", 63262)
                }
                , {
                    bpeuss.vskuhw("", 57513),
                    bpeuss.vskuhw("", 58832)
                }
                , {
                    bpeuss.vskuhw("", 60325),
                    bpeuss.vskuhw("", 60907)
                }
                , {
                    bpeuss.vskuhw("", 58986),
                    bpeuss.vskuhw("", 61313)
                }
                , {
                    bpeuss.vskuhw("", 59064),
                    bpeuss.vskuhw("", 58424)
                }
                , {
                    bpeuss.vskuhw("", 58884),
                    bpeuss.vskuhw("", 61367)
                }
                , {
                    bpeuss.vskuhw("", 57386),
                    bpeuss.vskuhw("", 61313)
                }
                , {
                    bpeuss.vskuhw("", 61149),
                    bpeuss.vskuhw("", 60705)
                }
                , {
                    bpeuss.vskuhw("", 63313),
                    bpeuss.vskuhw("", 57801)
                }
                , {
                    bpeuss.vskuhw("", 57834),
                    bpeuss.vskuhw("", 61632)
                }
                , {
                    bpeuss.vskuhw("", 58470),
                    bpeuss.vskuhw("", 60495)
                }
                , {
                    bpeuss.vskuhw("", 57972),
                    bpeuss.vskuhw("", 60808)
                }
                , {
                    bpeuss.vskuhw("", 63516),
                    bpeuss.vskuhw("", 57892)
                }
                , {
                    bpeuss.vskuhw("", 58491),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 59939),
                    bpeuss.vskuhw("", 59398)
                }
                , {
                    bpeuss.vskuhw("", 60335),
                    bpeuss.vskuhw("", 61863)
                }
                , {
                    bpeuss.vskuhw("", 59941),
                    bpeuss.vskuhw("", 57619)
                }
                , {
                    bpeuss.vskuhw("", 61385),
                    bpeuss.vskuhw("", 57619)
                }
                , {
                    bpeuss.vskuhw("", 60743),
                    bpeuss.vskuhw("", 59296)
                }
                , {
                    bpeuss.vskuhw("", 61720),
                    bpeuss.vskuhw("", 59296)
                }
                , {
                    bpeuss.vskuhw("", 61764),
                    bpeuss.vskuhw("", 58213)
                }
                , {
                    bpeuss.vskuhw("", 61249),
                    bpeuss.vskuhw("", 62856)
                }
                , {
                    bpeuss.vskuhw("", 61215),
                    bpeuss.vskuhw("", 58213)
                }
                , {
                    bpeuss.vskuhw("", 60454),
                    bpeuss.vskuhw("", 59837)
                }
                , {
                    bpeuss.vskuhw("", 60502),
                    bpeuss.vskuhw("", 60742)
                }
                , {
                    bpeuss.vskuhw("", 58759),
                    bpeuss.vskuhw("", 58533)
                }
                , {
                    bpeuss.vskuhw("", 61470),
                    bpeuss.vskuhw("", 58022)
                }
                , {
                    bpeuss.vskuhw("", 60753),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 59849),
                    bpeuss.vskuhw("", 59914)
                }
                , {
                    bpeuss.vskuhw("", 60131),
                    bpeuss.vskuhw("", 60934)
                }
                , {
                    bpeuss.vskuhw("", 60653),
                    bpeuss.vskuhw("", 60830)
                }
                , {
                    bpeuss.vskuhw("", 59980),
                    bpeuss.vskuhw("", 60830)
                }
                , {
                    bpeuss.vskuhw("", 62181),
                    bpeuss.vskuhw("", 62166)
                }
                , {
                    bpeuss.vskuhw("", 60390),
                    bpeuss.vskuhw("", 60880)
                }
                , {
                    bpeuss.vskuhw("", 60853),
                    bpeuss.vskuhw("", 59445)
                }
                , {
                    bpeuss.vskuhw("", 62153),
                    bpeuss.vskuhw("", 60199)
                }
                , {
                    bpeuss.vskuhw("", 59506),
                    bpeuss.vskuhw("", 58976)
                }
                , {
                    bpeuss.vskuhw("", 63566),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 58734),
                    bpeuss.vskuhw("", 62094)
                }
                , {
                    bpeuss.vskuhw("", 60554),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 59436),
                    bpeuss.vskuhw("", 61358)
                }
                , {
                    bpeuss.vskuhw("", 62864),
                    bpeuss.vskuhw("", 57557)
                }
                , {
                    bpeuss.vskuhw("", 59983),
                    bpeuss.vskuhw("", 63698)
                }
                , {
                    bpeuss.vskuhw("", 60403),
                    bpeuss.vskuhw("", 60934)
                }
                , {
                    bpeuss.vskuhw("", 63334),
                    bpeuss.vskuhw("", 58530)
                }
                , {
                    bpeuss.vskuhw("", 58928),
                    bpeuss.vskuhw("", 58950)
                }
                , {
                    bpeuss.vskuhw("", 58364),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 60756),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 57618),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 58265),
                    bpeuss.vskuhw("", 63063)
                }
                , {
                    bpeuss.vskuhw("", 62310),
                    bpeuss.vskuhw("", 59129)
                }
                , {
                    bpeuss.vskuhw("", 58023),
                    bpeuss.vskuhw("", 62786)
                }
                , {
                    bpeuss.vskuhw("", 57557),
                    bpeuss.vskuhw("", 58387)
                }
                , {
                    bpeuss.vskuhw("", 58472),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 58319),
                    bpeuss.vskuhw("", 61863)
                }
                , {
                    bpeuss.vskuhw("", 63191),
                    bpeuss.vskuhw("", 58277)
                }
                , {
                    bpeuss.vskuhw("", 58717),
                    bpeuss.vskuhw("", 57619)
                }
                , {
                    bpeuss.vskuhw("", 62331),
                    bpeuss.vskuhw("", 63147)
                }
                , {
                    bpeuss.vskuhw("", 60543),
                    bpeuss.vskuhw("", 59129)
                }
                , {
                    bpeuss.vskuhw("", 60213),
                    bpeuss.vskuhw("", 57511)
                }
                , {
                    bpeuss.vskuhw("", 62508),
                    bpeuss.vskuhw("", 62000)
                }
                , {
                    bpeuss.vskuhw("", 60733),
                    bpeuss.vskuhw("", 59954)
                }
                , {
                    bpeuss.vskuhw("", 62016),
                    bpeuss.vskuhw("", 62848)
                }
                , {
                    bpeuss.vskuhw("", 58021),
                    bpeuss.vskuhw("", 59209)
                }
                , {
                    bpeuss.vskuhw("", 61583),
                    bpeuss.vskuhw("", 61843)
                }
                , {
                    bpeuss.vskuhw("", 57964),
                    bpeuss.vskuhw("", 62848)
                }
                , {
                    bpeuss.vskuhw("", 62984),
                    bpeuss.vskuhw("", 62513)
                }
                , {
                    bpeuss.vskuhw("", 59023),
                    bpeuss.vskuhw("", 57892)
                }
                , {
                    bpeuss.vskuhw("", 62150),
                    bpeuss.vskuhw("", 61441)
                }
                , {
                    bpeuss.vskuhw("", 59136),
                    bpeuss.vskuhw("", 59860)
                }
                , {
                    bpeuss.vskuhw("", 63318),
                    bpeuss.vskuhw("", 59754)
                }
                , {
                    bpeuss.vskuhw("", 63636),
                    bpeuss.vskuhw("", 58234)
                }
                , {
                    bpeuss.vskuhw("", 59367),
                    bpeuss.vskuhw("", 63147)
                }
                , {
                    bpeuss.vskuhw("", 59435),
                    bpeuss.vskuhw("", 60493)
                }
                , {
                    bpeuss.vskuhw("", 61637),
                    bpeuss.vskuhw("", 62415)
                }
                , {
                    bpeuss.vskuhw("", 60326),
                    bpeuss.vskuhw("", 58144)
                }
                , {
                    bpeuss.vskuhw("", 60465),
                    bpeuss.vskuhw("", 59129)
                }
                , {
                    bpeuss.vskuhw("", 61751),
                    bpeuss.vskuhw("", 58416)
                }
                , {
                    bpeuss.vskuhw("", 61286),
                    bpeuss.vskuhw("", 59528)
                }
                , {
                    bpeuss.vskuhw("", 63000),
                    bpeuss.vskuhw("", 63067)
                }
                , {
                    bpeuss.vskuhw("", 61930),
                    bpeuss.vskuhw("", 62433)
                }
                , {
                    bpeuss.vskuhw("", 59575),
                    bpeuss.vskuhw("", 60025)
                }
                , {
                    bpeuss.vskuhw("", 60624),
                    bpeuss.vskuhw("", 59046)
                }
                , {
                    bpeuss.vskuhw("", 57959),
                    bpeuss.vskuhw("", 61549)
                }
                , {
                    bpeuss.vskuhw("", 59933),
                    bpeuss.vskuhw("", 63123)
                }
                , {
                    bpeuss.vskuhw("", 63440),
                    bpeuss.vskuhw("", 61863)
                }
                , {
                    bpeuss.vskuhw("", 60361),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 57366),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 61549),
                    bpeuss.vskuhw("", 61839)
                }
                , {
                    bpeuss.vskuhw("", 58481),
                    bpeuss.vskuhw("", 60474)
                }
                , {
                    bpeuss.vskuhw("", 60720),
                    bpeuss.vskuhw("", 60340)
                }
                , {
                    bpeuss.vskuhw("", 61413),
                    bpeuss.vskuhw("", 60265)
                }
                , {
                    bpeuss.vskuhw("", 60027),
                    bpeuss.vskuhw("", 59477)
                }
                , {
                    bpeuss.vskuhw("", 63407),
                    bpeuss.vskuhw("", 61613)
                }
                , {
                    bpeuss.vskuhw("", 59772),
                    bpeuss.vskuhw("", 58121)
                }
                , {
                    bpeuss.vskuhw("", 58662),
                    bpeuss.vskuhw("", 61167)
                }
                , {
                    bpeuss.vskuhw("", 58070),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 57519),
                    bpeuss.vskuhw("", 58866)
                }
                , {
                    bpeuss.vskuhw("", 62881),
                    bpeuss.vskuhw("", 60226)
                }
                , {
                    bpeuss.vskuhw("", 57713),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 60654),
                    bpeuss.vskuhw("", 61893)
                }
                , {
                    bpeuss.vskuhw("", 62672),
                    bpeuss.vskuhw("", 60305)
                }
                , {
                    bpeuss.vskuhw("", 60144),
                    bpeuss.vskuhw("", 60088)
                }
                , {
                    bpeuss.vskuhw("", 61780),
                    bpeuss.vskuhw("", 59282)
                }
                , {
                    bpeuss.vskuhw("", 58488),
                    bpeuss.vskuhw("", 59660)
                }
                , {
                    bpeuss.vskuhw("", 58548),
                    bpeuss.vskuhw("", 59660)
                }
                , {
                    bpeuss.vskuhw("", 60669),
                    bpeuss.vskuhw("", 59497)
                }
                , {
                    bpeuss.vskuhw("", 62167),
                    bpeuss.vskuhw("", 58853)
                }
                , {
                    bpeuss.vskuhw("", 58270),
                    bpeuss.vskuhw("", 61055)
                }
                , {
                    bpeuss.vskuhw("", 62588),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 58988),
                    bpeuss.vskuhw("", 63043)
                }
                , {
                    bpeuss.vskuhw("", 59044),
                    bpeuss.vskuhw("", 63043)
                }
                , {
                    bpeuss.vskuhw("", 57992),
                    bpeuss.vskuhw("", 62694)
                }
                , {
                    bpeuss.vskuhw("", 57824),
                    bpeuss.vskuhw("", 60780)
                }
                , {
                    bpeuss.vskuhw("", 57384),
                    bpeuss.vskuhw("", 63330)
                }
                , {
                    bpeuss.vskuhw("", 61249),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 63564),
                    bpeuss.vskuhw("", 62300)
                }
                , {
                    bpeuss.vskuhw("", 59576),
                    bpeuss.vskuhw("", 60780)
                }
                , {
                    bpeuss.vskuhw("", 59607),
                    bpeuss.vskuhw("", 63330)
                }
                , {
                    bpeuss.vskuhw("", 62800),
                    bpeuss.vskuhw("", 63330)
                }
                , {
                    bpeuss.vskuhw("", 60600),
                    bpeuss.vskuhw("", 62555)
                }
                , {
                    bpeuss.vskuhw("", 62907),
                    bpeuss.vskuhw("", 63578)
                }
                , {
                    bpeuss.vskuhw("", 60376),
                    bpeuss.vskuhw("", 61555)
                }
                , {
                    bpeuss.vskuhw("", 59971),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 62793),
                    bpeuss.vskuhw("", 60348)
                }
                , {
                    bpeuss.vskuhw("", 58877),
                    bpeuss.vskuhw("", 60348)
                }
                , {
                    bpeuss.vskuhw("", 59904),
                    bpeuss.vskuhw("", 60348)
                }
                , {
                    bpeuss.vskuhw("", 60007),
                    bpeuss.vskuhw("", 61636)
                }
                , {
                    bpeuss.vskuhw("", 61739),
                    bpeuss.vskuhw("", 60348)
                }
                , {
                    bpeuss.vskuhw("", 59058),
                    bpeuss.vskuhw("", 62196)
                }
                , {
                    bpeuss.vskuhw("", 62597),
                    bpeuss.vskuhw("", 58878)
                }
                , {
                    bpeuss.vskuhw("", 62658),
                    bpeuss.vskuhw("", 58239)
                }
                , {
                    bpeuss.vskuhw("", 59516),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 63703),
                    bpeuss.vskuhw("", 61846)
                }
                , {
                    bpeuss.vskuhw("", 62892),
                    bpeuss.vskuhw("", 61846)
                }
                , {
                    bpeuss.vskuhw("", 60774),
                    bpeuss.vskuhw("", 59949)
                }
                , {
                    bpeuss.vskuhw("", 63504),
                    bpeuss.vskuhw("", 59949)
                }
                , {
                    bpeuss.vskuhw("", 60562),
                    bpeuss.vskuhw("", 62771)
                }
                , {
                    bpeuss.vskuhw("", 58776),
                    bpeuss.vskuhw("", 59153)
                }
                , {
                    bpeuss.vskuhw("", 60005),
                    bpeuss.vskuhw("", 58078)
                }
                , {
                    bpeuss.vskuhw("", 59560),
                    bpeuss.vskuhw("", 58068)
                }
                , {
                    bpeuss.vskuhw("", 59979),
                    bpeuss.vskuhw("", 58326)
                }
                , {
                    bpeuss.vskuhw("", 62719),
                    bpeuss.vskuhw("", 60827)
                }
                , {
                    bpeuss.vskuhw("", 63445),
                    bpeuss.vskuhw("", 61456)
                }
                , {
                    bpeuss.vskuhw("", 63202),
                    bpeuss.vskuhw("", 57618)
                }
                , {
                    bpeuss.vskuhw("", 60026),
                    bpeuss.vskuhw("", 57866)
                }
                , {
                    bpeuss.vskuhw("", 62509),
                    bpeuss.vskuhw("", 59967)
                }
                , {
                    bpeuss.vskuhw("", 59968),
                    bpeuss.vskuhw("", 58404)
                }
                , {
                    bpeuss.vskuhw("", 57389),
                    bpeuss.vskuhw("", 62170)
                }
                , {
                    bpeuss.vskuhw("", 63530),
                    bpeuss.vskuhw("", 63739)
                }
                , {
                    bpeuss.vskuhw("", 58328),
                    bpeuss.vskuhw("", 59578)
                }
                , {
                    bpeuss.vskuhw("", 61887),
                    bpeuss.vskuhw("", 62537)
                }
                , {
                    bpeuss.vskuhw("", 59083),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 58003),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 63186),
                    bpeuss.vskuhw("", 58605)
                }
                , {
                    bpeuss.vskuhw("", 60970),
                    bpeuss.vskuhw("", 58314)
                }
                , {
                    bpeuss.vskuhw("", 59068),
                    bpeuss.vskuhw("", 58314)
                }
                , {
                    bpeuss.vskuhw("", 60629),
                    bpeuss.vskuhw("", 58314)
                }
                , {
                    bpeuss.vskuhw("", 57663),
                    bpeuss.vskuhw("", 58314)
                }
                , {
                    bpeuss.vskuhw("", 63402),
                    bpeuss.vskuhw("", 58314)
                }
                , {
                    bpeuss.vskuhw("", 57849),
                    bpeuss.vskuhw("", 58965)
                }
                , {
                    bpeuss.vskuhw("", 60024),
                    bpeuss.vskuhw("", 59345)
                }
                , {
                    bpeuss.vskuhw("", 61081),
                    bpeuss.vskuhw("", 62745)
                }
                , {
                    bpeuss.vskuhw("", 61948),
                    bpeuss.vskuhw("", 60749)
                }
                , {
                    bpeuss.vskuhw("", 61363),
                    bpeuss.vskuhw("", 59998)
                }
                , {
                    bpeuss.vskuhw("", 60842),
                    bpeuss.vskuhw("", 61619)
                }
                , {
                    bpeuss.vskuhw("", 63593),
                    bpeuss.vskuhw("", 60319)
                }
                , {
                    bpeuss.vskuhw("", 62329),
                    bpeuss.vskuhw("", 61250)
                }
                , {
                    bpeuss.vskuhw("", 63734),
                    bpeuss.vskuhw("", 60014)
                }
                , {
                    bpeuss.vskuhw("", 58177),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 58651),
                    bpeuss.vskuhw("", 60319)
                }
                , {
                    bpeuss.vskuhw("", 62942),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 61492),
                    bpeuss.vskuhw("", 60897)
                }
                , {
                    bpeuss.vskuhw("", 61532),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 57829),
                    bpeuss.vskuhw("", 59010)
                }
                , {
                    bpeuss.vskuhw("", 58309),
                    bpeuss.vskuhw("", 60014)
                }
                , {
                    bpeuss.vskuhw("", 59971),
                    bpeuss.vskuhw("", 60460)
                }
                , {
                    bpeuss.vskuhw("", 61527),
                    bpeuss.vskuhw("", 60460)
                }
                , {
                    bpeuss.vskuhw("", 61071),
                    bpeuss.vskuhw("", 61261)
                }
                , {
                    bpeuss.vskuhw("", 59824),
                    bpeuss.vskuhw("", 60332)
                }
                , {
                    bpeuss.vskuhw("", 60688),
                    bpeuss.vskuhw("", 61261)
                }
                , {
                    bpeuss.vskuhw("", 61673),
                    bpeuss.vskuhw("", 60914)
                }
                , {
                    bpeuss.vskuhw("", 63394),
                    bpeuss.vskuhw("", 58617)
                }
                , {
                    bpeuss.vskuhw("", 57521),
                    bpeuss.vskuhw("", 62408)
                }
                , {
                    bpeuss.vskuhw("", 62682),
                    bpeuss.vskuhw("", 59068)
                }
                , {
                    bpeuss.vskuhw("", 60352),
                    bpeuss.vskuhw("", 59142)
                }
                , {
                    bpeuss.vskuhw("", 62036),
                    bpeuss.vskuhw("", 61714)
                }
                , {
                    bpeuss.vskuhw("", 63204),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 60008),
                    bpeuss.vskuhw("", 63539)
                }
                , {
                    bpeuss.vskuhw("", 57561),
                    bpeuss.vskuhw("", 61737)
                }
                , {
                    bpeuss.vskuhw("", 58968),
                    bpeuss.vskuhw("", 58614)
                }
                , {
                    bpeuss.vskuhw("", 62160),
                    bpeuss.vskuhw("", 61380)
                }
                , {
                    bpeuss.vskuhw("", 61835),
                    bpeuss.vskuhw("", 61084)
                }
                , {
                    bpeuss.vskuhw("", 60883),
                    bpeuss.vskuhw("", 59294)
                }
                , {
                    bpeuss.vskuhw("", 59771),
                    bpeuss.vskuhw("", 58472)
                }
                , {
                    bpeuss.vskuhw("", 62500),
                    bpeuss.vskuhw("", 63739)
                }
                , {
                    bpeuss.vskuhw("", 60613),
                    bpeuss.vskuhw("", 59998)
                }
                , {
                    bpeuss.vskuhw("", 62597),
                    bpeuss.vskuhw("", 59998)
                }
                , {
                    bpeuss.vskuhw("", 61464),
                    bpeuss.vskuhw("", 59131)
                }
                , {
                    bpeuss.vskuhw("", 60131),
                    bpeuss.vskuhw("", 62721)
                }
                , {
                    bpeuss.vskuhw("", 60836),
                    bpeuss.vskuhw("", 62090)
                }
                , {
                    bpeuss.vskuhw("", 60999),
                    bpeuss.vskuhw("", 61954)
                }
                , {
                    bpeuss.vskuhw("", 62746),
                    bpeuss.vskuhw("", 61954)
                }
                , {
                    bpeuss.vskuhw("", 57660),
                    bpeuss.vskuhw("", 60529)
                }
                , {
                    bpeuss.vskuhw("", 59322),
                    bpeuss.vskuhw("", 58126)
                }
                , {
                    bpeuss.vskuhw("", 60855),
                    bpeuss.vskuhw("", 61861)
                }
                , {
                    bpeuss.vskuhw("", 59903),
                    bpeuss.vskuhw("", 60029)
                }
                , {
                    bpeuss.vskuhw("", 59142),
                    bpeuss.vskuhw("", 61261)
                }
                , {
                    bpeuss.vskuhw("", 59036),
                    bpeuss.vskuhw("", 60332)
                }
                , {
                    bpeuss.vskuhw("", 62217),
                    bpeuss.vskuhw("", 62408)
                }
                , {
                    bpeuss.vskuhw("", 62082),
                    bpeuss.vskuhw("", 58617)
                }
                , {
                    bpeuss.vskuhw("", 59940),
                    bpeuss.vskuhw("", 62408)
                }
                , {
                    bpeuss.vskuhw("", 62102),
                    bpeuss.vskuhw("", 60332)
                }
                , {
                    bpeuss.vskuhw("", 60968),
                    bpeuss.vskuhw("", 60505)
                }
                , {
                    bpeuss.vskuhw("", 60891),
                    bpeuss.vskuhw("", 61261)
                }
                , {
                    bpeuss.vskuhw("", 59799),
                    bpeuss.vskuhw("", 61261)
                }
                , {
                    bpeuss.vskuhw("", 62351),
                    bpeuss.vskuhw("", 60332)
                }
                , {
                    bpeuss.vskuhw("", 58517),
                    bpeuss.vskuhw("", 61261)
                }
                , {
                    bpeuss.vskuhw("", 58012),
                    bpeuss.vskuhw("", 60896)
                }
                , {
                    bpeuss.vskuhw("", 61169),
                    bpeuss.vskuhw("", 60505)
                }
                , {
                    bpeuss.vskuhw("", 58957),
                    bpeuss.vskuhw("", 61261)
                }
                , {
                    bpeuss.vskuhw("", 62785),
                    bpeuss.vskuhw("", 60505)
                }
                , {
                    bpeuss.vskuhw("", 58905),
                    bpeuss.vskuhw("", 60505)
                }
                , {
                    bpeuss.vskuhw("", 63056),
                    bpeuss.vskuhw("", 57643)
                }
                , {
                    bpeuss.vskuhw("", 57670),
                    bpeuss.vskuhw("", 62328)
                }
                , {
                    bpeuss.vskuhw("", 59104),
                    bpeuss.vskuhw("", 58472)
                }
                , {
                    bpeuss.vskuhw("", 61613),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 57577),
                    bpeuss.vskuhw("", 60460)
                }
                , {
                    bpeuss.vskuhw("", 58332),
                    bpeuss.vskuhw("", 60029)
                }
                , {
                    bpeuss.vskuhw("", 58752),
                    bpeuss.vskuhw("", 61893)
                }
                , {
                    bpeuss.vskuhw("", 60647),
                    bpeuss.vskuhw("", 63192)
                }
                , {
                    bpeuss.vskuhw("", 63615),
                    bpeuss.vskuhw("", 59201)
                }
                , {
                    bpeuss.vskuhw("", 57369),
                    bpeuss.vskuhw("", 59201)
                }
                , {
                    bpeuss.vskuhw("", 60587),
                    bpeuss.vskuhw("", 58737)
                }
                , {
                    bpeuss.vskuhw("", 61479),
                    bpeuss.vskuhw("", 61595)
                }
                , {
                    bpeuss.vskuhw("", 60317),
                    bpeuss.vskuhw("", 60988)
                }
                , {
                    bpeuss.vskuhw("", 58135),
                    bpeuss.vskuhw("", 60988)
                }
                , {
                    bpeuss.vskuhw("", 63579),
                    bpeuss.vskuhw("", 60153)
                }
                , {
                    bpeuss.vskuhw("", 63190),
                    bpeuss.vskuhw("", 63632)
                }
                , {
                    bpeuss.vskuhw("", 60302),
                    bpeuss.vskuhw("", 60802)
                }
                , {
                    bpeuss.vskuhw("", 62502),
                    bpeuss.vskuhw("", 63067)
                }
                , {
                    bpeuss.vskuhw("", 57557),
                    bpeuss.vskuhw("", 62753)
                }
                , {
                    bpeuss.vskuhw("", 58655),
                    bpeuss.vskuhw("", 60149)
                }
                , {
                    bpeuss.vskuhw("", 61115),
                    bpeuss.vskuhw("", 60078)
                }
                , {
                    bpeuss.vskuhw("", 62736),
                    bpeuss.vskuhw("", 60078)
                }
                , {
                    bpeuss.vskuhw("", 59063),
                    bpeuss.vskuhw("", 62538)
                }
                , {
                    bpeuss.vskuhw("", 62121),
                    bpeuss.vskuhw("", 57557)
                }
                , {
                    bpeuss.vskuhw("", 60111),
                    bpeuss.vskuhw("", 60433)
                }
                , {
                    bpeuss.vskuhw("", 60232),
                    bpeuss.vskuhw("", 58646)
                }
                , {
                    bpeuss.vskuhw("", 61706),
                    bpeuss.vskuhw("", 60202)
                }
                , {
                    bpeuss.vskuhw("", 60988),
                    bpeuss.vskuhw("", 60078)
                }
                , {
                    bpeuss.vskuhw("", 60807),
                    bpeuss.vskuhw("", 60108)
                }
                , {
                    bpeuss.vskuhw("", 59463),
                    bpeuss.vskuhw("", 61099)
                }
                , {
                    bpeuss.vskuhw("", 58228),
                    bpeuss.vskuhw("", 57890)
                }
                , {
                    bpeuss.vskuhw("", 59385),
                    bpeuss.vskuhw("", 57381)
                }
                , {
                    bpeuss.vskuhw("", 61539),
                    bpeuss.vskuhw("", 59534)
                }
                , {
                    bpeuss.vskuhw("", 60705),
                    bpeuss.vskuhw("", 62096)
                }
                , {
                    bpeuss.vskuhw("", 63602),
                    bpeuss.vskuhw("", 62096)
                }
                , {
                    bpeuss.vskuhw("", 63479),
                    bpeuss.vskuhw("", 63084)
                }
                , {
                    bpeuss.vskuhw("", 60209),
                    bpeuss.vskuhw("", 60360)
                }
                , {
                    bpeuss.vskuhw("", 63099),
                    bpeuss.vskuhw("", 60183)
                }
                , {
                    bpeuss.vskuhw("", 59439),
                    bpeuss.vskuhw("", 57623)
                }
                , {
                    bpeuss.vskuhw("", 59210),
                    bpeuss.vskuhw("", 60860)
                }
                , {
                    bpeuss.vskuhw("", 58429),
                    bpeuss.vskuhw("", 62816)
                }
                , {
                    bpeuss.vskuhw("", 61273),
                    bpeuss.vskuhw("", 63310)
                }
                , {
                    bpeuss.vskuhw("", 60413),
                    bpeuss.vskuhw("", 62615)
                }
                , {
                    bpeuss.vskuhw("", 58975),
                    bpeuss.vskuhw("", 57937)
                }
                , {
                    bpeuss.vskuhw("", 57688),
                    bpeuss.vskuhw("", 62419)
                }
                , {
                    bpeuss.vskuhw("", 59285),
                    bpeuss.vskuhw("", 61893)
                }
                , {
                    bpeuss.vskuhw("", 62456),
                    bpeuss.vskuhw("", 61790)
                }
                , {
                    bpeuss.vskuhw("", 60751),
                    bpeuss.vskuhw("", 58449)
                }
                , {
                    bpeuss.vskuhw("", 60307),
                    bpeuss.vskuhw("", 61985)
                }
                , {
                    bpeuss.vskuhw("", 60352),
                    bpeuss.vskuhw("", 61985)
                }
                , {
                    bpeuss.vskuhw("", 61693),
                    bpeuss.vskuhw("", 57633)
                }
                , {
                    bpeuss.vskuhw("", 58553),
                    bpeuss.vskuhw("", 62676)
                }
                , {
                    bpeuss.vskuhw("", 57684),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 60997),
                    bpeuss.vskuhw("", 61542)
                }
                , {
                    bpeuss.vskuhw("", 59861),
                    bpeuss.vskuhw("", 61846)
                }
                , {
                    bpeuss.vskuhw("", 62727),
                    bpeuss.vskuhw("", 61846)
                }
                , {
                    bpeuss.vskuhw("", 59753),
                    bpeuss.vskuhw("", 59817)
                }
                , {
                    bpeuss.vskuhw("", 61780),
                    bpeuss.vskuhw("", 59817)
                }
                , {
                    bpeuss.vskuhw("", 59447),
                    bpeuss.vskuhw("", 58779)
                }
                , {
                    bpeuss.vskuhw("", 60548),
                    bpeuss.vskuhw("", 59817)
                }
                , {
                    bpeuss.vskuhw("", 57849),
                    bpeuss.vskuhw("", 59817)
                }
                , {
                    bpeuss.vskuhw("", 58672),
                    bpeuss.vskuhw("", 59817)
                }
                , {
                    bpeuss.vskuhw("", 57593),
                    bpeuss.vskuhw("", 61151)
                }
                , {
                    bpeuss.vskuhw("", 62669),
                    bpeuss.vskuhw("", 58770)
                }
                , {
                    bpeuss.vskuhw("", 62365),
                    bpeuss.vskuhw("", 57751)
                }
                , {
                    bpeuss.vskuhw("", 60364),
                    bpeuss.vskuhw("", 63416)
                }
                , {
                    bpeuss.vskuhw("", 62518),
                    bpeuss.vskuhw("", 62841)
                }
                , {
                    bpeuss.vskuhw("", 63554),
                    bpeuss.vskuhw("", 61391)
                }
                , {
                    bpeuss.vskuhw("", 62603),
                    bpeuss.vskuhw("", 57751)
                }
                , {
                    bpeuss.vskuhw("", 60983),
                    bpeuss.vskuhw("", 57450)
                }
                , {
                    bpeuss.vskuhw("", 60645),
                    bpeuss.vskuhw("", 58761)
                }
                , {
                    bpeuss.vskuhw("", 58767),
                    bpeuss.vskuhw("", 57751)
                }
                , {
                    bpeuss.vskuhw("", 59149),
                    bpeuss.vskuhw("", 60513)
                }
                , {
                    bpeuss.vskuhw("", 60329),
                    bpeuss.vskuhw("", 57435)
                }
                , {
                    bpeuss.vskuhw("", 59179),
                    bpeuss.vskuhw("", 57751)
                }
                , {
                    bpeuss.vskuhw("", 61872),
                    bpeuss.vskuhw("", 63581)
                }
                , {
                    bpeuss.vskuhw("", 61973),
                    bpeuss.vskuhw("", 61383)
                }
                , {
                    bpeuss.vskuhw("", 62124),
                    bpeuss.vskuhw("", 60123)
                }
                , {
                    bpeuss.vskuhw("", 62716),
                    bpeuss.vskuhw("", 60135)
                }
                , {
                    bpeuss.vskuhw("", 62560),
                    bpeuss.vskuhw("", 62472)
                }
                , {
                    bpeuss.vskuhw("", 59041),
                    bpeuss.vskuhw("", 60183)
                }
                , {
                    bpeuss.vskuhw("", 60868),
                    bpeuss.vskuhw("", 60025)
                }
                , {
                    bpeuss.vskuhw("", 62142),
                    bpeuss.vskuhw("", 60907)
                }
                , {
                    bpeuss.vskuhw("", 58136),
                    bpeuss.vskuhw("", 58077)
                }
                , {
                    bpeuss.vskuhw("", 60289),
                    bpeuss.vskuhw("", 63186)
                }
                , {
                    bpeuss.vskuhw("", 59952),
                    bpeuss.vskuhw("", 57751)
                }
                , {
                    bpeuss.vskuhw("", 59972),
                    bpeuss.vskuhw("", 59371)
                }
                , {
                    bpeuss.vskuhw("", 57606),
                    bpeuss.vskuhw("", 58942)
                }
                , {
                    bpeuss.vskuhw("", 60843),
                    bpeuss.vskuhw("", 60558)
                }
                , {
                    bpeuss.vskuhw("", 62495),
                    bpeuss.vskuhw("", 60113)
                }
                , {
                    bpeuss.vskuhw("", 61713),
                    bpeuss.vskuhw("", 60113)
                }
                , {
                    bpeuss.vskuhw("", 61851),
                    bpeuss.vskuhw("", 61783)
                }
                , {
                    bpeuss.vskuhw("", 63176),
                    bpeuss.vskuhw("", 58811)
                }
                , {
                    bpeuss.vskuhw("", 59239),
                    bpeuss.vskuhw("", 61783)
                }
                , {
                    bpeuss.vskuhw("", 62479),
                    bpeuss.vskuhw("", 61783)
                }
                , {
                    bpeuss.vskuhw("", 61611),
                    bpeuss.vskuhw("", 61861)
                }
                , {
                    bpeuss.vskuhw("", 60304),
                    bpeuss.vskuhw("", 57737)
                }
                , {
                    bpeuss.vskuhw("", 61748),
                    bpeuss.vskuhw("", 57737)
                }
                , {
                    bpeuss.vskuhw("", 60529),
                    bpeuss.vskuhw("", 58742)
                }
                , {
                    bpeuss.vskuhw("", 61031),
                    bpeuss.vskuhw("", 57792)
                }
                , {
                    bpeuss.vskuhw("", 62453),
                    bpeuss.vskuhw("", 58708)
                }
                , {
                    bpeuss.vskuhw("", 61789),
                    bpeuss.vskuhw("", 59104)
                }
                , {
                    bpeuss.vskuhw("", 63713),
                    bpeuss.vskuhw("", 59347)
                }
                , {
                    bpeuss.vskuhw("", 58619),
                    bpeuss.vskuhw("", 60899)
                }
                , {
                    bpeuss.vskuhw("", 62630),
                    bpeuss.vskuhw("", 60429)
                }
                , {
                    bpeuss.vskuhw("", 63348),
                    bpeuss.vskuhw("", 57737)
                }
                , {
                    bpeuss.vskuhw("", 57891),
                    bpeuss.vskuhw("", 57737)
                }
                , {
                    bpeuss.vskuhw("", 59582),
                    bpeuss.vskuhw("", 59061)
                }
                , {
                    bpeuss.vskuhw("", 63005),
                    bpeuss.vskuhw("", 58299)
                }
                , {
                    bpeuss.vskuhw("", 63490),
                    bpeuss.vskuhw("", 63481)
                }
                , {
                    bpeuss.vskuhw("", 58360),
                    bpeuss.vskuhw("", 63605)
                }
                , {
                    bpeuss.vskuhw("", 63121),
                    bpeuss.vskuhw("", 60063)
                }
                , {
                    bpeuss.vskuhw("", 58961),
                    bpeuss.vskuhw("", 58451)
                }
                , {
                    bpeuss.vskuhw("", 57885),
                    bpeuss.vskuhw("", 60878)
                }
                , {
                    bpeuss.vskuhw("", 60446),
                    bpeuss.vskuhw("", 60878)
                }
                , {
                    bpeuss.vskuhw("", 58001),
                    bpeuss.vskuhw("", 60878)
                }
                , {
                    bpeuss.vskuhw("", 63312),
                    bpeuss.vskuhw("", 58823)
                }
                , {
                    bpeuss.vskuhw("", 63606),
                    bpeuss.vskuhw("", 59684)
                }
                , {
                    bpeuss.vskuhw("", 60266),
                    bpeuss.vskuhw("", 57418)
                }
                , {
                    bpeuss.vskuhw("", 61478),
                    bpeuss.vskuhw("", 63254)
                }
                , {
                    bpeuss.vskuhw("", 57628),
                    bpeuss.vskuhw("", 57395)
                }
                , {
                    bpeuss.vskuhw("", 59538),
                    bpeuss.vskuhw("", 63319)
                }
                , {
                    bpeuss.vskuhw("", 61041),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 58276),
                    bpeuss.vskuhw("", 62257)
                }
                , {
                    bpeuss.vskuhw("", 59051),
                    bpeuss.vskuhw("", 58815)
                }
                , {
                    bpeuss.vskuhw("", 63156),
                    bpeuss.vskuhw("", 61288)
                }
                , {
                    bpeuss.vskuhw("", 58752),
                    bpeuss.vskuhw("", 58942)
                }
                , {
                    bpeuss.vskuhw("", 61316),
                    bpeuss.vskuhw("", 59513)
                }
                , {
                    bpeuss.vskuhw("", 59741),
                    bpeuss.vskuhw("", 62254)
                }
                , {
                    bpeuss.vskuhw("", 61090),
                    bpeuss.vskuhw("", 59079)
                }
                , {
                    bpeuss.vskuhw("", 62850),
                    bpeuss.vskuhw("", 59079)
                }
                , {
                    bpeuss.vskuhw("", 61252),
                    bpeuss.vskuhw("", 62856)
                }
                , {
                    bpeuss.vskuhw("", 58315),
                    bpeuss.vskuhw("", 57812)
                }
                , {
                    bpeuss.vskuhw("", 59503),
                    bpeuss.vskuhw("", 60348)
                }
                , {
                    bpeuss.vskuhw("", 62957),
                    bpeuss.vskuhw("", 60154)
                }
                , {
                    bpeuss.vskuhw("", 59615),
                    bpeuss.vskuhw("", 58472)
                }
                , {
                    bpeuss.vskuhw("", 60752),
                    bpeuss.vskuhw("", 58899)
                }
                , {
                    bpeuss.vskuhw("", 60509),
                    bpeuss.vskuhw("", 63390)
                }
                , {
                    bpeuss.vskuhw("", 58396),
                    bpeuss.vskuhw("", 63390)
                }
                , {
                    bpeuss.vskuhw("", 59347),
                    bpeuss.vskuhw("", 63390)
                }
                , {
                    bpeuss.vskuhw("", 59620),
                    bpeuss.vskuhw("", 63390)
                }
                , {
                    bpeuss.vskuhw("", 59239),
                    bpeuss.vskuhw("", 63093)
                }
                , {
                    bpeuss.vskuhw("", 60500),
                    bpeuss.vskuhw("", 59651)
                }
                , {
                    bpeuss.vskuhw("", 62856),
                    bpeuss.vskuhw("", 59651)
                }
                , {
                    bpeuss.vskuhw("", 60680),
                    bpeuss.vskuhw("", 63339)
                }
                , {
                    bpeuss.vskuhw("", 61357),
                    bpeuss.vskuhw("", 57631)
                }
                , {
                    bpeuss.vskuhw("", 62381),
                    bpeuss.vskuhw("", 59534)
                }
                , {
                    bpeuss.vskuhw("", 61970),
                    bpeuss.vskuhw("", 58793)
                }
                , {
                    bpeuss.vskuhw("", 62386),
                    bpeuss.vskuhw("", 60654)
                }
                , {
                    bpeuss.vskuhw("", 58601),
                    bpeuss.vskuhw("", 60654)
                }
                , {
                    bpeuss.vskuhw("", 63573),
                    bpeuss.vskuhw("", 60078)
                }
                , {
                    bpeuss.vskuhw("", 60205),
                    bpeuss.vskuhw("", 58741)
                }
                , {
                    bpeuss.vskuhw("", 60003),
                    bpeuss.vskuhw("", 61615)
                }
                , {
                    bpeuss.vskuhw("", 63527),
                    bpeuss.vskuhw("", 58389)
                }
                , {
                    bpeuss.vskuhw("", 58787),
                    bpeuss.vskuhw("", 57384)
                }
                , {
                    bpeuss.vskuhw("", 57982),
                    bpeuss.vskuhw("", 60758)
                }
                , {
                    bpeuss.vskuhw("", 61037),
                    bpeuss.vskuhw("", 58424)
                }
                , {
                    bpeuss.vskuhw("", 59769),
                    bpeuss.vskuhw("", 60438)
                }
                , {
                    bpeuss.vskuhw("", 61214),
                    bpeuss.vskuhw("", 60348)
                }
                , {
                    bpeuss.vskuhw("", 62559),
                    bpeuss.vskuhw("", 60758)
                }
                , {
                    bpeuss.vskuhw("", 61962),
                    bpeuss.vskuhw("", 63109)
                }
                , {
                    bpeuss.vskuhw("", 59802),
                    bpeuss.vskuhw("", 57868)
                }
                , {
                    bpeuss.vskuhw("", 62537),
                    bpeuss.vskuhw("", 63638)
                }
                , {
                    bpeuss.vskuhw("", 58970),
                    bpeuss.vskuhw("", 60316)
                }
                , {
                    bpeuss.vskuhw("", 61668),
                    bpeuss.vskuhw("", 57485)
                }
                , {
                    bpeuss.vskuhw("", 60394),
                    bpeuss.vskuhw("", 58343)
                }
                , {
                    bpeuss.vskuhw("", 63602),
                    bpeuss.vskuhw("", 57904)
                }
                , {
                    bpeuss.vskuhw("", 59739),
                    bpeuss.vskuhw("", 63481)
                }
                , {
                    bpeuss.vskuhw("", 57640),
                    bpeuss.vskuhw("", 62617)
                }
                , {
                    bpeuss.vskuhw("", 63417),
                    bpeuss.vskuhw("", 63659)
                }
                , {
                    bpeuss.vskuhw("", 59225),
                    bpeuss.vskuhw("", 62943)
                }
                , {
                    bpeuss.vskuhw("", 58278),
                    bpeuss.vskuhw("", 61731)
                }
                , {
                    bpeuss.vskuhw("", 62171),
                    bpeuss.vskuhw("", 62456)
                }
                , {
                    bpeuss.vskuhw("", 61896),
                    bpeuss.vskuhw("", 60371)
                }
                , {
                    bpeuss.vskuhw("", 63224),
                    bpeuss.vskuhw("", 60371)
                }
                , {
                    bpeuss.vskuhw("", 57866),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 58151),
                    bpeuss.vskuhw("", 57737)
                }
                , {
                    bpeuss.vskuhw("", 59865),
                    bpeuss.vskuhw("", 61705)
                }
                , {
                    bpeuss.vskuhw("", 58634),
                    bpeuss.vskuhw("", 61705)
                }
                , {
                    bpeuss.vskuhw("", 58850),
                    bpeuss.vskuhw("", 63481)
                }
                , {
                    bpeuss.vskuhw("", 59125),
                    bpeuss.vskuhw("", 60707)
                }
                , {
                    bpeuss.vskuhw("", 58699),
                    bpeuss.vskuhw("", 63232)
                }
                , {
                    bpeuss.vskuhw("", 58042),
                    bpeuss.vskuhw("", 58529)
                }
                , {
                    bpeuss.vskuhw("", 62715),
                    bpeuss.vskuhw("", 62020)
                }
                , {
                    bpeuss.vskuhw("", 59029),
                    bpeuss.vskuhw("", 57968)
                }
                , {
                    bpeuss.vskuhw("", 62464),
                    bpeuss.vskuhw("", 61956)
                }
                , {
                    bpeuss.vskuhw("", 60001),
                    bpeuss.vskuhw("", 59477)
                }
                , {
                    bpeuss.vskuhw("", 59157),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 62630),
                    bpeuss.vskuhw("", 58673)
                }
                , {
                    bpeuss.vskuhw("", 61764),
                    bpeuss.vskuhw("", 60846)
                }
                , {
                    bpeuss.vskuhw("", 61050),
                    bpeuss.vskuhw("", 60260)
                }
                , {
                    bpeuss.vskuhw("", 58794),
                    bpeuss.vskuhw("", 60260)
                }
                , {
                    bpeuss.vskuhw("", 60715),
                    bpeuss.vskuhw("", 62901)
                }
                , {
                    bpeuss.vskuhw("", 63165),
                    bpeuss.vskuhw("", 60260)
                }
                , {
                    bpeuss.vskuhw("", 62852),
                    bpeuss.vskuhw("", 60260)
                }
                , {
                    bpeuss.vskuhw("", 59004),
                    bpeuss.vskuhw("", 62731)
                }
                , {
                    bpeuss.vskuhw("", 57425),
                    bpeuss.vskuhw("", 58405)
                }
                , {
                    bpeuss.vskuhw("", 57619),
                    bpeuss.vskuhw("", 58405)
                }
                , {
                    bpeuss.vskuhw("", 58335),
                    bpeuss.vskuhw("", 57827)
                }
                , {
                    bpeuss.vskuhw("", 58090),
                    bpeuss.vskuhw("", 59271)
                }
                , {
                    bpeuss.vskuhw("", 63383),
                    bpeuss.vskuhw("", 59271)
                }
                , {
                    bpeuss.vskuhw("", 60610),
                    bpeuss.vskuhw("", 63081)
                }
                , {
                    bpeuss.vskuhw("", 62317),
                    bpeuss.vskuhw("", 62313)
                }
                , {
                    bpeuss.vskuhw("", 60144),
                    bpeuss.vskuhw("", 61106)
                }
                , {
                    bpeuss.vskuhw("", 58537),
                    bpeuss.vskuhw("", 61822)
                }
                , {
                    bpeuss.vskuhw("", 59136),
                    bpeuss.vskuhw("", 61112)
                }
                , {
                    bpeuss.vskuhw("", 61379),
                    bpeuss.vskuhw("", 61112)
                }
                , {
                    bpeuss.vskuhw("", 60447),
                    bpeuss.vskuhw("", 62426)
                }
                , {
                    bpeuss.vskuhw("", 61051),
                    bpeuss.vskuhw("", 60768)
                }
                , {
                    bpeuss.vskuhw("", 60183),
                    bpeuss.vskuhw("", 58525)
                }
                , {
                    bpeuss.vskuhw("", 62562),
                    bpeuss.vskuhw("", 58077)
                }
                , {
                    bpeuss.vskuhw("", 59517),
                    bpeuss.vskuhw("", 63382)
                }
                , {
                    bpeuss.vskuhw("", 60079),
                    bpeuss.vskuhw("", 63255)
                }
                , {
                    bpeuss.vskuhw("", 61453),
                    bpeuss.vskuhw("", 60034)
                }
                , {
                    bpeuss.vskuhw("", 58243),
                    bpeuss.vskuhw("", 63255)
                }
                , {
                    bpeuss.vskuhw("", 59695),
                    bpeuss.vskuhw("", 60981)
                }
                , {
                    bpeuss.vskuhw("", 58316),
                    bpeuss.vskuhw("", 59458)
                }
                , {
                    bpeuss.vskuhw("", 59585),
                    bpeuss.vskuhw("", 58480)
                }
                , {
                    bpeuss.vskuhw("", 59725),
                    bpeuss.vskuhw("", 58480)
                }
                , {
                    bpeuss.vskuhw("", 63084),
                    bpeuss.vskuhw("", 58480)
                }
                , {
                    bpeuss.vskuhw("", 58140),
                    bpeuss.vskuhw("", 58616)
                }
                , {
                    bpeuss.vskuhw("", 57581),
                    bpeuss.vskuhw("", 62012)
                }
                , {
                    bpeuss.vskuhw("", 61094),
                    bpeuss.vskuhw("", 62848)
                }
                , {
                    bpeuss.vskuhw("", 60605),
                    bpeuss.vskuhw("", 63712)
                }
                , {
                    bpeuss.vskuhw("", 59645),
                    bpeuss.vskuhw("", 59514)
                }
                , {
                    bpeuss.vskuhw("", 61821),
                    bpeuss.vskuhw("", 63502)
                }
                , {
                    bpeuss.vskuhw("", 61720),
                    bpeuss.vskuhw("", 59549)
                }
                , {
                    bpeuss.vskuhw("", 61882),
                    bpeuss.vskuhw("", 59549)
                }
                , {
                    bpeuss.vskuhw("", 61077),
                    bpeuss.vskuhw("", 61169)
                }
                , {
                    bpeuss.vskuhw("", 58966),
                    bpeuss.vskuhw("", 61641)
                }
                , {
                    bpeuss.vskuhw("", 60015),
                    bpeuss.vskuhw("", 62848)
                }
                , {
                    bpeuss.vskuhw("", 62512),
                    bpeuss.vskuhw("", 62726)
                }
                , {
                    bpeuss.vskuhw("", 61202),
                    bpeuss.vskuhw("", 59549)
                }
                , {
                    bpeuss.vskuhw("", 59715),
                    bpeuss.vskuhw("", 63485)
                }
                , {
                    bpeuss.vskuhw("", 60852),
                    bpeuss.vskuhw("", 58498)
                }
                , {
                    bpeuss.vskuhw("", 58405),
                    bpeuss.vskuhw("", 63730)
                }
                , {
                    bpeuss.vskuhw("", 61194),
                    bpeuss.vskuhw("", 60889)
                }
                , {
                    bpeuss.vskuhw("", 60107),
                    bpeuss.vskuhw("", 59529)
                }
                , {
                    bpeuss.vskuhw("", 59172),
                    bpeuss.vskuhw("", 58576)
                }
                , {
                    bpeuss.vskuhw("", 58128),
                    bpeuss.vskuhw("", 60397)
                }
                , {
                    bpeuss.vskuhw("", 58747),
                    bpeuss.vskuhw("", 62382)
                }
                , {
                    bpeuss.vskuhw("", 58374),
                    bpeuss.vskuhw("", 60639)
                }
                , {
                    bpeuss.vskuhw("", 61568),
                    bpeuss.vskuhw("", 62848)
                }
                , {
                    bpeuss.vskuhw("", 58950),
                    bpeuss.vskuhw("", 57802)
                }
                , {
                    bpeuss.vskuhw("", 57999),
                    bpeuss.vskuhw("", 57802)
                }
                , {
                    bpeuss.vskuhw("", 63653),
                    bpeuss.vskuhw("", 57802)
                }
                , {
                    bpeuss.vskuhw("", 63058),
                    bpeuss.vskuhw("", 57802)
                }
                , {
                    bpeuss.vskuhw("", 59395),
                    bpeuss.vskuhw("", 59549)
                }
                , {
                    bpeuss.vskuhw("", 59570),
                    bpeuss.vskuhw("", 58268)
                }
                , {
                    bpeuss.vskuhw("", 61003),
                    bpeuss.vskuhw("", 57542)
                }
                , {
                    bpeuss.vskuhw("", 62031),
                    bpeuss.vskuhw("", 57485)
                }
                , {
                    bpeuss.vskuhw("", 57743),
                    bpeuss.vskuhw("", 57484)
                }
                , {
                    bpeuss.vskuhw("", 60085),
                    bpeuss.vskuhw("", 60870)
                }
                , {
                    bpeuss.vskuhw("", 59040),
                    bpeuss.vskuhw("", 57511)
                }
                , {
                    bpeuss.vskuhw("", 62219),
                    bpeuss.vskuhw("", 58741)
                }
                , {
                    bpeuss.vskuhw("", 60121),
                    bpeuss.vskuhw("", 62029)
                }
                , {
                    bpeuss.vskuhw("", 57802),
                    bpeuss.vskuhw("", 58623)
                }
                , {
                    bpeuss.vskuhw("", 58127),
                    bpeuss.vskuhw("", 61393)
                }
                , {
                    bpeuss.vskuhw("", 57792),
                    bpeuss.vskuhw("", 60915)
                }
                , {
                    bpeuss.vskuhw("", 60870),
                    bpeuss.vskuhw("", 57552)
                }
                , {
                    bpeuss.vskuhw("", 57841),
                    bpeuss.vskuhw("", 61613)
                }
                , {
                    bpeuss.vskuhw("", 63594),
                    bpeuss.vskuhw("", 58191)
                }
                , {
                    bpeuss.vskuhw("", 63006),
                    bpeuss.vskuhw("", 59383)
                }
                , {
                    bpeuss.vskuhw("", 60625),
                    bpeuss.vskuhw("", 61798)
                }
                , {
                    bpeuss.vskuhw("", 57347),
                    bpeuss.vskuhw("", 60936)
                }
                , {
                    bpeuss.vskuhw("", 63685),
                    bpeuss.vskuhw("", 61159)
                }
                , {
                    bpeuss.vskuhw("", 63007),
                    bpeuss.vskuhw("", 60808)
                }
                , {
                    bpeuss.vskuhw("", 61028),
                    bpeuss.vskuhw("", 59301)
                }
                , {
                    bpeuss.vskuhw("", 58845),
                    bpeuss.vskuhw("", 59301)
                }
                , {
                    bpeuss.vskuhw("", 57933),
                    bpeuss.vskuhw("", 61174)
                }
                , {
                    bpeuss.vskuhw("", 63291),
                    bpeuss.vskuhw("", 58673)
                }
                , {
                    bpeuss.vskuhw("", 60345),
                    bpeuss.vskuhw("", 61090)
                }
                , {
                    bpeuss.vskuhw("", 57894),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 59522),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 62497),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 57367),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 58977),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 63172),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 60214),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 58775),
                    bpeuss.vskuhw("", 58673)
                }
                , {
                    bpeuss.vskuhw("", 61113),
                    bpeuss.vskuhw("", 62258)
                }
                , {
                    bpeuss.vskuhw("", 63684),
                    bpeuss.vskuhw("", 57982)
                }
                , {
                    bpeuss.vskuhw("", 59498),
                    bpeuss.vskuhw("", 62675)
                }
                , {
                    bpeuss.vskuhw("", 59645),
                    bpeuss.vskuhw("", 58673)
                }
                , {
                    bpeuss.vskuhw("", 58954),
                    bpeuss.vskuhw("", 58426)
                }
                , {
                    bpeuss.vskuhw("", 57807),
                    bpeuss.vskuhw("", 60899)
                }
                , {
                    bpeuss.vskuhw("", 63584),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 62842),
                    bpeuss.vskuhw("", 62508)
                }
                , {
                    bpeuss.vskuhw("", 61878),
                    bpeuss.vskuhw("", 58897)
                }
                , {
                    bpeuss.vskuhw("", 57945),
                    bpeuss.vskuhw("", 57511)
                }
                , {
                    bpeuss.vskuhw("", 60551),
                    bpeuss.vskuhw("", 60882)
                }
                , {
                    bpeuss.vskuhw("", 60563),
                    bpeuss.vskuhw("", 61613)
                }
                , {
                    bpeuss.vskuhw("", 63132),
                    bpeuss.vskuhw("", 60976)
                }
                , {
                    bpeuss.vskuhw("", 60651),
                    bpeuss.vskuhw("", 61516)
                }
                , {
                    bpeuss.vskuhw("", 60894),
                    bpeuss.vskuhw("", 60774)
                }
                , {
                    bpeuss.vskuhw("", 58144),
                    bpeuss.vskuhw("", 62704)
                }
                , {
                    bpeuss.vskuhw("", 61680),
                    bpeuss.vskuhw("", 61151)
                }
                , {
                    bpeuss.vskuhw("", 61913),
                    bpeuss.vskuhw("", 57511)
                }
                , {
                    bpeuss.vskuhw("", 61556),
                    bpeuss.vskuhw("", 57511)
                }
                , {
                    bpeuss.vskuhw("", 59816),
                    bpeuss.vskuhw("", 57511)
                }
                , {
                    bpeuss.vskuhw("", 59430),
                    bpeuss.vskuhw("", 60628)
                }
                , {
                    bpeuss.vskuhw("", 58966),
                    bpeuss.vskuhw("", 61691)
                }
                , {
                    bpeuss.vskuhw("", 62844),
                    bpeuss.vskuhw("", 57937)
                }
                , {
                    bpeuss.vskuhw("", 62078),
                    bpeuss.vskuhw("", 57737)
                }
                , {
                    bpeuss.vskuhw("", 58262),
                    bpeuss.vskuhw("", 61768)
                }
                , {
                    bpeuss.vskuhw("", 58186),
                    bpeuss.vskuhw("", 60347)
                }
            };
        }
    }
}
