/*
 * Lists every recognition data set the program can select, and tags each member with a
 * LanguageAssetInfo attribute that holds five arguments: the member's own name, a relative
 * traineddata path, a dotted IronOcr.Languages grouping name, and two booleans. Most languages and
 * scripts come as a triple that shares one file stem. The plain member reads from tessdata, the
 * Best member from tessdata_best and the Fast member from tessdata_fast. Script-level members end
 * in Alphabet and read from a script subfolder, two members read from an additional folder, and
 * Custom closes the list with no attribute. No member sets an explicit value, so each member's
 * integer is its position in the list, and reordering or inserting members changes those integers.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr
{
    /// <summary>
    /// Because no member is given an explicit value, the underlying int starts at zero and counts
    /// up in declaration order. Afrikaans is 0, AfrikaansBest is 1, AfrikaansFast is 2 and Amharic
    /// is 3. The values run to 485 for YorubaFast and 486 for Custom, which makes 487 members.
    /// Inserting or removing a member moves every member after it by one. That affects any code
    /// that stores, sends or compares the number rather than the name.
    /// </summary>
    internal enum OcrLanguage
    {
        /// <summary>
        /// The attribute takes five arguments, in this order. First, a string that repeats the
        /// member name, here Afrikaans. Second, a verbatim path with backslash separators, relative
        /// to a data root, here tessdata\afr.traineddata. Third, a dotted name shared by every
        /// member of the same language, here IronOcr.Languages.Afrikaans. The last two are
        /// booleans, and this plain tessdata entry passes true for both.
        /// </summary>
        [LanguageAssetInfo("Afrikaans", @"tessdata\afr.traineddata", "IronOcr.Languages.Afrikaans", true, true)]
        Afrikaans,
        /// <summary>
        /// A Best member changes only the top folder to tessdata_best and keeps the file stem, so
        /// AfrikaansBest resolves to tessdata_best\afr.traineddata. Every Best and every Fast
        /// member in the list passes true and then false. A fifth argument of true therefore
        /// appears only on plain tessdata entries and on MICR from the additional folder, and never
        /// on a script path.
        /// </summary>
        [LanguageAssetInfo("AfrikaansBest", @"tessdata_best\afr.traineddata", "IronOcr.Languages.Afrikaans", true, false)]
        AfrikaansBest,
        /// <summary>
        /// A Fast member uses tessdata_fast with the same stem and the same grouping name. The
        /// three Afrikaans members therefore differ only in folder and in the fifth argument. If
        /// the stem is edited in one member of a triple and not in the other two, the triple will
        /// point at different data files.
        /// </summary>
        [LanguageAssetInfo("AfrikaansFast", @"tessdata_fast\afr.traineddata", "IronOcr.Languages.Afrikaans", true, false)]
        AfrikaansFast,
        /// <summary>
        /// The file stem is a short lowercase code, not the English name, so the link between a
        /// member and its file exists only in this string: Amharic reads amh.traineddata. Its
        /// grouping, IronOcr.Languages.Amharic, is a different name from
        /// IronOcr.Languages.Ethiopic, which the EthiopicAlphabet script triple uses further down.
        /// </summary>
        [LanguageAssetInfo("Amharic", @"tessdata\amh.traineddata", "IronOcr.Languages.Amharic", true, true)]
        Amharic,
        [LanguageAssetInfo("AmharicBest", @"tessdata_best\amh.traineddata", "IronOcr.Languages.Amharic", true, false)]
        AmharicBest,
        [LanguageAssetInfo("AmharicFast", @"tessdata_fast\amh.traineddata", "IronOcr.Languages.Amharic", true, false)]
        AmharicFast,
        /// <summary>
        /// The plain Arabic entry passes false as the fifth argument. A plain tessdata entry does
        /// not imply true on its own; the flag is set language by language. Anyone adding a
        /// language must choose it per entry rather than copy it from a neighbour.
        /// </summary>
        [LanguageAssetInfo("Arabic", @"tessdata\ara.traineddata", "IronOcr.Languages.Arabic", true, false)]
        Arabic,
        [LanguageAssetInfo("ArabicBest", @"tessdata_best\ara.traineddata", "IronOcr.Languages.Arabic", true, false)]
        ArabicBest,
        [LanguageAssetInfo("ArabicFast", @"tessdata_fast\ara.traineddata", "IronOcr.Languages.Arabic", true, false)]
        ArabicFast,
        /// <summary>
        /// This is the first script-level triple. The Alphabet suffix in the member name maps to a
        /// script subfolder under each root and to a capitalised stem, so ArabicAlphabetBest reads
        /// tessdata_best\script\Arabic.traineddata. It shares IronOcr.Languages.Arabic with the
        /// ara-based triple above, so that grouping name covers six members and two distinct files.
        /// </summary>
        [LanguageAssetInfo("ArabicAlphabet", @"tessdata\script\Arabic.traineddata", "IronOcr.Languages.Arabic", true, false)]
        ArabicAlphabet,
        [LanguageAssetInfo("ArabicAlphabetBest", @"tessdata_best\script\Arabic.traineddata", "IronOcr.Languages.Arabic", true, false)]
        ArabicAlphabetBest,
        [LanguageAssetInfo("ArabicAlphabetFast", @"tessdata_fast\script\Arabic.traineddata", "IronOcr.Languages.Arabic", true, false)]
        ArabicAlphabetFast,
        /// <summary>
        /// Entries are ordered by file stem compared without regard to case, not by member name.
        /// The script stem Armenian sorts after Arabic and before asm. That is why the Armenian
        /// language triple, whose stem is hye, sits far below next to Hungarian, while still
        /// sharing IronOcr.Languages.Armenian with this triple. Following this rule keeps the list
        /// searchable, but any insertion still renumbers the members after it.
        /// </summary>
        [LanguageAssetInfo("ArmenianAlphabet", @"tessdata\script\Armenian.traineddata", "IronOcr.Languages.Armenian", true, false)]
        ArmenianAlphabet,
        [LanguageAssetInfo("ArmenianAlphabetBest", @"tessdata_best\script\Armenian.traineddata", "IronOcr.Languages.Armenian", true, false)]
        ArmenianAlphabetBest,
        [LanguageAssetInfo("ArmenianAlphabetFast", @"tessdata_fast\script\Armenian.traineddata", "IronOcr.Languages.Armenian", true, false)]
        ArmenianAlphabetFast,
        /// <summary>
        /// Assamese uses stem asm and passes false as the fifth argument on its plain entry. Its
        /// grouping name, IronOcr.Languages.Assamese, belongs to these three members alone, so
        /// Assamese has no script-level triple of its own in this list.
        /// </summary>
        [LanguageAssetInfo("Assamese", @"tessdata\asm.traineddata", "IronOcr.Languages.Assamese", true, false)]
        Assamese,
        [LanguageAssetInfo("AssameseBest", @"tessdata_best\asm.traineddata", "IronOcr.Languages.Assamese", true, false)]
        AssameseBest,
        [LanguageAssetInfo("AssameseFast", @"tessdata_fast\asm.traineddata", "IronOcr.Languages.Assamese", true, false)]
        AssameseFast,
        /// <summary>
        /// Azerbaijani and AzerbaijaniCyrillic below both use IronOcr.Languages.Azerbaijani but
        /// read different files, aze and aze_cyrl. One grouping name can therefore cover several
        /// data files. Any code that keys on the grouping name alone would find six members here,
        /// not three.
        /// </summary>
        [LanguageAssetInfo("Azerbaijani", @"tessdata\aze.traineddata", "IronOcr.Languages.Azerbaijani", true, true)]
        Azerbaijani,
        [LanguageAssetInfo("AzerbaijaniBest", @"tessdata_best\aze.traineddata", "IronOcr.Languages.Azerbaijani", true, false)]
        AzerbaijaniBest,
        [LanguageAssetInfo("AzerbaijaniFast", @"tessdata_fast\aze.traineddata", "IronOcr.Languages.Azerbaijani", true, false)]
        AzerbaijaniFast,
        /// <summary>
        /// The _cyrl stem sorts directly after aze because aze is a prefix of it, and the member
        /// name spells the suffix out as Cyrillic. Both plain entries in this grouping pass true,
        /// true, while their four Best and Fast siblings pass true, false.
        /// </summary>
        [LanguageAssetInfo("AzerbaijaniCyrillic", @"tessdata\aze_cyrl.traineddata", "IronOcr.Languages.Azerbaijani", true, true)]
        AzerbaijaniCyrillic,
        [LanguageAssetInfo("AzerbaijaniCyrillicBest", @"tessdata_best\aze_cyrl.traineddata", "IronOcr.Languages.Azerbaijani", true, false)]
        AzerbaijaniCyrillicBest,
        [LanguageAssetInfo("AzerbaijaniCyrillicFast", @"tessdata_fast\aze_cyrl.traineddata", "IronOcr.Languages.Azerbaijani", true, false)]
        AzerbaijaniCyrillicFast,
        /// <summary>
        /// Belarusian follows the usual triple pattern with stem bel. Its plain entry passes true,
        /// true and the tessdata_best and tessdata_fast copies pass true, false, all under
        /// IronOcr.Languages.Belarusian.
        /// </summary>
        [LanguageAssetInfo("Belarusian", @"tessdata\bel.traineddata", "IronOcr.Languages.Belarusian", true, true)]
        Belarusian,
        [LanguageAssetInfo("BelarusianBest", @"tessdata_best\bel.traineddata", "IronOcr.Languages.Belarusian", true, false)]
        BelarusianBest,
        [LanguageAssetInfo("BelarusianFast", @"tessdata_fast\bel.traineddata", "IronOcr.Languages.Belarusian", true, false)]
        BelarusianFast,
        /// <summary>
        /// The plain Bengali entry passes false as the fifth argument. The BengaliAlphabet triple
        /// that follows reads script\Bengali.traineddata under the same IronOcr.Languages.Bengali
        /// grouping, so the grouping spans six members and two stems.
        /// </summary>
        [LanguageAssetInfo("Bengali", @"tessdata\ben.traineddata", "IronOcr.Languages.Bengali", true, false)]
        Bengali,
        [LanguageAssetInfo("BengaliBest", @"tessdata_best\ben.traineddata", "IronOcr.Languages.Bengali", true, false)]
        BengaliBest,
        [LanguageAssetInfo("BengaliFast", @"tessdata_fast\ben.traineddata", "IronOcr.Languages.Bengali", true, false)]
        BengaliFast,
        [LanguageAssetInfo("BengaliAlphabet", @"tessdata\script\Bengali.traineddata", "IronOcr.Languages.Bengali", true, false)]
        BengaliAlphabet,
        [LanguageAssetInfo("BengaliAlphabetBest", @"tessdata_best\script\Bengali.traineddata", "IronOcr.Languages.Bengali", true, false)]
        BengaliAlphabetBest,
        [LanguageAssetInfo("BengaliAlphabetFast", @"tessdata_fast\script\Bengali.traineddata", "IronOcr.Languages.Bengali", true, false)]
        BengaliAlphabetFast,
        /// <summary>
        /// Tibetan reads stem bod. It therefore sorts between the Bengali script entries and
        /// Bosnian, even though its member name starts with T. Its script triple, TibetanAlphabet,
        /// appears near the end of the list under the same IronOcr.Languages.Tibetan grouping.
        /// </summary>
        [LanguageAssetInfo("Tibetan", @"tessdata\bod.traineddata", "IronOcr.Languages.Tibetan", true, false)]
        Tibetan,
        [LanguageAssetInfo("TibetanBest", @"tessdata_best\bod.traineddata", "IronOcr.Languages.Tibetan", true, false)]
        TibetanBest,
        [LanguageAssetInfo("TibetanFast", @"tessdata_fast\bod.traineddata", "IronOcr.Languages.Tibetan", true, false)]
        TibetanFast,
        [LanguageAssetInfo("Bosnian", @"tessdata\bos.traineddata", "IronOcr.Languages.Bosnian", true, true)]
        Bosnian,
        [LanguageAssetInfo("BosnianBest", @"tessdata_best\bos.traineddata", "IronOcr.Languages.Bosnian", true, false)]
        BosnianBest,
        [LanguageAssetInfo("BosnianFast", @"tessdata_fast\bos.traineddata", "IronOcr.Languages.Bosnian", true, false)]
        BosnianFast,
        [LanguageAssetInfo("Breton", @"tessdata\bre.traineddata", "IronOcr.Languages.Breton", true, false)]
        Breton,
        [LanguageAssetInfo("BretonBest", @"tessdata_best\bre.traineddata", "IronOcr.Languages.Breton", true, false)]
        BretonBest,
        [LanguageAssetInfo("BretonFast", @"tessdata_fast\bre.traineddata", "IronOcr.Languages.Breton", true, false)]
        BretonFast,
        [LanguageAssetInfo("Bulgarian", @"tessdata\bul.traineddata", "IronOcr.Languages.Bulgarian", true, true)]
        Bulgarian,
        [LanguageAssetInfo("BulgarianBest", @"tessdata_best\bul.traineddata", "IronOcr.Languages.Bulgarian", true, false)]
        BulgarianBest,
        [LanguageAssetInfo("BulgarianFast", @"tessdata_fast\bul.traineddata", "IronOcr.Languages.Bulgarian", true, false)]
        BulgarianFast,
        /// <summary>
        /// The script stem keeps its underscore, Canadian_Aboriginal, while the member and grouping
        /// names drop it. The grouping IronOcr.Languages.CanadianAboriginal is separate from
        /// IronOcr.Languages.Inuktitut, which the iku triple uses.
        /// </summary>
        [LanguageAssetInfo("CanadianAboriginalAlphabet", @"tessdata\script\Canadian_Aboriginal.traineddata", "IronOcr.Languages.CanadianAboriginal", true, false)]
        CanadianAboriginalAlphabet,
        [LanguageAssetInfo("CanadianAboriginalAlphabetBest", @"tessdata_best\script\Canadian_Aboriginal.traineddata", "IronOcr.Languages.CanadianAboriginal", true, false)]
        CanadianAboriginalAlphabetBest,
        [LanguageAssetInfo("CanadianAboriginalAlphabetFast", @"tessdata_fast\script\Canadian_Aboriginal.traineddata", "IronOcr.Languages.CanadianAboriginal", true, false)]
        CanadianAboriginalAlphabetFast,
        [LanguageAssetInfo("Catalan", @"tessdata\cat.traineddata", "IronOcr.Languages.Catalan", true, true)]
        Catalan,
        [LanguageAssetInfo("CatalanBest", @"tessdata_best\cat.traineddata", "IronOcr.Languages.Catalan", true, false)]
        CatalanBest,
        [LanguageAssetInfo("CatalanFast", @"tessdata_fast\cat.traineddata", "IronOcr.Languages.Catalan", true, false)]
        CatalanFast,
        [LanguageAssetInfo("Cebuano", @"tessdata\ceb.traineddata", "IronOcr.Languages.Cebuano", true, true)]
        Cebuano,
        [LanguageAssetInfo("CebuanoBest", @"tessdata_best\ceb.traineddata", "IronOcr.Languages.Cebuano", true, false)]
        CebuanoBest,
        [LanguageAssetInfo("CebuanoFast", @"tessdata_fast\ceb.traineddata", "IronOcr.Languages.Cebuano", true, false)]
        CebuanoFast,
        /// <summary>
        /// Czech reads ces, which puts it after Cebuano (ceb) and before the Cherokee script
        /// triple, because sorting is by stem. All three Czech members use IronOcr.Languages.Czech.
        /// </summary>
        [LanguageAssetInfo("Czech", @"tessdata\ces.traineddata", "IronOcr.Languages.Czech", true, true)]
        Czech,
        [LanguageAssetInfo("CzechBest", @"tessdata_best\ces.traineddata", "IronOcr.Languages.Czech", true, false)]
        CzechBest,
        [LanguageAssetInfo("CzechFast", @"tessdata_fast\ces.traineddata", "IronOcr.Languages.Czech", true, false)]
        CzechFast,
        /// <summary>
        /// CherokeeAlphabet sits before the Chinese entries, while the Cherokee language triple
        /// (stem chr) sits after them. The script stem Cherokee sorts before chi_sim, and chr sorts
        /// after chi_tra_vert. Both triples share IronOcr.Languages.Cherokee.
        /// </summary>
        [LanguageAssetInfo("CherokeeAlphabet", @"tessdata\script\Cherokee.traineddata", "IronOcr.Languages.Cherokee", true, false)]
        CherokeeAlphabet,
        [LanguageAssetInfo("CherokeeAlphabetBest", @"tessdata_best\script\Cherokee.traineddata", "IronOcr.Languages.Cherokee", true, false)]
        CherokeeAlphabetBest,
        [LanguageAssetInfo("CherokeeAlphabetFast", @"tessdata_fast\script\Cherokee.traineddata", "IronOcr.Languages.Cherokee", true, false)]
        CherokeeAlphabetFast,
        /// <summary>
        /// Four Chinese data sets, chi_sim, chi_sim_vert, chi_tra and chi_tra_vert, each come in
        /// three qualities. That gives twelve members under the single grouping
        /// IronOcr.Languages.Chinese. Only the two horizontal plain entries, ChineseSimplified and
        /// ChineseTraditional, pass true as the fifth argument.
        /// </summary>
        [LanguageAssetInfo("ChineseSimplified", @"tessdata\chi_sim.traineddata", "IronOcr.Languages.Chinese", true, true)]
        ChineseSimplified,
        [LanguageAssetInfo("ChineseSimplifiedBest", @"tessdata_best\chi_sim.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseSimplifiedBest,
        [LanguageAssetInfo("ChineseSimplifiedFast", @"tessdata_fast\chi_sim.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseSimplifiedFast,
        /// <summary>
        /// Vertical variants are separate files with a _vert stem suffix, and the member name
        /// carries Vertical after the language. The vertical plain entry passes false as the fifth
        /// argument, unlike its horizontal counterpart.
        /// </summary>
        [LanguageAssetInfo("ChineseSimplifiedVertical", @"tessdata\chi_sim_vert.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseSimplifiedVertical,
        [LanguageAssetInfo("ChineseSimplifiedVerticalBest", @"tessdata_best\chi_sim_vert.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseSimplifiedVerticalBest,
        [LanguageAssetInfo("ChineseSimplifiedVerticalFast", @"tessdata_fast\chi_sim_vert.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseSimplifiedVerticalFast,
        [LanguageAssetInfo("ChineseTraditional", @"tessdata\chi_tra.traineddata", "IronOcr.Languages.Chinese", true, true)]
        ChineseTraditional,
        [LanguageAssetInfo("ChineseTraditionalBest", @"tessdata_best\chi_tra.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseTraditionalBest,
        [LanguageAssetInfo("ChineseTraditionalFast", @"tessdata_fast\chi_tra.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseTraditionalFast,
        /// <summary>
        /// The traditional vertical set mirrors the simplified one: chi_tra_vert under all three
        /// roots, IronOcr.Languages.Chinese throughout, and true, false on every member.
        /// </summary>
        [LanguageAssetInfo("ChineseTraditionalVertical", @"tessdata\chi_tra_vert.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseTraditionalVertical,
        [LanguageAssetInfo("ChineseTraditionalVerticalBest", @"tessdata_best\chi_tra_vert.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseTraditionalVerticalBest,
        [LanguageAssetInfo("ChineseTraditionalVerticalFast", @"tessdata_fast\chi_tra_vert.traineddata", "IronOcr.Languages.Chinese", true, false)]
        ChineseTraditionalVerticalFast,
        /// <summary>
        /// The plain Cherokee entry passes true, true. The script triple above passes true, false
        /// on all three members, so two members that share a grouping name can carry different
        /// fifth arguments.
        /// </summary>
        [LanguageAssetInfo("Cherokee", @"tessdata\chr.traineddata", "IronOcr.Languages.Cherokee", true, true)]
        Cherokee,
        [LanguageAssetInfo("CherokeeBest", @"tessdata_best\chr.traineddata", "IronOcr.Languages.Cherokee", true, false)]
        CherokeeBest,
        [LanguageAssetInfo("CherokeeFast", @"tessdata_fast\chr.traineddata", "IronOcr.Languages.Cherokee", true, false)]
        CherokeeFast,
        [LanguageAssetInfo("Corsican", @"tessdata\cos.traineddata", "IronOcr.Languages.Corsican", true, false)]
        Corsican,
        [LanguageAssetInfo("CorsicanBest", @"tessdata_best\cos.traineddata", "IronOcr.Languages.Corsican", true, false)]
        CorsicanBest,
        [LanguageAssetInfo("CorsicanFast", @"tessdata_fast\cos.traineddata", "IronOcr.Languages.Corsican", true, false)]
        CorsicanFast,
        /// <summary>
        /// Welsh reads cym. That is why it sits between Corsican (cos) and the Cyrillic script
        /// triple rather than among the names beginning with W.
        /// </summary>
        [LanguageAssetInfo("Welsh", @"tessdata\cym.traineddata", "IronOcr.Languages.Welsh", true, true)]
        Welsh,
        [LanguageAssetInfo("WelshBest", @"tessdata_best\cym.traineddata", "IronOcr.Languages.Welsh", true, false)]
        WelshBest,
        [LanguageAssetInfo("WelshFast", @"tessdata_fast\cym.traineddata", "IronOcr.Languages.Welsh", true, false)]
        WelshFast,
        /// <summary>
        /// CyrillicAlphabet has its own grouping, IronOcr.Languages.Cyrillic. It does not share a
        /// grouping with Russian, Bulgarian, Ukrainian or the other Cyrillic-script languages, each
        /// of which keeps its own grouping name.
        /// </summary>
        [LanguageAssetInfo("CyrillicAlphabet", @"tessdata\script\Cyrillic.traineddata", "IronOcr.Languages.Cyrillic", true, false)]
        CyrillicAlphabet,
        [LanguageAssetInfo("CyrillicAlphabetBest", @"tessdata_best\script\Cyrillic.traineddata", "IronOcr.Languages.Cyrillic", true, false)]
        CyrillicAlphabetBest,
        [LanguageAssetInfo("CyrillicAlphabetFast", @"tessdata_fast\script\Cyrillic.traineddata", "IronOcr.Languages.Cyrillic", true, false)]
        CyrillicAlphabetFast,
        /// <summary>
        /// Danish is the first grouping to include a Fraktur member. The dan triple and
        /// DanishFraktur below all use IronOcr.Languages.Danish, which gives four members rather
        /// than three.
        /// </summary>
        [LanguageAssetInfo("Danish", @"tessdata\dan.traineddata", "IronOcr.Languages.Danish", true, true)]
        Danish,
        [LanguageAssetInfo("DanishBest", @"tessdata_best\dan.traineddata", "IronOcr.Languages.Danish", true, false)]
        DanishBest,
        [LanguageAssetInfo("DanishFast", @"tessdata_fast\dan.traineddata", "IronOcr.Languages.Danish", true, false)]
        DanishFast,
        /// <summary>
        /// DanishFraktur is one of four members whose fourth argument is false; the others are
        /// GermanFraktur, MICR and SlovakFraktur. All four pass true as the fifth argument. It has
        /// no Best or Fast sibling. DanishFraktur is 87, so German, which follows, is 88.
        /// </summary>
        [LanguageAssetInfo("DanishFraktur", @"tessdata\dan_frak.traineddata", "IronOcr.Languages.Danish", false, true)]
        DanishFraktur,
        /// <summary>
        /// German is 88, GermanBest 89 and GermanFast 90. The lone GermanFraktur entry that follows
        /// makes it 91, and DevanagariAlphabet starts at 92.
        /// </summary>
        [LanguageAssetInfo("German", @"tessdata\deu.traineddata", "IronOcr.Languages.German", true, true)]
        German,
        [LanguageAssetInfo("GermanBest", @"tessdata_best\deu.traineddata", "IronOcr.Languages.German", true, false)]
        GermanBest,
        [LanguageAssetInfo("GermanFast", @"tessdata_fast\deu.traineddata", "IronOcr.Languages.German", true, false)]
        GermanFast,
        /// <summary>
        /// GermanFraktur is another single tessdata entry that passes false, true. Its stem
        /// deu_frak sorts after deu and before the Devanagari script stem. The member stays under
        /// IronOcr.Languages.German rather than the IronOcr.Languages.Fraktur grouping that
        /// FrakturAlphabet uses.
        /// </summary>
        [LanguageAssetInfo("GermanFraktur", @"tessdata\deu_frak.traineddata", "IronOcr.Languages.German", false, true)]
        GermanFraktur,
        /// <summary>
        /// DevanagariAlphabet uses its own grouping. It is separate from Hindi, Marathi, Nepali and
        /// Sanskrit, each of which has its own language triple and grouping name.
        /// </summary>
        [LanguageAssetInfo("DevanagariAlphabet", @"tessdata\script\Devanagari.traineddata", "IronOcr.Languages.Devanagari", true, false)]
        DevanagariAlphabet,
        [LanguageAssetInfo("DevanagariAlphabetBest", @"tessdata_best\script\Devanagari.traineddata", "IronOcr.Languages.Devanagari", true, false)]
        DevanagariAlphabetBest,
        [LanguageAssetInfo("DevanagariAlphabetFast", @"tessdata_fast\script\Devanagari.traineddata", "IronOcr.Languages.Devanagari", true, false)]
        DevanagariAlphabetFast,
        /// <summary>
        /// Divehi reads div under IronOcr.Languages.Divehi. The Thaana script triple near the end
        /// uses a different grouping name, IronOcr.Languages.Thaana.
        /// </summary>
        [LanguageAssetInfo("Divehi", @"tessdata\div.traineddata", "IronOcr.Languages.Divehi", true, false)]
        Divehi,
        [LanguageAssetInfo("DivehiBest", @"tessdata_best\div.traineddata", "IronOcr.Languages.Divehi", true, false)]
        DivehiBest,
        [LanguageAssetInfo("DivehiFast", @"tessdata_fast\div.traineddata", "IronOcr.Languages.Divehi", true, false)]
        DivehiFast,
        [LanguageAssetInfo("Dzongkha", @"tessdata\dzo.traineddata", "IronOcr.Languages.Dzongkha", true, false)]
        Dzongkha,
        [LanguageAssetInfo("DzongkhaBest", @"tessdata_best\dzo.traineddata", "IronOcr.Languages.Dzongkha", true, false)]
        DzongkhaBest,
        [LanguageAssetInfo("DzongkhaFast", @"tessdata_fast\dzo.traineddata", "IronOcr.Languages.Dzongkha", true, false)]
        DzongkhaFast,
        /// <summary>
        /// Greek reads ell. The GreekAlphabet script triple later also uses
        /// IronOcr.Languages.Greek, which makes six members, while AncientGreek (grc) has a
        /// grouping of its own.
        /// </summary>
        [LanguageAssetInfo("Greek", @"tessdata\ell.traineddata", "IronOcr.Languages.Greek", true, true)]
        Greek,
        [LanguageAssetInfo("GreekBest", @"tessdata_best\ell.traineddata", "IronOcr.Languages.Greek", true, false)]
        GreekBest,
        [LanguageAssetInfo("GreekFast", @"tessdata_fast\ell.traineddata", "IronOcr.Languages.Greek", true, false)]
        GreekFast,
        /// <summary>
        /// By position, English is 104, EnglishBest is 105 and EnglishFast is 106. MiddleEnglish
        /// below reads enm and has its own grouping, IronOcr.Languages.MiddleEnglish, so the two do
        /// not share a name even though their stems differ by one letter.
        /// </summary>
        [LanguageAssetInfo("English", @"tessdata\eng.traineddata", "IronOcr.Languages.English", true, true)]
        English,
        [LanguageAssetInfo("EnglishBest", @"tessdata_best\eng.traineddata", "IronOcr.Languages.English", true, false)]
        EnglishBest,
        [LanguageAssetInfo("EnglishFast", @"tessdata_fast\eng.traineddata", "IronOcr.Languages.English", true, false)]
        EnglishFast,
        [LanguageAssetInfo("MiddleEnglish", @"tessdata\enm.traineddata", "IronOcr.Languages.MiddleEnglish", true, true)]
        MiddleEnglish,
        [LanguageAssetInfo("MiddleEnglishBest", @"tessdata_best\enm.traineddata", "IronOcr.Languages.MiddleEnglish", true, false)]
        MiddleEnglishBest,
        [LanguageAssetInfo("MiddleEnglishFast", @"tessdata_fast\enm.traineddata", "IronOcr.Languages.MiddleEnglish", true, false)]
        MiddleEnglishFast,
        [LanguageAssetInfo("Esperanto", @"tessdata\epo.traineddata", "IronOcr.Languages.Esperanto", true, true)]
        Esperanto,
        [LanguageAssetInfo("EsperantoBest", @"tessdata_best\epo.traineddata", "IronOcr.Languages.Esperanto", true, false)]
        EsperantoBest,
        [LanguageAssetInfo("EsperantoFast", @"tessdata_fast\epo.traineddata", "IronOcr.Languages.Esperanto", true, false)]
        EsperantoFast,
        [LanguageAssetInfo("Estonian", @"tessdata\est.traineddata", "IronOcr.Languages.Estonian", true, true)]
        Estonian,
        [LanguageAssetInfo("EstonianBest", @"tessdata_best\est.traineddata", "IronOcr.Languages.Estonian", true, false)]
        EstonianBest,
        [LanguageAssetInfo("EstonianFast", @"tessdata_fast\est.traineddata", "IronOcr.Languages.Estonian", true, false)]
        EstonianFast,
        /// <summary>
        /// EthiopicAlphabet uses IronOcr.Languages.Ethiopic. That grouping is separate from Amharic
        /// and Tigrinya, which keep their own language groupings, and all three Ethiopic members
        /// pass true, false.
        /// </summary>
        [LanguageAssetInfo("EthiopicAlphabet", @"tessdata\script\Ethiopic.traineddata", "IronOcr.Languages.Ethiopic", true, false)]
        EthiopicAlphabet,
        [LanguageAssetInfo("EthiopicAlphabetBest", @"tessdata_best\script\Ethiopic.traineddata", "IronOcr.Languages.Ethiopic", true, false)]
        EthiopicAlphabetBest,
        [LanguageAssetInfo("EthiopicAlphabetFast", @"tessdata_fast\script\Ethiopic.traineddata", "IronOcr.Languages.Ethiopic", true, false)]
        EthiopicAlphabetFast,
        [LanguageAssetInfo("Basque", @"tessdata\eus.traineddata", "IronOcr.Languages.Basque", true, true)]
        Basque,
        [LanguageAssetInfo("BasqueBest", @"tessdata_best\eus.traineddata", "IronOcr.Languages.Basque", true, false)]
        BasqueBest,
        [LanguageAssetInfo("BasqueFast", @"tessdata_fast\eus.traineddata", "IronOcr.Languages.Basque", true, false)]
        BasqueFast,
        [LanguageAssetInfo("Faroese", @"tessdata\fao.traineddata", "IronOcr.Languages.Faroese", true, false)]
        Faroese,
        [LanguageAssetInfo("FaroeseBest", @"tessdata_best\fao.traineddata", "IronOcr.Languages.Faroese", true, false)]
        FaroeseBest,
        [LanguageAssetInfo("FaroeseFast", @"tessdata_fast\fao.traineddata", "IronOcr.Languages.Faroese", true, false)]
        FaroeseFast,
        /// <summary>
        /// Persian uses stem fas and passes false as the fifth argument on its plain entry.
        /// Filipino (fil) and Tagalog (tgl) further on each have separate groupings.
        /// </summary>
        [LanguageAssetInfo("Persian", @"tessdata\fas.traineddata", "IronOcr.Languages.Persian", true, false)]
        Persian,
        [LanguageAssetInfo("PersianBest", @"tessdata_best\fas.traineddata", "IronOcr.Languages.Persian", true, false)]
        PersianBest,
        [LanguageAssetInfo("PersianFast", @"tessdata_fast\fas.traineddata", "IronOcr.Languages.Persian", true, false)]
        PersianFast,
        [LanguageAssetInfo("Filipino", @"tessdata\fil.traineddata", "IronOcr.Languages.Filipino", true, false)]
        Filipino,
        [LanguageAssetInfo("FilipinoBest", @"tessdata_best\fil.traineddata", "IronOcr.Languages.Filipino", true, false)]
        FilipinoBest,
        [LanguageAssetInfo("FilipinoFast", @"tessdata_fast\fil.traineddata", "IronOcr.Languages.Filipino", true, false)]
        FilipinoFast,
        [LanguageAssetInfo("Finnish", @"tessdata\fin.traineddata", "IronOcr.Languages.Finnish", true, true)]
        Finnish,
        [LanguageAssetInfo("FinnishBest", @"tessdata_best\fin.traineddata", "IronOcr.Languages.Finnish", true, false)]
        FinnishBest,
        [LanguageAssetInfo("FinnishFast", @"tessdata_fast\fin.traineddata", "IronOcr.Languages.Finnish", true, false)]
        FinnishFast,
        /// <summary>
        /// Financial is the first member read from an additional folder rather than a tessdata
        /// root, and it has no Best or Fast sibling. It is 134, placed between FinnishFast and
        /// French because financial sorts after fin and before fra. It passes true, false, the same
        /// pair every Best and Fast member uses.
        /// </summary>
        [LanguageAssetInfo("Financial", @"additional\financial.traineddata", "IronOcr.Languages.Financial", true, false)]
        Financial,
        /// <summary>
        /// French is 135, FrenchBest 136 and FrenchFast 137, one place later than the count would
        /// give without the single Financial entry.
        /// </summary>
        [LanguageAssetInfo("French", @"tessdata\fra.traineddata", "IronOcr.Languages.French", true, true)]
        French,
        [LanguageAssetInfo("FrenchBest", @"tessdata_best\fra.traineddata", "IronOcr.Languages.French", true, false)]
        FrenchBest,
        [LanguageAssetInfo("FrenchFast", @"tessdata_fast\fra.traineddata", "IronOcr.Languages.French", true, false)]
        FrenchFast,
        /// <summary>
        /// IronOcr.Languages.Fraktur groups only these three script members. The Danish, German and
        /// Slovak Fraktur entries stay under their own language groupings. The script stem Fraktur
        /// sorts after fra and before frk.
        /// </summary>
        [LanguageAssetInfo("FrakturAlphabet", @"tessdata\script\Fraktur.traineddata", "IronOcr.Languages.Fraktur", true, false)]
        FrakturAlphabet,
        [LanguageAssetInfo("FrakturAlphabetBest", @"tessdata_best\script\Fraktur.traineddata", "IronOcr.Languages.Fraktur", true, false)]
        FrakturAlphabetBest,
        [LanguageAssetInfo("FrakturAlphabetFast", @"tessdata_fast\script\Fraktur.traineddata", "IronOcr.Languages.Fraktur", true, false)]
        FrakturAlphabetFast,
        /// <summary>
        /// Frankish reads frk, and MiddleFrench below reads frm. Each has its own grouping name,
        /// and both plain entries pass true, true.
        /// </summary>
        [LanguageAssetInfo("Frankish", @"tessdata\frk.traineddata", "IronOcr.Languages.Frankish", true, true)]
        Frankish,
        [LanguageAssetInfo("FrankishBest", @"tessdata_best\frk.traineddata", "IronOcr.Languages.Frankish", true, false)]
        FrankishBest,
        [LanguageAssetInfo("FrankishFast", @"tessdata_fast\frk.traineddata", "IronOcr.Languages.Frankish", true, false)]
        FrankishFast,
        [LanguageAssetInfo("MiddleFrench", @"tessdata\frm.traineddata", "IronOcr.Languages.MiddleFrench", true, true)]
        MiddleFrench,
        [LanguageAssetInfo("MiddleFrenchBest", @"tessdata_best\frm.traineddata", "IronOcr.Languages.MiddleFrench", true, false)]
        MiddleFrenchBest,
        [LanguageAssetInfo("MiddleFrenchFast", @"tessdata_fast\frm.traineddata", "IronOcr.Languages.MiddleFrench", true, false)]
        MiddleFrenchFast,
        [LanguageAssetInfo("WesternFrisian", @"tessdata\fry.traineddata", "IronOcr.Languages.WesternFrisian", true, false)]
        WesternFrisian,
        [LanguageAssetInfo("WesternFrisianBest", @"tessdata_best\fry.traineddata", "IronOcr.Languages.WesternFrisian", true, false)]
        WesternFrisianBest,
        [LanguageAssetInfo("WesternFrisianFast", @"tessdata_fast\fry.traineddata", "IronOcr.Languages.WesternFrisian", true, false)]
        WesternFrisianFast,
        /// <summary>
        /// The Georgian script stem sorts right after fry, far from the kat-based Georgian and
        /// GeorgianOld triples. All nine of these members share IronOcr.Languages.Georgian.
        /// </summary>
        [LanguageAssetInfo("GeorgianAlphabet", @"tessdata\script\Georgian.traineddata", "IronOcr.Languages.Georgian", true, false)]
        GeorgianAlphabet,
        [LanguageAssetInfo("GeorgianAlphabetBest", @"tessdata_best\script\Georgian.traineddata", "IronOcr.Languages.Georgian", true, false)]
        GeorgianAlphabetBest,
        [LanguageAssetInfo("GeorgianAlphabetFast", @"tessdata_fast\script\Georgian.traineddata", "IronOcr.Languages.Georgian", true, false)]
        GeorgianAlphabetFast,
        /// <summary>
        /// ScottishGaelic (gla), Irish (gle) and Galician (glg) sit together because their stems
        /// are adjacent. Only the plain Irish and plain Galician entries pass true as the fifth
        /// argument.
        /// </summary>
        [LanguageAssetInfo("ScottishGaelic", @"tessdata\gla.traineddata", "IronOcr.Languages.ScottishGaelic", true, false)]
        ScottishGaelic,
        [LanguageAssetInfo("ScottishGaelicBest", @"tessdata_best\gla.traineddata", "IronOcr.Languages.ScottishGaelic", true, false)]
        ScottishGaelicBest,
        [LanguageAssetInfo("ScottishGaelicFast", @"tessdata_fast\gla.traineddata", "IronOcr.Languages.ScottishGaelic", true, false)]
        ScottishGaelicFast,
        [LanguageAssetInfo("Irish", @"tessdata\gle.traineddata", "IronOcr.Languages.Irish", true, true)]
        Irish,
        [LanguageAssetInfo("IrishBest", @"tessdata_best\gle.traineddata", "IronOcr.Languages.Irish", true, false)]
        IrishBest,
        [LanguageAssetInfo("IrishFast", @"tessdata_fast\gle.traineddata", "IronOcr.Languages.Irish", true, false)]
        IrishFast,
        [LanguageAssetInfo("Galician", @"tessdata\glg.traineddata", "IronOcr.Languages.Galician", true, true)]
        Galician,
        [LanguageAssetInfo("GalicianBest", @"tessdata_best\glg.traineddata", "IronOcr.Languages.Galician", true, false)]
        GalicianBest,
        [LanguageAssetInfo("GalicianFast", @"tessdata_fast\glg.traineddata", "IronOcr.Languages.Galician", true, false)]
        GalicianFast,
        /// <summary>
        /// AncientGreek reads grc and has its own grouping. Its stem sorts before the Greek script
        /// stem, which places the two Greek-related sets next to each other here.
        /// </summary>
        [LanguageAssetInfo("AncientGreek", @"tessdata\grc.traineddata", "IronOcr.Languages.AncientGreek", true, true)]
        AncientGreek,
        [LanguageAssetInfo("AncientGreekBest", @"tessdata_best\grc.traineddata", "IronOcr.Languages.AncientGreek", true, false)]
        AncientGreekBest,
        [LanguageAssetInfo("AncientGreekFast", @"tessdata_fast\grc.traineddata", "IronOcr.Languages.AncientGreek", true, false)]
        AncientGreekFast,
        [LanguageAssetInfo("GreekAlphabet", @"tessdata\script\Greek.traineddata", "IronOcr.Languages.Greek", true, false)]
        GreekAlphabet,
        [LanguageAssetInfo("GreekAlphabetBest", @"tessdata_best\script\Greek.traineddata", "IronOcr.Languages.Greek", true, false)]
        GreekAlphabetBest,
        [LanguageAssetInfo("GreekAlphabetFast", @"tessdata_fast\script\Greek.traineddata", "IronOcr.Languages.Greek", true, false)]
        GreekAlphabetFast,
        /// <summary>
        /// Gujarati combines a guj triple and a script\Gujarati triple under
        /// IronOcr.Languages.Gujarati. That is six members, and every one passes true, false.
        /// </summary>
        [LanguageAssetInfo("Gujarati", @"tessdata\guj.traineddata", "IronOcr.Languages.Gujarati", true, false)]
        Gujarati,
        [LanguageAssetInfo("GujaratiBest", @"tessdata_best\guj.traineddata", "IronOcr.Languages.Gujarati", true, false)]
        GujaratiBest,
        [LanguageAssetInfo("GujaratiFast", @"tessdata_fast\guj.traineddata", "IronOcr.Languages.Gujarati", true, false)]
        GujaratiFast,
        [LanguageAssetInfo("GujaratiAlphabet", @"tessdata\script\Gujarati.traineddata", "IronOcr.Languages.Gujarati", true, false)]
        GujaratiAlphabet,
        [LanguageAssetInfo("GujaratiAlphabetBest", @"tessdata_best\script\Gujarati.traineddata", "IronOcr.Languages.Gujarati", true, false)]
        GujaratiAlphabetBest,
        [LanguageAssetInfo("GujaratiAlphabetFast", @"tessdata_fast\script\Gujarati.traineddata", "IronOcr.Languages.Gujarati", true, false)]
        GujaratiAlphabetFast,
        /// <summary>
        /// GurmukhiAlphabet has its own grouping, IronOcr.Languages.Gurmukhi. Panjabi, whose stem
        /// is pan, sits further down under IronOcr.Languages.Panjabi.
        /// </summary>
        [LanguageAssetInfo("GurmukhiAlphabet", @"tessdata\script\Gurmukhi.traineddata", "IronOcr.Languages.Gurmukhi", true, false)]
        GurmukhiAlphabet,
        [LanguageAssetInfo("GurmukhiAlphabetBest", @"tessdata_best\script\Gurmukhi.traineddata", "IronOcr.Languages.Gurmukhi", true, false)]
        GurmukhiAlphabetBest,
        [LanguageAssetInfo("GurmukhiAlphabetFast", @"tessdata_fast\script\Gurmukhi.traineddata", "IronOcr.Languages.Gurmukhi", true, false)]
        GurmukhiAlphabetFast,
        /// <summary>
        /// The Hangul script and its vertical form share IronOcr.Languages.Hangul. That is separate
        /// from IronOcr.Languages.Korean, which the kor and kor_vert triples use.
        /// </summary>
        [LanguageAssetInfo("HangulAlphabet", @"tessdata\script\Hangul.traineddata", "IronOcr.Languages.Hangul", true, false)]
        HangulAlphabet,
        [LanguageAssetInfo("HangulAlphabetBest", @"tessdata_best\script\Hangul.traineddata", "IronOcr.Languages.Hangul", true, false)]
        HangulAlphabetBest,
        [LanguageAssetInfo("HangulAlphabetFast", @"tessdata_fast\script\Hangul.traineddata", "IronOcr.Languages.Hangul", true, false)]
        HangulAlphabetFast,
        /// <summary>
        /// Here Vertical comes before Alphabet in the member name, HangulVerticalAlphabet, while
        /// the stem uses a _vert suffix: script\Hangul_vert.traineddata under each root.
        /// </summary>
        [LanguageAssetInfo("HangulVerticalAlphabet", @"tessdata\script\Hangul_vert.traineddata", "IronOcr.Languages.Hangul", true, false)]
        HangulVerticalAlphabet,
        [LanguageAssetInfo("HangulVerticalAlphabetBest", @"tessdata_best\script\Hangul_vert.traineddata", "IronOcr.Languages.Hangul", true, false)]
        HangulVerticalAlphabetBest,
        [LanguageAssetInfo("HangulVerticalAlphabetFast", @"tessdata_fast\script\Hangul_vert.traineddata", "IronOcr.Languages.Hangul", true, false)]
        HangulVerticalAlphabetFast,
        /// <summary>
        /// The HanS and HanT stems, each with a _vert form, make four triples, or twelve members,
        /// under IronOcr.Languages.Han. The member names spell the S and T as Simplified and
        /// Traditional.
        /// </summary>
        [LanguageAssetInfo("HanSimplifiedAlphabet", @"tessdata\script\HanS.traineddata", "IronOcr.Languages.Han", true, false)]
        HanSimplifiedAlphabet,
        [LanguageAssetInfo("HanSimplifiedAlphabetBest", @"tessdata_best\script\HanS.traineddata", "IronOcr.Languages.Han", true, false)]
        HanSimplifiedAlphabetBest,
        [LanguageAssetInfo("HanSimplifiedAlphabetFast", @"tessdata_fast\script\HanS.traineddata", "IronOcr.Languages.Han", true, false)]
        HanSimplifiedAlphabetFast,
        [LanguageAssetInfo("HanSimplifiedVerticalAlphabet", @"tessdata\script\HanS_vert.traineddata", "IronOcr.Languages.Han", true, false)]
        HanSimplifiedVerticalAlphabet,
        [LanguageAssetInfo("HanSimplifiedVerticalAlphabetBest", @"tessdata_best\script\HanS_vert.traineddata", "IronOcr.Languages.Han", true, false)]
        HanSimplifiedVerticalAlphabetBest,
        [LanguageAssetInfo("HanSimplifiedVerticalAlphabetFast", @"tessdata_fast\script\HanS_vert.traineddata", "IronOcr.Languages.Han", true, false)]
        HanSimplifiedVerticalAlphabetFast,
        [LanguageAssetInfo("HanTraditionalAlphabet", @"tessdata\script\HanT.traineddata", "IronOcr.Languages.Han", true, false)]
        HanTraditionalAlphabet,
        [LanguageAssetInfo("HanTraditionalAlphabetBest", @"tessdata_best\script\HanT.traineddata", "IronOcr.Languages.Han", true, false)]
        HanTraditionalAlphabetBest,
        [LanguageAssetInfo("HanTraditionalAlphabetFast", @"tessdata_fast\script\HanT.traineddata", "IronOcr.Languages.Han", true, false)]
        HanTraditionalAlphabetFast,
        [LanguageAssetInfo("HanTraditionalVerticalAlphabet", @"tessdata\script\HanT_vert.traineddata", "IronOcr.Languages.Han", true, false)]
        HanTraditionalVerticalAlphabet,
        [LanguageAssetInfo("HanTraditionalVerticalAlphabetBest", @"tessdata_best\script\HanT_vert.traineddata", "IronOcr.Languages.Han", true, false)]
        HanTraditionalVerticalAlphabetBest,
        [LanguageAssetInfo("HanTraditionalVerticalAlphabetFast", @"tessdata_fast\script\HanT_vert.traineddata", "IronOcr.Languages.Han", true, false)]
        HanTraditionalVerticalAlphabetFast,
        /// <summary>
        /// Haitian reads hat. It sorts after HanT_vert because hat follows hant when case is
        /// ignored.
        /// </summary>
        [LanguageAssetInfo("Haitian", @"tessdata\hat.traineddata", "IronOcr.Languages.Haitian", true, true)]
        Haitian,
        [LanguageAssetInfo("HaitianBest", @"tessdata_best\hat.traineddata", "IronOcr.Languages.Haitian", true, false)]
        HaitianBest,
        [LanguageAssetInfo("HaitianFast", @"tessdata_fast\hat.traineddata", "IronOcr.Languages.Haitian", true, false)]
        HaitianFast,
        /// <summary>
        /// Hebrew pairs a heb triple with a script\Hebrew triple under IronOcr.Languages.Hebrew,
        /// six members in all. Only the plain Hebrew entry passes true as the fifth argument.
        /// </summary>
        [LanguageAssetInfo("Hebrew", @"tessdata\heb.traineddata", "IronOcr.Languages.Hebrew", true, true)]
        Hebrew,
        [LanguageAssetInfo("HebrewBest", @"tessdata_best\heb.traineddata", "IronOcr.Languages.Hebrew", true, false)]
        HebrewBest,
        [LanguageAssetInfo("HebrewFast", @"tessdata_fast\heb.traineddata", "IronOcr.Languages.Hebrew", true, false)]
        HebrewFast,
        [LanguageAssetInfo("HebrewAlphabet", @"tessdata\script\Hebrew.traineddata", "IronOcr.Languages.Hebrew", true, false)]
        HebrewAlphabet,
        [LanguageAssetInfo("HebrewAlphabetBest", @"tessdata_best\script\Hebrew.traineddata", "IronOcr.Languages.Hebrew", true, false)]
        HebrewAlphabetBest,
        [LanguageAssetInfo("HebrewAlphabetFast", @"tessdata_fast\script\Hebrew.traineddata", "IronOcr.Languages.Hebrew", true, false)]
        HebrewAlphabetFast,
        [LanguageAssetInfo("Hindi", @"tessdata\hin.traineddata", "IronOcr.Languages.Hindi", true, false)]
        Hindi,
        [LanguageAssetInfo("HindiBest", @"tessdata_best\hin.traineddata", "IronOcr.Languages.Hindi", true, false)]
        HindiBest,
        [LanguageAssetInfo("HindiFast", @"tessdata_fast\hin.traineddata", "IronOcr.Languages.Hindi", true, false)]
        HindiFast,
        [LanguageAssetInfo("Croatian", @"tessdata\hrv.traineddata", "IronOcr.Languages.Croatian", true, true)]
        Croatian,
        [LanguageAssetInfo("CroatianBest", @"tessdata_best\hrv.traineddata", "IronOcr.Languages.Croatian", true, false)]
        CroatianBest,
        [LanguageAssetInfo("CroatianFast", @"tessdata_fast\hrv.traineddata", "IronOcr.Languages.Croatian", true, false)]
        CroatianFast,
        [LanguageAssetInfo("Hungarian", @"tessdata\hun.traineddata", "IronOcr.Languages.Hungarian", true, true)]
        Hungarian,
        [LanguageAssetInfo("HungarianBest", @"tessdata_best\hun.traineddata", "IronOcr.Languages.Hungarian", true, false)]
        HungarianBest,
        [LanguageAssetInfo("HungarianFast", @"tessdata_fast\hun.traineddata", "IronOcr.Languages.Hungarian", true, false)]
        HungarianFast,
        /// <summary>
        /// Armenian reads hye, which places it here rather than near the top. It shares
        /// IronOcr.Languages.Armenian with the ArmenianAlphabet triple there, and its plain entry
        /// passes false.
        /// </summary>
        [LanguageAssetInfo("Armenian", @"tessdata\hye.traineddata", "IronOcr.Languages.Armenian", true, false)]
        Armenian,
        [LanguageAssetInfo("ArmenianBest", @"tessdata_best\hye.traineddata", "IronOcr.Languages.Armenian", true, false)]
        ArmenianBest,
        [LanguageAssetInfo("ArmenianFast", @"tessdata_fast\hye.traineddata", "IronOcr.Languages.Armenian", true, false)]
        ArmenianFast,
        /// <summary>
        /// Inuktitut reads iku and passes true, true on its plain entry. Its grouping is separate
        /// from the Canadian_Aboriginal script triple.
        /// </summary>
        [LanguageAssetInfo("Inuktitut", @"tessdata\iku.traineddata", "IronOcr.Languages.Inuktitut", true, true)]
        Inuktitut,
        [LanguageAssetInfo("InuktitutBest", @"tessdata_best\iku.traineddata", "IronOcr.Languages.Inuktitut", true, false)]
        InuktitutBest,
        [LanguageAssetInfo("InuktitutFast", @"tessdata_fast\iku.traineddata", "IronOcr.Languages.Inuktitut", true, false)]
        InuktitutFast,
        [LanguageAssetInfo("Indonesian", @"tessdata\ind.traineddata", "IronOcr.Languages.Indonesian", true, true)]
        Indonesian,
        [LanguageAssetInfo("IndonesianBest", @"tessdata_best\ind.traineddata", "IronOcr.Languages.Indonesian", true, false)]
        IndonesianBest,
        [LanguageAssetInfo("IndonesianFast", @"tessdata_fast\ind.traineddata", "IronOcr.Languages.Indonesian", true, false)]
        IndonesianFast,
        [LanguageAssetInfo("Icelandic", @"tessdata\isl.traineddata", "IronOcr.Languages.Icelandic", true, true)]
        Icelandic,
        [LanguageAssetInfo("IcelandicBest", @"tessdata_best\isl.traineddata", "IronOcr.Languages.Icelandic", true, false)]
        IcelandicBest,
        [LanguageAssetInfo("IcelandicFast", @"tessdata_fast\isl.traineddata", "IronOcr.Languages.Icelandic", true, false)]
        IcelandicFast,
        [LanguageAssetInfo("Italian", @"tessdata\ita.traineddata", "IronOcr.Languages.Italian", true, true)]
        Italian,
        [LanguageAssetInfo("ItalianBest", @"tessdata_best\ita.traineddata", "IronOcr.Languages.Italian", true, false)]
        ItalianBest,
        [LanguageAssetInfo("ItalianFast", @"tessdata_fast\ita.traineddata", "IronOcr.Languages.Italian", true, false)]
        ItalianFast,
        /// <summary>
        /// ItalianOld reads ita_old and shares IronOcr.Languages.Italian. Like SpanishOld and
        /// GeorgianOld, its plain entry passes true, true.
        /// </summary>
        [LanguageAssetInfo("ItalianOld", @"tessdata\ita_old.traineddata", "IronOcr.Languages.Italian", true, true)]
        ItalianOld,
        [LanguageAssetInfo("ItalianOldBest", @"tessdata_best\ita_old.traineddata", "IronOcr.Languages.Italian", true, false)]
        ItalianOldBest,
        [LanguageAssetInfo("ItalianOldFast", @"tessdata_fast\ita_old.traineddata", "IronOcr.Languages.Italian", true, false)]
        ItalianOldFast,
        /// <summary>
        /// The Japanese script triples sort before jav and jpn because the capitalised stem
        /// Japanese is compared without regard to case.
        /// </summary>
        [LanguageAssetInfo("JapaneseAlphabet", @"tessdata\script\Japanese.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseAlphabet,
        [LanguageAssetInfo("JapaneseAlphabetBest", @"tessdata_best\script\Japanese.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseAlphabetBest,
        [LanguageAssetInfo("JapaneseAlphabetFast", @"tessdata_fast\script\Japanese.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseAlphabetFast,
        [LanguageAssetInfo("JapaneseVerticalAlphabet", @"tessdata\script\Japanese_vert.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseVerticalAlphabet,
        [LanguageAssetInfo("JapaneseVerticalAlphabetBest", @"tessdata_best\script\Japanese_vert.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseVerticalAlphabetBest,
        [LanguageAssetInfo("JapaneseVerticalAlphabetFast", @"tessdata_fast\script\Japanese_vert.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseVerticalAlphabetFast,
        [LanguageAssetInfo("Javanese", @"tessdata\jav.traineddata", "IronOcr.Languages.Javanese", true, true)]
        Javanese,
        [LanguageAssetInfo("JavaneseBest", @"tessdata_best\jav.traineddata", "IronOcr.Languages.Javanese", true, false)]
        JavaneseBest,
        [LanguageAssetInfo("JavaneseFast", @"tessdata_fast\jav.traineddata", "IronOcr.Languages.Javanese", true, false)]
        JavaneseFast,
        /// <summary>
        /// Japanese, its vertical form, the Japanese script and the vertical script form give
        /// twelve members under IronOcr.Languages.Japanese. Only the plain Japanese entry passes
        /// true as the fifth argument.
        /// </summary>
        [LanguageAssetInfo("Japanese", @"tessdata\jpn.traineddata", "IronOcr.Languages.Japanese", true, true)]
        Japanese,
        [LanguageAssetInfo("JapaneseBest", @"tessdata_best\jpn.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseBest,
        [LanguageAssetInfo("JapaneseFast", @"tessdata_fast\jpn.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseFast,
        [LanguageAssetInfo("JapaneseVertical", @"tessdata\jpn_vert.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseVertical,
        [LanguageAssetInfo("JapaneseVerticalBest", @"tessdata_best\jpn_vert.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseVerticalBest,
        [LanguageAssetInfo("JapaneseVerticalFast", @"tessdata_fast\jpn_vert.traineddata", "IronOcr.Languages.Japanese", true, false)]
        JapaneseVerticalFast,
        /// <summary>
        /// Kannada, like Malayalam, Oriya and the other scripts of India listed here, pairs a
        /// language triple with a script triple under one grouping. Both plain entries pass false.
        /// </summary>
        [LanguageAssetInfo("Kannada", @"tessdata\kan.traineddata", "IronOcr.Languages.Kannada", true, false)]
        Kannada,
        [LanguageAssetInfo("KannadaBest", @"tessdata_best\kan.traineddata", "IronOcr.Languages.Kannada", true, false)]
        KannadaBest,
        [LanguageAssetInfo("KannadaFast", @"tessdata_fast\kan.traineddata", "IronOcr.Languages.Kannada", true, false)]
        KannadaFast,
        [LanguageAssetInfo("KannadaAlphabet", @"tessdata\script\Kannada.traineddata", "IronOcr.Languages.Kannada", true, false)]
        KannadaAlphabet,
        [LanguageAssetInfo("KannadaAlphabetBest", @"tessdata_best\script\Kannada.traineddata", "IronOcr.Languages.Kannada", true, false)]
        KannadaAlphabetBest,
        [LanguageAssetInfo("KannadaAlphabetFast", @"tessdata_fast\script\Kannada.traineddata", "IronOcr.Languages.Kannada", true, false)]
        KannadaAlphabetFast,
        /// <summary>
        /// Georgian reads kat and GeorgianOld reads kat_old, and both plain entries pass true,
        /// true. They join the script triple far above in IronOcr.Languages.Georgian.
        /// </summary>
        [LanguageAssetInfo("Georgian", @"tessdata\kat.traineddata", "IronOcr.Languages.Georgian", true, true)]
        Georgian,
        [LanguageAssetInfo("GeorgianBest", @"tessdata_best\kat.traineddata", "IronOcr.Languages.Georgian", true, false)]
        GeorgianBest,
        [LanguageAssetInfo("GeorgianFast", @"tessdata_fast\kat.traineddata", "IronOcr.Languages.Georgian", true, false)]
        GeorgianFast,
        [LanguageAssetInfo("GeorgianOld", @"tessdata\kat_old.traineddata", "IronOcr.Languages.Georgian", true, true)]
        GeorgianOld,
        [LanguageAssetInfo("GeorgianOldBest", @"tessdata_best\kat_old.traineddata", "IronOcr.Languages.Georgian", true, false)]
        GeorgianOldBest,
        [LanguageAssetInfo("GeorgianOldFast", @"tessdata_fast\kat_old.traineddata", "IronOcr.Languages.Georgian", true, false)]
        GeorgianOldFast,
        [LanguageAssetInfo("Kazakh", @"tessdata\kaz.traineddata", "IronOcr.Languages.Kazakh", true, true)]
        Kazakh,
        [LanguageAssetInfo("KazakhBest", @"tessdata_best\kaz.traineddata", "IronOcr.Languages.Kazakh", true, false)]
        KazakhBest,
        [LanguageAssetInfo("KazakhFast", @"tessdata_fast\kaz.traineddata", "IronOcr.Languages.Kazakh", true, false)]
        KazakhFast,
        [LanguageAssetInfo("Khmer", @"tessdata\khm.traineddata", "IronOcr.Languages.Khmer", true, false)]
        Khmer,
        [LanguageAssetInfo("KhmerBest", @"tessdata_best\khm.traineddata", "IronOcr.Languages.Khmer", true, false)]
        KhmerBest,
        [LanguageAssetInfo("KhmerFast", @"tessdata_fast\khm.traineddata", "IronOcr.Languages.Khmer", true, false)]
        KhmerFast,
        [LanguageAssetInfo("KhmerAlphabet", @"tessdata\script\Khmer.traineddata", "IronOcr.Languages.Khmer", true, false)]
        KhmerAlphabet,
        [LanguageAssetInfo("KhmerAlphabetBest", @"tessdata_best\script\Khmer.traineddata", "IronOcr.Languages.Khmer", true, false)]
        KhmerAlphabetBest,
        [LanguageAssetInfo("KhmerAlphabetFast", @"tessdata_fast\script\Khmer.traineddata", "IronOcr.Languages.Khmer", true, false)]
        KhmerAlphabetFast,
        [LanguageAssetInfo("Kyrgyz", @"tessdata\kir.traineddata", "IronOcr.Languages.Kyrgyz", true, true)]
        Kyrgyz,
        [LanguageAssetInfo("KyrgyzBest", @"tessdata_best\kir.traineddata", "IronOcr.Languages.Kyrgyz", true, false)]
        KyrgyzBest,
        [LanguageAssetInfo("KyrgyzFast", @"tessdata_fast\kir.traineddata", "IronOcr.Languages.Kyrgyz", true, false)]
        KyrgyzFast,
        /// <summary>
        /// NorthernKurdish reads kmr and uses IronOcr.Languages.NorthernKurdish. Its plain entry
        /// passes false.
        /// </summary>
        [LanguageAssetInfo("NorthernKurdish", @"tessdata\kmr.traineddata", "IronOcr.Languages.NorthernKurdish", true, false)]
        NorthernKurdish,
        [LanguageAssetInfo("NorthernKurdishBest", @"tessdata_best\kmr.traineddata", "IronOcr.Languages.NorthernKurdish", true, false)]
        NorthernKurdishBest,
        [LanguageAssetInfo("NorthernKurdishFast", @"tessdata_fast\kmr.traineddata", "IronOcr.Languages.NorthernKurdish", true, false)]
        NorthernKurdishFast,
        /// <summary>
        /// Korean and KoreanVertical (kor, kor_vert) make six members under
        /// IronOcr.Languages.Korean. Only the plain horizontal entry passes true as the fifth
        /// argument.
        /// </summary>
        [LanguageAssetInfo("Korean", @"tessdata\kor.traineddata", "IronOcr.Languages.Korean", true, true)]
        Korean,
        [LanguageAssetInfo("KoreanBest", @"tessdata_best\kor.traineddata", "IronOcr.Languages.Korean", true, false)]
        KoreanBest,
        [LanguageAssetInfo("KoreanFast", @"tessdata_fast\kor.traineddata", "IronOcr.Languages.Korean", true, false)]
        KoreanFast,
        [LanguageAssetInfo("KoreanVertical", @"tessdata\kor_vert.traineddata", "IronOcr.Languages.Korean", true, false)]
        KoreanVertical,
        [LanguageAssetInfo("KoreanVerticalBest", @"tessdata_best\kor_vert.traineddata", "IronOcr.Languages.Korean", true, false)]
        KoreanVerticalBest,
        [LanguageAssetInfo("KoreanVerticalFast", @"tessdata_fast\kor_vert.traineddata", "IronOcr.Languages.Korean", true, false)]
        KoreanVerticalFast,
        [LanguageAssetInfo("Lao", @"tessdata\lao.traineddata", "IronOcr.Languages.Lao", true, false)]
        Lao,
        [LanguageAssetInfo("LaoBest", @"tessdata_best\lao.traineddata", "IronOcr.Languages.Lao", true, false)]
        LaoBest,
        [LanguageAssetInfo("LaoFast", @"tessdata_fast\lao.traineddata", "IronOcr.Languages.Lao", true, false)]
        LaoFast,
        [LanguageAssetInfo("LaoAlphabet", @"tessdata\script\Lao.traineddata", "IronOcr.Languages.Lao", true, false)]
        LaoAlphabet,
        [LanguageAssetInfo("LaoAlphabetBest", @"tessdata_best\script\Lao.traineddata", "IronOcr.Languages.Lao", true, false)]
        LaoAlphabetBest,
        [LanguageAssetInfo("LaoAlphabetFast", @"tessdata_fast\script\Lao.traineddata", "IronOcr.Languages.Lao", true, false)]
        LaoAlphabetFast,
        /// <summary>
        /// Latin (stem lat) and LatinAlphabet (script\Latin) use two grouping names,
        /// IronOcr.Languages.Latin and IronOcr.Languages.LatinAlphabet. Most script triples instead
        /// share the grouping of a language triple.
        /// </summary>
        [LanguageAssetInfo("Latin", @"tessdata\lat.traineddata", "IronOcr.Languages.Latin", true, true)]
        Latin,
        [LanguageAssetInfo("LatinBest", @"tessdata_best\lat.traineddata", "IronOcr.Languages.Latin", true, false)]
        LatinBest,
        [LanguageAssetInfo("LatinFast", @"tessdata_fast\lat.traineddata", "IronOcr.Languages.Latin", true, false)]
        LatinFast,
        /// <summary>
        /// This is the only script triple whose grouping name ends in Alphabet. Its paths differ
        /// from the Latin triple by folder as well as by stem: script\Latin.traineddata against
        /// lat.traineddata.
        /// </summary>
        [LanguageAssetInfo("LatinAlphabet", @"tessdata\script\Latin.traineddata", "IronOcr.Languages.LatinAlphabet", true, false)]
        LatinAlphabet,
        [LanguageAssetInfo("LatinAlphabetBest", @"tessdata_best\script\Latin.traineddata", "IronOcr.Languages.LatinAlphabet", true, false)]
        LatinAlphabetBest,
        [LanguageAssetInfo("LatinAlphabetFast", @"tessdata_fast\script\Latin.traineddata", "IronOcr.Languages.LatinAlphabet", true, false)]
        LatinAlphabetFast,
        [LanguageAssetInfo("Latvian", @"tessdata\lav.traineddata", "IronOcr.Languages.Latvian", true, true)]
        Latvian,
        [LanguageAssetInfo("LatvianBest", @"tessdata_best\lav.traineddata", "IronOcr.Languages.Latvian", true, false)]
        LatvianBest,
        [LanguageAssetInfo("LatvianFast", @"tessdata_fast\lav.traineddata", "IronOcr.Languages.Latvian", true, false)]
        LatvianFast,
        [LanguageAssetInfo("Lithuanian", @"tessdata\lit.traineddata", "IronOcr.Languages.Lithuanian", true, true)]
        Lithuanian,
        [LanguageAssetInfo("LithuanianBest", @"tessdata_best\lit.traineddata", "IronOcr.Languages.Lithuanian", true, false)]
        LithuanianBest,
        [LanguageAssetInfo("LithuanianFast", @"tessdata_fast\lit.traineddata", "IronOcr.Languages.Lithuanian", true, false)]
        LithuanianFast,
        [LanguageAssetInfo("Luxembourgish", @"tessdata\ltz.traineddata", "IronOcr.Languages.Luxembourgish", true, false)]
        Luxembourgish,
        [LanguageAssetInfo("LuxembourgishBest", @"tessdata_best\ltz.traineddata", "IronOcr.Languages.Luxembourgish", true, false)]
        LuxembourgishBest,
        [LanguageAssetInfo("LuxembourgishFast", @"tessdata_fast\ltz.traineddata", "IronOcr.Languages.Luxembourgish", true, false)]
        LuxembourgishFast,
        [LanguageAssetInfo("Malayalam", @"tessdata\mal.traineddata", "IronOcr.Languages.Malayalam", true, false)]
        Malayalam,
        [LanguageAssetInfo("MalayalamBest", @"tessdata_best\mal.traineddata", "IronOcr.Languages.Malayalam", true, false)]
        MalayalamBest,
        [LanguageAssetInfo("MalayalamFast", @"tessdata_fast\mal.traineddata", "IronOcr.Languages.Malayalam", true, false)]
        MalayalamFast,
        [LanguageAssetInfo("MalayalamAlphabet", @"tessdata\script\Malayalam.traineddata", "IronOcr.Languages.Malayalam", true, false)]
        MalayalamAlphabet,
        [LanguageAssetInfo("MalayalamAlphabetBest", @"tessdata_best\script\Malayalam.traineddata", "IronOcr.Languages.Malayalam", true, false)]
        MalayalamAlphabetBest,
        [LanguageAssetInfo("MalayalamAlphabetFast", @"tessdata_fast\script\Malayalam.traineddata", "IronOcr.Languages.Malayalam", true, false)]
        MalayalamAlphabetFast,
        [LanguageAssetInfo("Marathi", @"tessdata\mar.traineddata", "IronOcr.Languages.Marathi", true, false)]
        Marathi,
        [LanguageAssetInfo("MarathiBest", @"tessdata_best\mar.traineddata", "IronOcr.Languages.Marathi", true, false)]
        MarathiBest,
        [LanguageAssetInfo("MarathiFast", @"tessdata_fast\mar.traineddata", "IronOcr.Languages.Marathi", true, false)]
        MarathiFast,
        /// <summary>
        /// MICR is the second member from the additional folder. It is the only one of the four
        /// members with a false fourth argument whose name is not Fraktur. It is 309, placed
        /// between MarathiFast and Macedonian because micr sorts after mar and before mkd. It alone
        /// uses IronOcr.Languages.MICR.
        /// </summary>
        [LanguageAssetInfo("MICR", @"additional\micr.traineddata", "IronOcr.Languages.MICR", false, true)]
        MICR,
        [LanguageAssetInfo("Macedonian", @"tessdata\mkd.traineddata", "IronOcr.Languages.Macedonian", true, true)]
        Macedonian,
        [LanguageAssetInfo("MacedonianBest", @"tessdata_best\mkd.traineddata", "IronOcr.Languages.Macedonian", true, false)]
        MacedonianBest,
        [LanguageAssetInfo("MacedonianFast", @"tessdata_fast\mkd.traineddata", "IronOcr.Languages.Macedonian", true, false)]
        MacedonianFast,
        [LanguageAssetInfo("Maltese", @"tessdata\mlt.traineddata", "IronOcr.Languages.Maltese", true, true)]
        Maltese,
        [LanguageAssetInfo("MalteseBest", @"tessdata_best\mlt.traineddata", "IronOcr.Languages.Maltese", true, false)]
        MalteseBest,
        [LanguageAssetInfo("MalteseFast", @"tessdata_fast\mlt.traineddata", "IronOcr.Languages.Maltese", true, false)]
        MalteseFast,
        [LanguageAssetInfo("Mongolian", @"tessdata\mon.traineddata", "IronOcr.Languages.Mongolian", true, false)]
        Mongolian,
        [LanguageAssetInfo("MongolianBest", @"tessdata_best\mon.traineddata", "IronOcr.Languages.Mongolian", true, false)]
        MongolianBest,
        [LanguageAssetInfo("MongolianFast", @"tessdata_fast\mon.traineddata", "IronOcr.Languages.Mongolian", true, false)]
        MongolianFast,
        [LanguageAssetInfo("Maori", @"tessdata\mri.traineddata", "IronOcr.Languages.Maori", true, false)]
        Maori,
        [LanguageAssetInfo("MaoriBest", @"tessdata_best\mri.traineddata", "IronOcr.Languages.Maori", true, false)]
        MaoriBest,
        [LanguageAssetInfo("MaoriFast", @"tessdata_fast\mri.traineddata", "IronOcr.Languages.Maori", true, false)]
        MaoriFast,
        [LanguageAssetInfo("Malay", @"tessdata\msa.traineddata", "IronOcr.Languages.Malay", true, true)]
        Malay,
        [LanguageAssetInfo("MalayBest", @"tessdata_best\msa.traineddata", "IronOcr.Languages.Malay", true, false)]
        MalayBest,
        [LanguageAssetInfo("MalayFast", @"tessdata_fast\msa.traineddata", "IronOcr.Languages.Malay", true, false)]
        MalayFast,
        [LanguageAssetInfo("Myanmar", @"tessdata\mya.traineddata", "IronOcr.Languages.Myanmar", true, false)]
        Myanmar,
        [LanguageAssetInfo("MyanmarBest", @"tessdata_best\mya.traineddata", "IronOcr.Languages.Myanmar", true, false)]
        MyanmarBest,
        [LanguageAssetInfo("MyanmarFast", @"tessdata_fast\mya.traineddata", "IronOcr.Languages.Myanmar", true, false)]
        MyanmarFast,
        [LanguageAssetInfo("MyanmarAlphabet", @"tessdata\script\Myanmar.traineddata", "IronOcr.Languages.Myanmar", true, false)]
        MyanmarAlphabet,
        [LanguageAssetInfo("MyanmarAlphabetBest", @"tessdata_best\script\Myanmar.traineddata", "IronOcr.Languages.Myanmar", true, false)]
        MyanmarAlphabetBest,
        [LanguageAssetInfo("MyanmarAlphabetFast", @"tessdata_fast\script\Myanmar.traineddata", "IronOcr.Languages.Myanmar", true, false)]
        MyanmarAlphabetFast,
        [LanguageAssetInfo("Nepali", @"tessdata\nep.traineddata", "IronOcr.Languages.Nepali", true, false)]
        Nepali,
        [LanguageAssetInfo("NepaliBest", @"tessdata_best\nep.traineddata", "IronOcr.Languages.Nepali", true, false)]
        NepaliBest,
        [LanguageAssetInfo("NepaliFast", @"tessdata_fast\nep.traineddata", "IronOcr.Languages.Nepali", true, false)]
        NepaliFast,
        [LanguageAssetInfo("Dutch", @"tessdata\nld.traineddata", "IronOcr.Languages.Dutch", true, true)]
        Dutch,
        [LanguageAssetInfo("DutchBest", @"tessdata_best\nld.traineddata", "IronOcr.Languages.Dutch", true, false)]
        DutchBest,
        [LanguageAssetInfo("DutchFast", @"tessdata_fast\nld.traineddata", "IronOcr.Languages.Dutch", true, false)]
        DutchFast,
        [LanguageAssetInfo("Norwegian", @"tessdata\nor.traineddata", "IronOcr.Languages.Norwegian", true, true)]
        Norwegian,
        [LanguageAssetInfo("NorwegianBest", @"tessdata_best\nor.traineddata", "IronOcr.Languages.Norwegian", true, false)]
        NorwegianBest,
        [LanguageAssetInfo("NorwegianFast", @"tessdata_fast\nor.traineddata", "IronOcr.Languages.Norwegian", true, false)]
        NorwegianFast,
        [LanguageAssetInfo("Occitan", @"tessdata\oci.traineddata", "IronOcr.Languages.Occitan", true, false)]
        Occitan,
        [LanguageAssetInfo("OccitanBest", @"tessdata_best\oci.traineddata", "IronOcr.Languages.Occitan", true, false)]
        OccitanBest,
        [LanguageAssetInfo("OccitanFast", @"tessdata_fast\oci.traineddata", "IronOcr.Languages.Occitan", true, false)]
        OccitanFast,
        [LanguageAssetInfo("Oriya", @"tessdata\ori.traineddata", "IronOcr.Languages.Oriya", true, false)]
        Oriya,
        [LanguageAssetInfo("OriyaBest", @"tessdata_best\ori.traineddata", "IronOcr.Languages.Oriya", true, false)]
        OriyaBest,
        [LanguageAssetInfo("OriyaFast", @"tessdata_fast\ori.traineddata", "IronOcr.Languages.Oriya", true, false)]
        OriyaFast,
        [LanguageAssetInfo("OriyaAlphabet", @"tessdata\script\Oriya.traineddata", "IronOcr.Languages.Oriya", true, false)]
        OriyaAlphabet,
        [LanguageAssetInfo("OriyaAlphabetBest", @"tessdata_best\script\Oriya.traineddata", "IronOcr.Languages.Oriya", true, false)]
        OriyaAlphabetBest,
        [LanguageAssetInfo("OriyaAlphabetFast", @"tessdata_fast\script\Oriya.traineddata", "IronOcr.Languages.Oriya", true, false)]
        OriyaAlphabetFast,
        /// <summary>
        /// Panjabi reads pan under IronOcr.Languages.Panjabi and passes false on its plain entry.
        /// The Gurmukhi script triple is a separate grouping.
        /// </summary>
        [LanguageAssetInfo("Panjabi", @"tessdata\pan.traineddata", "IronOcr.Languages.Panjabi", true, false)]
        Panjabi,
        [LanguageAssetInfo("PanjabiBest", @"tessdata_best\pan.traineddata", "IronOcr.Languages.Panjabi", true, false)]
        PanjabiBest,
        [LanguageAssetInfo("PanjabiFast", @"tessdata_fast\pan.traineddata", "IronOcr.Languages.Panjabi", true, false)]
        PanjabiFast,
        [LanguageAssetInfo("Polish", @"tessdata\pol.traineddata", "IronOcr.Languages.Polish", true, true)]
        Polish,
        [LanguageAssetInfo("PolishBest", @"tessdata_best\pol.traineddata", "IronOcr.Languages.Polish", true, false)]
        PolishBest,
        [LanguageAssetInfo("PolishFast", @"tessdata_fast\pol.traineddata", "IronOcr.Languages.Polish", true, false)]
        PolishFast,
        [LanguageAssetInfo("Portuguese", @"tessdata\por.traineddata", "IronOcr.Languages.Portuguese", true, true)]
        Portuguese,
        [LanguageAssetInfo("PortugueseBest", @"tessdata_best\por.traineddata", "IronOcr.Languages.Portuguese", true, false)]
        PortugueseBest,
        [LanguageAssetInfo("PortugueseFast", @"tessdata_fast\por.traineddata", "IronOcr.Languages.Portuguese", true, false)]
        PortugueseFast,
        [LanguageAssetInfo("Pashto", @"tessdata\pus.traineddata", "IronOcr.Languages.Pashto", true, false)]
        Pashto,
        [LanguageAssetInfo("PashtoBest", @"tessdata_best\pus.traineddata", "IronOcr.Languages.Pashto", true, false)]
        PashtoBest,
        [LanguageAssetInfo("PashtoFast", @"tessdata_fast\pus.traineddata", "IronOcr.Languages.Pashto", true, false)]
        PashtoFast,
        [LanguageAssetInfo("Quechua", @"tessdata\que.traineddata", "IronOcr.Languages.Quechua", true, false)]
        Quechua,
        [LanguageAssetInfo("QuechuaBest", @"tessdata_best\que.traineddata", "IronOcr.Languages.Quechua", true, false)]
        QuechuaBest,
        [LanguageAssetInfo("QuechuaFast", @"tessdata_fast\que.traineddata", "IronOcr.Languages.Quechua", true, false)]
        QuechuaFast,
        [LanguageAssetInfo("Romanian", @"tessdata\ron.traineddata", "IronOcr.Languages.Romanian", true, true)]
        Romanian,
        [LanguageAssetInfo("RomanianBest", @"tessdata_best\ron.traineddata", "IronOcr.Languages.Romanian", true, false)]
        RomanianBest,
        [LanguageAssetInfo("RomanianFast", @"tessdata_fast\ron.traineddata", "IronOcr.Languages.Romanian", true, false)]
        RomanianFast,
        [LanguageAssetInfo("Russian", @"tessdata\rus.traineddata", "IronOcr.Languages.Russian", true, true)]
        Russian,
        [LanguageAssetInfo("RussianBest", @"tessdata_best\rus.traineddata", "IronOcr.Languages.Russian", true, false)]
        RussianBest,
        [LanguageAssetInfo("RussianFast", @"tessdata_fast\rus.traineddata", "IronOcr.Languages.Russian", true, false)]
        RussianFast,
        [LanguageAssetInfo("Sanskrit", @"tessdata\san.traineddata", "IronOcr.Languages.Sanskrit", true, false)]
        Sanskrit,
        [LanguageAssetInfo("SanskritBest", @"tessdata_best\san.traineddata", "IronOcr.Languages.Sanskrit", true, false)]
        SanskritBest,
        [LanguageAssetInfo("SanskritFast", @"tessdata_fast\san.traineddata", "IronOcr.Languages.Sanskrit", true, false)]
        SanskritFast,
        [LanguageAssetInfo("Sinhala", @"tessdata\sin.traineddata", "IronOcr.Languages.Sinhala", true, false)]
        Sinhala,
        [LanguageAssetInfo("SinhalaBest", @"tessdata_best\sin.traineddata", "IronOcr.Languages.Sinhala", true, false)]
        SinhalaBest,
        [LanguageAssetInfo("SinhalaFast", @"tessdata_fast\sin.traineddata", "IronOcr.Languages.Sinhala", true, false)]
        SinhalaFast,
        [LanguageAssetInfo("SinhalaAlphabet", @"tessdata\script\Sinhala.traineddata", "IronOcr.Languages.Sinhala", true, false)]
        SinhalaAlphabet,
        [LanguageAssetInfo("SinhalaAlphabetBest", @"tessdata_best\script\Sinhala.traineddata", "IronOcr.Languages.Sinhala", true, false)]
        SinhalaAlphabetBest,
        [LanguageAssetInfo("SinhalaAlphabetFast", @"tessdata_fast\script\Sinhala.traineddata", "IronOcr.Languages.Sinhala", true, false)]
        SinhalaAlphabetFast,
        [LanguageAssetInfo("Slovak", @"tessdata\slk.traineddata", "IronOcr.Languages.Slovak", true, true)]
        Slovak,
        [LanguageAssetInfo("SlovakBest", @"tessdata_best\slk.traineddata", "IronOcr.Languages.Slovak", true, false)]
        SlovakBest,
        [LanguageAssetInfo("SlovakFast", @"tessdata_fast\slk.traineddata", "IronOcr.Languages.Slovak", true, false)]
        SlovakFast,
        /// <summary>
        /// SlovakFraktur is the last of the four members that pass false, true. It has no Best or
        /// Fast sibling, so it is 382 and Slovene, which follows, is 383.
        /// </summary>
        [LanguageAssetInfo("SlovakFraktur", @"tessdata\slk_frak.traineddata", "IronOcr.Languages.Slovak", false, true)]
        SlovakFraktur,
        [LanguageAssetInfo("Slovene", @"tessdata\slv.traineddata", "IronOcr.Languages.Slovene", true, true)]
        Slovene,
        [LanguageAssetInfo("SloveneBest", @"tessdata_best\slv.traineddata", "IronOcr.Languages.Slovene", true, false)]
        SloveneBest,
        [LanguageAssetInfo("SloveneFast", @"tessdata_fast\slv.traineddata", "IronOcr.Languages.Slovene", true, false)]
        SloveneFast,
        [LanguageAssetInfo("Sindhi", @"tessdata\snd.traineddata", "IronOcr.Languages.Sindhi", true, false)]
        Sindhi,
        [LanguageAssetInfo("SindhiBest", @"tessdata_best\snd.traineddata", "IronOcr.Languages.Sindhi", true, false)]
        SindhiBest,
        [LanguageAssetInfo("SindhiFast", @"tessdata_fast\snd.traineddata", "IronOcr.Languages.Sindhi", true, false)]
        SindhiFast,
        [LanguageAssetInfo("Spanish", @"tessdata\spa.traineddata", "IronOcr.Languages.Spanish", true, true)]
        Spanish,
        [LanguageAssetInfo("SpanishBest", @"tessdata_best\spa.traineddata", "IronOcr.Languages.Spanish", true, false)]
        SpanishBest,
        [LanguageAssetInfo("SpanishFast", @"tessdata_fast\spa.traineddata", "IronOcr.Languages.Spanish", true, false)]
        SpanishFast,
        /// <summary>
        /// SpanishOld reads spa_old and shares IronOcr.Languages.Spanish with the spa triple. Both
        /// plain entries pass true, true.
        /// </summary>
        [LanguageAssetInfo("SpanishOld", @"tessdata\spa_old.traineddata", "IronOcr.Languages.Spanish", true, true)]
        SpanishOld,
        [LanguageAssetInfo("SpanishOldBest", @"tessdata_best\spa_old.traineddata", "IronOcr.Languages.Spanish", true, false)]
        SpanishOldBest,
        [LanguageAssetInfo("SpanishOldFast", @"tessdata_fast\spa_old.traineddata", "IronOcr.Languages.Spanish", true, false)]
        SpanishOldFast,
        [LanguageAssetInfo("Albanian", @"tessdata\sqi.traineddata", "IronOcr.Languages.Albanian", true, true)]
        Albanian,
        [LanguageAssetInfo("AlbanianBest", @"tessdata_best\sqi.traineddata", "IronOcr.Languages.Albanian", true, false)]
        AlbanianBest,
        [LanguageAssetInfo("AlbanianFast", @"tessdata_fast\sqi.traineddata", "IronOcr.Languages.Albanian", true, false)]
        AlbanianFast,
        [LanguageAssetInfo("Serbian", @"tessdata\srp.traineddata", "IronOcr.Languages.Serbian", true, true)]
        Serbian,
        [LanguageAssetInfo("SerbianBest", @"tessdata_best\srp.traineddata", "IronOcr.Languages.Serbian", true, false)]
        SerbianBest,
        [LanguageAssetInfo("SerbianFast", @"tessdata_fast\srp.traineddata", "IronOcr.Languages.Serbian", true, false)]
        SerbianFast,
        /// <summary>
        /// The srp_latn stem appears as Latin in the member name. It shares
        /// IronOcr.Languages.Serbian with srp, six members in all, and both plain entries pass
        /// true.
        /// </summary>
        [LanguageAssetInfo("SerbianLatin", @"tessdata\srp_latn.traineddata", "IronOcr.Languages.Serbian", true, true)]
        SerbianLatin,
        [LanguageAssetInfo("SerbianLatinBest", @"tessdata_best\srp_latn.traineddata", "IronOcr.Languages.Serbian", true, false)]
        SerbianLatinBest,
        [LanguageAssetInfo("SerbianLatinFast", @"tessdata_fast\srp_latn.traineddata", "IronOcr.Languages.Serbian", true, false)]
        SerbianLatinFast,
        [LanguageAssetInfo("Sundanese", @"tessdata\sun.traineddata", "IronOcr.Languages.Sundanese", true, false)]
        Sundanese,
        [LanguageAssetInfo("SundaneseBest", @"tessdata_best\sun.traineddata", "IronOcr.Languages.Sundanese", true, false)]
        SundaneseBest,
        [LanguageAssetInfo("SundaneseFast", @"tessdata_fast\sun.traineddata", "IronOcr.Languages.Sundanese", true, false)]
        SundaneseFast,
        [LanguageAssetInfo("Swahili", @"tessdata\swa.traineddata", "IronOcr.Languages.Swahili", true, true)]
        Swahili,
        [LanguageAssetInfo("SwahiliBest", @"tessdata_best\swa.traineddata", "IronOcr.Languages.Swahili", true, false)]
        SwahiliBest,
        [LanguageAssetInfo("SwahiliFast", @"tessdata_fast\swa.traineddata", "IronOcr.Languages.Swahili", true, false)]
        SwahiliFast,
        [LanguageAssetInfo("Swedish", @"tessdata\swe.traineddata", "IronOcr.Languages.Swedish", true, true)]
        Swedish,
        [LanguageAssetInfo("SwedishBest", @"tessdata_best\swe.traineddata", "IronOcr.Languages.Swedish", true, false)]
        SwedishBest,
        [LanguageAssetInfo("SwedishFast", @"tessdata_fast\swe.traineddata", "IronOcr.Languages.Swedish", true, false)]
        SwedishFast,
        [LanguageAssetInfo("Syriac", @"tessdata\syr.traineddata", "IronOcr.Languages.Syriac", true, false)]
        Syriac,
        [LanguageAssetInfo("SyriacBest", @"tessdata_best\syr.traineddata", "IronOcr.Languages.Syriac", true, false)]
        SyriacBest,
        [LanguageAssetInfo("SyriacFast", @"tessdata_fast\syr.traineddata", "IronOcr.Languages.Syriac", true, false)]
        SyriacFast,
        [LanguageAssetInfo("SyriacAlphabet", @"tessdata\script\Syriac.traineddata", "IronOcr.Languages.Syriac", true, false)]
        SyriacAlphabet,
        [LanguageAssetInfo("SyriacAlphabetBest", @"tessdata_best\script\Syriac.traineddata", "IronOcr.Languages.Syriac", true, false)]
        SyriacAlphabetBest,
        [LanguageAssetInfo("SyriacAlphabetFast", @"tessdata_fast\script\Syriac.traineddata", "IronOcr.Languages.Syriac", true, false)]
        SyriacAlphabetFast,
        [LanguageAssetInfo("Tamil", @"tessdata\tam.traineddata", "IronOcr.Languages.Tamil", true, false)]
        Tamil,
        [LanguageAssetInfo("TamilBest", @"tessdata_best\tam.traineddata", "IronOcr.Languages.Tamil", true, false)]
        TamilBest,
        [LanguageAssetInfo("TamilFast", @"tessdata_fast\tam.traineddata", "IronOcr.Languages.Tamil", true, false)]
        TamilFast,
        [LanguageAssetInfo("TamilAlphabet", @"tessdata\script\Tamil.traineddata", "IronOcr.Languages.Tamil", true, false)]
        TamilAlphabet,
        [LanguageAssetInfo("TamilAlphabetBest", @"tessdata_best\script\Tamil.traineddata", "IronOcr.Languages.Tamil", true, false)]
        TamilAlphabetBest,
        [LanguageAssetInfo("TamilAlphabetFast", @"tessdata_fast\script\Tamil.traineddata", "IronOcr.Languages.Tamil", true, false)]
        TamilAlphabetFast,
        [LanguageAssetInfo("Tatar", @"tessdata\tat.traineddata", "IronOcr.Languages.Tatar", true, false)]
        Tatar,
        [LanguageAssetInfo("TatarBest", @"tessdata_best\tat.traineddata", "IronOcr.Languages.Tatar", true, false)]
        TatarBest,
        [LanguageAssetInfo("TatarFast", @"tessdata_fast\tat.traineddata", "IronOcr.Languages.Tatar", true, false)]
        TatarFast,
        [LanguageAssetInfo("Telugu", @"tessdata\tel.traineddata", "IronOcr.Languages.Telugu", true, false)]
        Telugu,
        [LanguageAssetInfo("TeluguBest", @"tessdata_best\tel.traineddata", "IronOcr.Languages.Telugu", true, false)]
        TeluguBest,
        [LanguageAssetInfo("TeluguFast", @"tessdata_fast\tel.traineddata", "IronOcr.Languages.Telugu", true, false)]
        TeluguFast,
        [LanguageAssetInfo("TeluguAlphabet", @"tessdata\script\Telugu.traineddata", "IronOcr.Languages.Telugu", true, false)]
        TeluguAlphabet,
        [LanguageAssetInfo("TeluguAlphabetBest", @"tessdata_best\script\Telugu.traineddata", "IronOcr.Languages.Telugu", true, false)]
        TeluguAlphabetBest,
        [LanguageAssetInfo("TeluguAlphabetFast", @"tessdata_fast\script\Telugu.traineddata", "IronOcr.Languages.Telugu", true, false)]
        TeluguAlphabetFast,
        [LanguageAssetInfo("Tajik", @"tessdata\tgk.traineddata", "IronOcr.Languages.Tajik", true, true)]
        Tajik,
        [LanguageAssetInfo("TajikBest", @"tessdata_best\tgk.traineddata", "IronOcr.Languages.Tajik", true, false)]
        TajikBest,
        [LanguageAssetInfo("TajikFast", @"tessdata_fast\tgk.traineddata", "IronOcr.Languages.Tajik", true, false)]
        TajikFast,
        /// <summary>
        /// Tagalog is a single member with no Best or Fast sibling, and it passes true, true. It is
        /// 437, and Thai, which follows, is 438. Filipino, earlier in the list, has a full triple
        /// under a grouping of its own.
        /// </summary>
        [LanguageAssetInfo("Tagalog", @"tessdata\tgl.traineddata", "IronOcr.Languages.Tagalog", true, true)]
        Tagalog,
        [LanguageAssetInfo("Thai", @"tessdata\tha.traineddata", "IronOcr.Languages.Thai", true, false)]
        Thai,
        [LanguageAssetInfo("ThaiBest", @"tessdata_best\tha.traineddata", "IronOcr.Languages.Thai", true, false)]
        ThaiBest,
        [LanguageAssetInfo("ThaiFast", @"tessdata_fast\tha.traineddata", "IronOcr.Languages.Thai", true, false)]
        ThaiFast,
        /// <summary>
        /// Thaana sits between the Thai triple and ThaiAlphabet because the stem Thaana sorts after
        /// tha and before Thai. Its grouping, IronOcr.Languages.Thaana, is separate from Divehi.
        /// </summary>
        [LanguageAssetInfo("ThaanaAlphabet", @"tessdata\script\Thaana.traineddata", "IronOcr.Languages.Thaana", true, false)]
        ThaanaAlphabet,
        [LanguageAssetInfo("ThaanaAlphabetBest", @"tessdata_best\script\Thaana.traineddata", "IronOcr.Languages.Thaana", true, false)]
        ThaanaAlphabetBest,
        [LanguageAssetInfo("ThaanaAlphabetFast", @"tessdata_fast\script\Thaana.traineddata", "IronOcr.Languages.Thaana", true, false)]
        ThaanaAlphabetFast,
        /// <summary>
        /// ThaiAlphabet shares IronOcr.Languages.Thai with the tha triple above, which makes six
        /// members. All of them pass true, false.
        /// </summary>
        [LanguageAssetInfo("ThaiAlphabet", @"tessdata\script\Thai.traineddata", "IronOcr.Languages.Thai", true, false)]
        ThaiAlphabet,
        [LanguageAssetInfo("ThaiAlphabetBest", @"tessdata_best\script\Thai.traineddata", "IronOcr.Languages.Thai", true, false)]
        ThaiAlphabetBest,
        [LanguageAssetInfo("ThaiAlphabetFast", @"tessdata_fast\script\Thai.traineddata", "IronOcr.Languages.Thai", true, false)]
        ThaiAlphabetFast,
        /// <summary>
        /// TibetanAlphabet joins the bod-based triple far above under IronOcr.Languages.Tibetan.
        /// Their stems differ, so the two triples sit in separate places in the sorted list.
        /// </summary>
        [LanguageAssetInfo("TibetanAlphabet", @"tessdata\script\Tibetan.traineddata", "IronOcr.Languages.Tibetan", true, false)]
        TibetanAlphabet,
        [LanguageAssetInfo("TibetanAlphabetBest", @"tessdata_best\script\Tibetan.traineddata", "IronOcr.Languages.Tibetan", true, false)]
        TibetanAlphabetBest,
        [LanguageAssetInfo("TibetanAlphabetFast", @"tessdata_fast\script\Tibetan.traineddata", "IronOcr.Languages.Tibetan", true, false)]
        TibetanAlphabetFast,
        [LanguageAssetInfo("Tigrinya", @"tessdata\tir.traineddata", "IronOcr.Languages.Tigrinya", true, true)]
        Tigrinya,
        [LanguageAssetInfo("TigrinyaBest", @"tessdata_best\tir.traineddata", "IronOcr.Languages.Tigrinya", true, false)]
        TigrinyaBest,
        [LanguageAssetInfo("TigrinyaFast", @"tessdata_fast\tir.traineddata", "IronOcr.Languages.Tigrinya", true, false)]
        TigrinyaFast,
        [LanguageAssetInfo("Tonga", @"tessdata\ton.traineddata", "IronOcr.Languages.Tonga", true, false)]
        Tonga,
        [LanguageAssetInfo("TongaBest", @"tessdata_best\ton.traineddata", "IronOcr.Languages.Tonga", true, false)]
        TongaBest,
        [LanguageAssetInfo("TongaFast", @"tessdata_fast\ton.traineddata", "IronOcr.Languages.Tonga", true, false)]
        TongaFast,
        [LanguageAssetInfo("Turkish", @"tessdata\tur.traineddata", "IronOcr.Languages.Turkish", true, true)]
        Turkish,
        [LanguageAssetInfo("TurkishBest", @"tessdata_best\tur.traineddata", "IronOcr.Languages.Turkish", true, false)]
        TurkishBest,
        [LanguageAssetInfo("TurkishFast", @"tessdata_fast\tur.traineddata", "IronOcr.Languages.Turkish", true, false)]
        TurkishFast,
        [LanguageAssetInfo("Uyghur", @"tessdata\uig.traineddata", "IronOcr.Languages.Uyghur", true, false)]
        Uyghur,
        [LanguageAssetInfo("UyghurBest", @"tessdata_best\uig.traineddata", "IronOcr.Languages.Uyghur", true, false)]
        UyghurBest,
        [LanguageAssetInfo("UyghurFast", @"tessdata_fast\uig.traineddata", "IronOcr.Languages.Uyghur", true, false)]
        UyghurFast,
        [LanguageAssetInfo("Ukrainian", @"tessdata\ukr.traineddata", "IronOcr.Languages.Ukrainian", true, true)]
        Ukrainian,
        [LanguageAssetInfo("UkrainianBest", @"tessdata_best\ukr.traineddata", "IronOcr.Languages.Ukrainian", true, false)]
        UkrainianBest,
        [LanguageAssetInfo("UkrainianFast", @"tessdata_fast\ukr.traineddata", "IronOcr.Languages.Ukrainian", true, false)]
        UkrainianFast,
        [LanguageAssetInfo("Urdu", @"tessdata\urd.traineddata", "IronOcr.Languages.Urdu", true, false)]
        Urdu,
        [LanguageAssetInfo("UrduBest", @"tessdata_best\urd.traineddata", "IronOcr.Languages.Urdu", true, false)]
        UrduBest,
        [LanguageAssetInfo("UrduFast", @"tessdata_fast\urd.traineddata", "IronOcr.Languages.Urdu", true, false)]
        UrduFast,
        [LanguageAssetInfo("Uzbek", @"tessdata\uzb.traineddata", "IronOcr.Languages.Uzbek", true, true)]
        Uzbek,
        [LanguageAssetInfo("UzbekBest", @"tessdata_best\uzb.traineddata", "IronOcr.Languages.Uzbek", true, false)]
        UzbekBest,
        [LanguageAssetInfo("UzbekFast", @"tessdata_fast\uzb.traineddata", "IronOcr.Languages.Uzbek", true, false)]
        UzbekFast,
        /// <summary>
        /// UzbekCyrillic reads uzb_cyrl and shares IronOcr.Languages.Uzbek with uzb. This mirrors
        /// the Azerbaijani pair, and both plain entries pass true, true.
        /// </summary>
        [LanguageAssetInfo("UzbekCyrillic", @"tessdata\uzb_cyrl.traineddata", "IronOcr.Languages.Uzbek", true, true)]
        UzbekCyrillic,
        [LanguageAssetInfo("UzbekCyrillicBest", @"tessdata_best\uzb_cyrl.traineddata", "IronOcr.Languages.Uzbek", true, false)]
        UzbekCyrillicBest,
        [LanguageAssetInfo("UzbekCyrillicFast", @"tessdata_fast\uzb_cyrl.traineddata", "IronOcr.Languages.Uzbek", true, false)]
        UzbekCyrillicFast,
        [LanguageAssetInfo("Vietnamese", @"tessdata\vie.traineddata", "IronOcr.Languages.Vietnamese", true, true)]
        Vietnamese,
        [LanguageAssetInfo("VietnameseBest", @"tessdata_best\vie.traineddata", "IronOcr.Languages.Vietnamese", true, false)]
        VietnameseBest,
        [LanguageAssetInfo("VietnameseFast", @"tessdata_fast\vie.traineddata", "IronOcr.Languages.Vietnamese", true, false)]
        VietnameseFast,
        /// <summary>
        /// VietnameseAlphabet reads script\Vietnamese under IronOcr.Languages.Vietnamese, alongside
        /// the vie triple. Only the plain vie entry passes true.
        /// </summary>
        [LanguageAssetInfo("VietnameseAlphabet", @"tessdata\script\Vietnamese.traineddata", "IronOcr.Languages.Vietnamese", true, false)]
        VietnameseAlphabet,
        [LanguageAssetInfo("VietnameseAlphabetBest", @"tessdata_best\script\Vietnamese.traineddata", "IronOcr.Languages.Vietnamese", true, false)]
        VietnameseAlphabetBest,
        [LanguageAssetInfo("VietnameseAlphabetFast", @"tessdata_fast\script\Vietnamese.traineddata", "IronOcr.Languages.Vietnamese", true, false)]
        VietnameseAlphabetFast,
        [LanguageAssetInfo("Yiddish", @"tessdata\yid.traineddata", "IronOcr.Languages.Yiddish", true, true)]
        Yiddish,
        [LanguageAssetInfo("YiddishBest", @"tessdata_best\yid.traineddata", "IronOcr.Languages.Yiddish", true, false)]
        YiddishBest,
        [LanguageAssetInfo("YiddishFast", @"tessdata_fast\yid.traineddata", "IronOcr.Languages.Yiddish", true, false)]
        YiddishFast,
        /// <summary>
        /// Yoruba reads yor and passes false on its plain entry. Its stem sorts last, which is why
        /// it closes the attributed members.
        /// </summary>
        [LanguageAssetInfo("Yoruba", @"tessdata\yor.traineddata", "IronOcr.Languages.Yoruba", true, false)]
        Yoruba,
        [LanguageAssetInfo("YorubaBest", @"tessdata_best\yor.traineddata", "IronOcr.Languages.Yoruba", true, false)]
        YorubaBest,
        /// <summary>
        /// YorubaFast is 485, the last member with an attribute. Any new attributed member placed
        /// before it renumbers it and Custom.
        /// </summary>
        [LanguageAssetInfo("YorubaFast", @"tessdata_fast\yor.traineddata", "IronOcr.Languages.Yoruba", true, false)]
        YorubaFast,
        /// <summary>
        /// Custom is the only member without a LanguageAssetInfo, so it has no path, grouping name
        /// or flags, and a reflection lookup of that attribute on it finds nothing. Its value is
        /// 486, one past YorubaFast. Members added after it leave every existing value unchanged,
        /// but members inserted before it move Custom as well.
        /// </summary>
        Custom
    }
}
