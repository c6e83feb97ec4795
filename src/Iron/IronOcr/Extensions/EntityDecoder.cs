/*
 * Builds a shared table from entity names to characters once, then uses it to turn entity
 * references inside a string back into characters. Decode scans the text for an opening delimiter
 * and the next closing delimiter and passes the text between them to DecodeEntity. It then appends
 * either the returned character or the original span to a StringBuilder, copying the text between
 * entities unchanged. DecodeEntity first tries two numeric forms, chosen by prefix and parsed with
 * int.Parse, and otherwise looks the name up in the table. One sentinel character returned by
 * DecodeEntity means "not decodable", and Decode relies on it to keep the original span; the
 * static table is the only shared state, read by name lookups and never changed after the static
 * constructor.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace IronOcr.Extensions
{
	/// <summary>
	/// Turns character entities in text back into their characters.
	/// </summary>
	internal sealed class EntityDecoder
	{
		/// <summary>
		/// Shared map from entity name (string key) to its character (boxed char value), filled
		/// once by the static constructor and read by the lookup in DecodeEntity. Only the field
		/// reference is readonly: the Hashtable itself stays writable, so any code that can reach
		/// this internal class could add or replace entries and change what every later call
		/// decodes. Values are stored as boxed chars and DecodeEntity unboxes them with a char
		/// cast, so an entry of any other type would make that cast throw InvalidCastException.
		/// </summary>
		public static readonly Hashtable Entities;
		
		/// <summary>
		/// The runtime runs this static constructor once, before the first use of EntityDecoder, so
		/// the table is complete before DecodeEntity or Decode can read it. If any line inside
		/// throws, the type fails to initialize and every later use of the class throws
		/// TypeInitializationException.
		/// </summary>
		static EntityDecoder() {
			// A Hashtable created without a comparer matches string keys by ordinary string
			// equality, which is ordinal and case-sensitive, so the entity text given to
			// DecodeEntity must match a key exactly, character for character.
			EntityDecoder.Entities = new Hashtable();
			// Each line stores one key and its character through the indexer setter, which adds a
			// new entry or replaces the value of an equal key already present. When two lines
			// yield the same key, the later line's character is the one kept, so line order
			// matters only for such repeated keys.
			EntityDecoder.Entities[iodiio.agynar("", 62653)] = (char)iodiil.agynah(723);
			EntityDecoder.Entities[iodiio.agynar("", 63211)] = (char)iodiil.agynah(2807);
			EntityDecoder.Entities[iodiio.agynar("", 58395)] = (char)iodiil.agynah(2808);
			EntityDecoder.Entities[iodiio.agynar("", 62538)] = (char)iodiil.agynah(2002);
			EntityDecoder.Entities[iodiio.agynar("", 58062)] = (char)iodiil.agynah(2809);
			EntityDecoder.Entities[iodiio.agynar("", 58437)] = (char)iodiil.agynah(2810);
			EntityDecoder.Entities[iodiio.agynar("", 63146)] = (char)iodiil.agynah(2675);
			EntityDecoder.Entities[iodiio.agynar("", 63315)] = (char)iodiil.agynah(2528);
			EntityDecoder.Entities[iodiio.agynar("", 58080)] = (char)iodiil.agynah(2648);
			EntityDecoder.Entities[iodiio.agynar("", 58702)] = (char)iodiil.agynah(2811);
			EntityDecoder.Entities[iodiio.agynar("", 60279)] = (char)iodiil.agynah(2788);
			EntityDecoder.Entities[iodiio.agynar("", 60033)] = (char)iodiil.agynah(2812);
			EntityDecoder.Entities[iodiio.agynar("", 57837)] = (char)iodiil.agynah(2813);
			EntityDecoder.Entities[iodiio.agynar("", 59004)] = (char)iodiil.agynah(2530);
			EntityDecoder.Entities[iodiio.agynar("", 59626)] = (char)iodiil.agynah(2814);
			EntityDecoder.Entities[iodiio.agynar("", 62019)] = (char)iodiil.agynah(2789);
			EntityDecoder.Entities[iodiio.agynar("", 61319)] = (char)iodiil.agynah(2014);
			EntityDecoder.Entities[iodiio.agynar("", 58056)] = (char)iodiil.agynah(2815);
			EntityDecoder.Entities[iodiio.agynar("", 60143)] = (char)iodiil.agynah(2816);
			EntityDecoder.Entities[iodiio.agynar("", 61078)] = (char)iodiil.agynah(2531);
			EntityDecoder.Entities[iodiio.agynar("", 58453)] = (char)iodiil.agynah(57);
			EntityDecoder.Entities[iodiio.agynar("", 59815)] = (char)iodiil.agynah(2532);
			EntityDecoder.Entities[iodiio.agynar("", 63523)] = (char)iodiil.agynah(2817);
			EntityDecoder.Entities[iodiio.agynar("", 60614)] = (char)iodiil.agynah(2818);
			EntityDecoder.Entities[iodiio.agynar("", 61495)] = (char)iodiil.agynah(2819);
			EntityDecoder.Entities[iodiio.agynar("", 59370)] = (char)iodiil.agynah(2820);
			EntityDecoder.Entities[iodiio.agynar("", 60934)] = (char)iodiil.agynah(2632);
			EntityDecoder.Entities[iodiio.agynar("", 60168)] = (char)iodiil.agynah(2637);
			EntityDecoder.Entities[iodiio.agynar("", 59506)] = (char)iodiil.agynah(2636);
			EntityDecoder.Entities[iodiio.agynar("", 62416)] = (char)iodiil.agynah(2609);
			EntityDecoder.Entities[iodiio.agynar("", 59255)] = (char)iodiil.agynah(1674);
			EntityDecoder.Entities[iodiio.agynar("", 57437)] = (char)iodiil.agynah(2019);
			EntityDecoder.Entities[iodiio.agynar("", 60775)] = (char)iodiil.agynah(186);
			EntityDecoder.Entities[iodiio.agynar("", 59246)] = (char)iodiil.agynah(2313);
			EntityDecoder.Entities[iodiio.agynar("", 59605)] = (char)iodiil.agynah(2821);
			EntityDecoder.Entities[iodiio.agynar("", 59958)] = (char)iodiil.agynah(2610);
			EntityDecoder.Entities[iodiio.agynar("", 61647)] = (char)iodiil.agynah(2822);
			EntityDecoder.Entities[iodiio.agynar("", 59717)] = (char)iodiil.agynah(2534);
			EntityDecoder.Entities[iodiio.agynar("", 57459)] = (char)iodiil.agynah(29);
			EntityDecoder.Entities[iodiio.agynar("", 59807)] = (char)iodiil.agynah(2535);
			EntityDecoder.Entities[iodiio.agynar("", 62013)] = (char)iodiil.agynah(740);
			EntityDecoder.Entities[iodiio.agynar("", 63117)] = (char)iodiil.agynah(2823);
			EntityDecoder.Entities[iodiio.agynar("", 60030)] = (char)iodiil.agynah(2824);
			EntityDecoder.Entities[iodiio.agynar("", 63051)] = (char)iodiil.agynah(2825);
			EntityDecoder.Entities[iodiio.agynar("", 60508)] = (char)iodiil.agynah(2826);
			EntityDecoder.Entities[iodiio.agynar("", 61561)] = (char)iodiil.agynah(2827);
			EntityDecoder.Entities[iodiio.agynar("", 59167)] = (char)iodiil.agynah(2828);
			EntityDecoder.Entities[iodiio.agynar("", 58397)] = (char)iodiil.agynah(2829);
			EntityDecoder.Entities[iodiio.agynar("", 62518)] = (char)iodiil.agynah(2031);
			EntityDecoder.Entities[iodiio.agynar("", 59443)] = (char)iodiil.agynah(2708);
			EntityDecoder.Entities[iodiio.agynar("", 57519)] = (char)iodiil.agynah(30);
			EntityDecoder.Entities[iodiio.agynar("", 63330)] = (char)iodiil.agynah(2536);
			EntityDecoder.Entities[iodiio.agynar("", 59037)] = (char)iodiil.agynah(2830);
			EntityDecoder.Entities[iodiio.agynar("", 58515)] = (char)iodiil.agynah(2831);
			EntityDecoder.Entities[iodiio.agynar("", 60630)] = (char)iodiil.agynah(2832);
			EntityDecoder.Entities[iodiio.agynar("", 60435)] = (char)iodiil.agynah(2833);
			EntityDecoder.Entities[iodiio.agynar("", 62496)] = (char)iodiil.agynah(2834);
			EntityDecoder.Entities[iodiio.agynar("", 60150)] = (char)iodiil.agynah(2835);
			EntityDecoder.Entities[iodiio.agynar("", 59763)] = (char)iodiil.agynah(2836);
			EntityDecoder.Entities[iodiio.agynar("", 63580)] = (char)iodiil.agynah(2837);
			EntityDecoder.Entities[iodiio.agynar("", 61053)] = (char)iodiil.agynah(2838);
			EntityDecoder.Entities[iodiio.agynar("", 59907)] = (char)iodiil.agynah(2839);
			EntityDecoder.Entities[iodiio.agynar("", 63593)] = (char)iodiil.agynah(2840);
			EntityDecoder.Entities[iodiio.agynar("", 57878)] = (char)iodiil.agynah(2577);
			EntityDecoder.Entities[iodiio.agynar("", 61135)] = (char)iodiil.agynah(1747);
			EntityDecoder.Entities[iodiio.agynar("", 58184)] = (char)iodiil.agynah(31);
			EntityDecoder.Entities[iodiio.agynar("", 59185)] = (char)iodiil.agynah(2841);
			EntityDecoder.Entities[iodiio.agynar("", 62296)] = (char)iodiil.agynah(2842);
			EntityDecoder.Entities[iodiio.agynar("", 59319)] = (char)iodiil.agynah(2843);
			EntityDecoder.Entities[iodiio.agynar("", 58923)] = (char)iodiil.agynah(2844);
			EntityDecoder.Entities[iodiio.agynar("", 60621)] = (char)iodiil.agynah(51);
			EntityDecoder.Entities[iodiio.agynar("", 61525)] = (char)iodiil.agynah(2845);
			EntityDecoder.Entities[iodiio.agynar("", 59875)] = (char)iodiil.agynah(2846);
			EntityDecoder.Entities[iodiio.agynar("", 60629)] = (char)iodiil.agynah(2320);
			EntityDecoder.Entities[iodiio.agynar("", 60851)] = (char)iodiil.agynah(2847);
			EntityDecoder.Entities[iodiio.agynar("", 63537)] = (char)iodiil.agynah(2848);
			EntityDecoder.Entities[iodiio.agynar("", 59439)] = (char)iodiil.agynah(2849);
			EntityDecoder.Entities[iodiio.agynar("", 61924)] = (char)iodiil.agynah(2850);
			EntityDecoder.Entities[iodiio.agynar("", 58037)] = (char)iodiil.agynah(2671);
			EntityDecoder.Entities[iodiio.agynar("", 61393)] = (char)iodiil.agynah(1746);
			EntityDecoder.Entities[iodiio.agynar("", 61011)] = (char)iodiil.agynah(32);
			EntityDecoder.Entities[iodiio.agynar("", 61412)] = (char)iodiil.agynah(2851);
			EntityDecoder.Entities[iodiio.agynar("", 61484)] = (char)iodiil.agynah(2852);
			EntityDecoder.Entities[iodiio.agynar("", 61177)] = (char)iodiil.agynah(2853);
			EntityDecoder.Entities[iodiio.agynar("", 63212)] = (char)iodiil.agynah(2854);
			EntityDecoder.Entities[iodiio.agynar("", 63511)] = (char)iodiil.agynah(2855);
			EntityDecoder.Entities[iodiio.agynar("", 59795)] = (char)iodiil.agynah(2856);
			EntityDecoder.Entities[iodiio.agynar("", 60205)] = (char)iodiil.agynah(2857);
			EntityDecoder.Entities[iodiio.agynar("", 57965)] = (char)iodiil.agynah(2548);
			EntityDecoder.Entities[iodiio.agynar("", 59937)] = (char)iodiil.agynah(269);
			EntityDecoder.Entities[iodiio.agynar("", 57471)] = (char)iodiil.agynah(268);
			EntityDecoder.Entities[iodiio.agynar("", 63590)] = (char)iodiil.agynah(318);
			EntityDecoder.Entities[iodiio.agynar("", 58937)] = (char)iodiil.agynah(287);
			EntityDecoder.Entities[iodiio.agynar("", 61275)] = (char)iodiil.agynah(317);
			EntityDecoder.Entities[iodiio.agynar("", 60273)] = (char)iodiil.agynah(286);
			EntityDecoder.Entities[iodiio.agynar("", 58925)] = (char)iodiil.agynah(53);
			EntityDecoder.Entities[iodiio.agynar("", 61540)] = (char)iodiil.agynah(2858);
			EntityDecoder.Entities[iodiio.agynar("", 63504)] = (char)iodiil.agynah(2859);
			EntityDecoder.Entities[iodiio.agynar("", 61363)] = (char)iodiil.agynah(2860);
			EntityDecoder.Entities[iodiio.agynar("", 60839)] = (char)iodiil.agynah(2861);
			EntityDecoder.Entities[iodiio.agynar("", 63084)] = (char)iodiil.agynah(2862);
			EntityDecoder.Entities[iodiio.agynar("", 61421)] = (char)iodiil.agynah(2863);
			EntityDecoder.Entities[iodiio.agynar("", 60560)] = (char)iodiil.agynah(2864);
			EntityDecoder.Entities[iodiio.agynar("", 60942)] = (char)iodiil.agynah(2865);
			EntityDecoder.Entities[iodiio.agynar("", 61428)] = (char)iodiil.agynah(2866);
			EntityDecoder.Entities[iodiio.agynar("", 60021)] = (char)iodiil.agynah(2867);
			EntityDecoder.Entities[iodiio.agynar("", 61294)] = (char)iodiil.agynah(2868);
			EntityDecoder.Entities[iodiio.agynar("", 59501)] = (char)iodiil.agynah(2869);
			EntityDecoder.Entities[iodiio.agynar("", 59725)] = (char)iodiil.agynah(2870);
			EntityDecoder.Entities[iodiio.agynar("", 59686)] = (char)iodiil.agynah(2871);
			EntityDecoder.Entities[iodiio.agynar("", 59459)] = (char)iodiil.agynah(2872);
			EntityDecoder.Entities[iodiio.agynar("", 58628)] = (char)iodiil.agynah(2873);
			EntityDecoder.Entities[iodiio.agynar("", 63516)] = (char)iodiil.agynah(2874);
			EntityDecoder.Entities[iodiio.agynar("", 59689)] = (char)iodiil.agynah(2875);
			EntityDecoder.Entities[iodiio.agynar("", 61604)] = (char)iodiil.agynah(2876);
			EntityDecoder.Entities[iodiio.agynar("", 58486)] = (char)iodiil.agynah(2877);
			EntityDecoder.Entities[iodiio.agynar("", 63319)] = (char)iodiil.agynah(2878);
			EntityDecoder.Entities[iodiio.agynar("", 61685)] = (char)iodiil.agynah(2879);
			EntityDecoder.Entities[iodiio.agynar("", 59808)] = (char)iodiil.agynah(2880);
			EntityDecoder.Entities[iodiio.agynar("", 58216)] = (char)iodiil.agynah(2881);
			EntityDecoder.Entities[iodiio.agynar("", 60183)] = (char)iodiil.agynah(2882);
			EntityDecoder.Entities[iodiio.agynar("", 58459)] = (char)iodiil.agynah(2883);
			EntityDecoder.Entities[iodiio.agynar("", 59650)] = (char)iodiil.agynah(2884);
			EntityDecoder.Entities[iodiio.agynar("", 58355)] = (char)iodiil.agynah(2885);
			EntityDecoder.Entities[iodiio.agynar("", 62993)] = (char)iodiil.agynah(2886);
			EntityDecoder.Entities[iodiio.agynar("", 58153)] = (char)iodiil.agynah(2887);
			EntityDecoder.Entities[iodiio.agynar("", 57865)] = (char)iodiil.agynah(2888);
			EntityDecoder.Entities[iodiio.agynar("", 59563)] = (char)iodiil.agynah(2889);
			EntityDecoder.Entities[iodiio.agynar("", 61907)] = (char)iodiil.agynah(2890);
			EntityDecoder.Entities[iodiio.agynar("", 59367)] = (char)iodiil.agynah(2891);
			EntityDecoder.Entities[iodiio.agynar("", 59533)] = (char)iodiil.agynah(2892);
			EntityDecoder.Entities[iodiio.agynar("", 60447)] = (char)iodiil.agynah(2893);
			EntityDecoder.Entities[iodiio.agynar("", 62774)] = (char)iodiil.agynah(2894);
			EntityDecoder.Entities[iodiio.agynar("", 63454)] = (char)iodiil.agynah(2895);
			EntityDecoder.Entities[iodiio.agynar("", 59232)] = (char)iodiil.agynah(2896);
			EntityDecoder.Entities[iodiio.agynar("", 62655)] = (char)iodiil.agynah(2897);
			EntityDecoder.Entities[iodiio.agynar("", 62388)] = (char)iodiil.agynah(2898);
			EntityDecoder.Entities[iodiio.agynar("", 63488)] = (char)iodiil.agynah(2899);
			EntityDecoder.Entities[iodiio.agynar("", 62983)] = (char)iodiil.agynah(2900);
			EntityDecoder.Entities[iodiio.agynar("", 59082)] = (char)iodiil.agynah(2901);
			EntityDecoder.Entities[iodiio.agynar("", 60720)] = (char)iodiil.agynah(2902);
			EntityDecoder.Entities[iodiio.agynar("", 60883)] = (char)iodiil.agynah(2903);
			EntityDecoder.Entities[iodiio.agynar("", 59320)] = (char)iodiil.agynah(2904);
			EntityDecoder.Entities[iodiio.agynar("", 62427)] = (char)iodiil.agynah(2905);
			EntityDecoder.Entities[iodiio.agynar("", 60346)] = (char)iodiil.agynah(2906);
			EntityDecoder.Entities[iodiio.agynar("", 61936)] = (char)iodiil.agynah(2907);
			EntityDecoder.Entities[iodiio.agynar("", 59839)] = (char)iodiil.agynah(2583);
			EntityDecoder.Entities[iodiio.agynar("", 57723)] = (char)iodiil.agynah(2908);
			EntityDecoder.Entities[iodiio.agynar("", 62105)] = (char)iodiil.agynah(2909);
			EntityDecoder.Entities[iodiio.agynar("", 60307)] = (char)iodiil.agynah(2910);
			EntityDecoder.Entities[iodiio.agynar("", 58937)] = (char)iodiil.agynah(2911);
			EntityDecoder.Entities[iodiio.agynar("", 61521)] = (char)iodiil.agynah(2912);
			EntityDecoder.Entities[iodiio.agynar("", 59825)] = (char)iodiil.agynah(2913);
			EntityDecoder.Entities[iodiio.agynar("", 61507)] = (char)iodiil.agynah(2914);
			EntityDecoder.Entities[iodiio.agynar("", 63613)] = (char)iodiil.agynah(2915);
			EntityDecoder.Entities[iodiio.agynar("", 60014)] = (char)iodiil.agynah(2916);
			EntityDecoder.Entities[iodiio.agynar("", 61230)] = (char)iodiil.agynah(2917);
			EntityDecoder.Entities[iodiio.agynar("", 63714)] = (char)iodiil.agynah(2918);
			EntityDecoder.Entities[iodiio.agynar("", 63640)] = (char)iodiil.agynah(2919);
			EntityDecoder.Entities[iodiio.agynar("", 58916)] = (char)iodiil.agynah(2920);
			EntityDecoder.Entities[iodiio.agynar("", 62699)] = (char)iodiil.agynah(2921);
			EntityDecoder.Entities[iodiio.agynar("", 58713)] = (char)iodiil.agynah(2922);
			EntityDecoder.Entities[iodiio.agynar("", 62158)] = (char)iodiil.agynah(2923);
			EntityDecoder.Entities[iodiio.agynar("", 60068)] = (char)iodiil.agynah(2924);
			EntityDecoder.Entities[iodiio.agynar("", 62547)] = (char)iodiil.agynah(2925);
			EntityDecoder.Entities[iodiio.agynar("", 62072)] = (char)iodiil.agynah(2926);
			EntityDecoder.Entities[iodiio.agynar("", 62534)] = (char)iodiil.agynah(2927);
			EntityDecoder.Entities[iodiio.agynar("", 61413)] = (char)iodiil.agynah(2928);
			EntityDecoder.Entities[iodiio.agynar("", 62608)] = (char)iodiil.agynah(2929);
			EntityDecoder.Entities[iodiio.agynar("", 63269)] = (char)iodiil.agynah(2930);
			EntityDecoder.Entities[iodiio.agynar("", 61334)] = (char)iodiil.agynah(2931);
			EntityDecoder.Entities[iodiio.agynar("", 58497)] = (char)iodiil.agynah(2932);
			EntityDecoder.Entities[iodiio.agynar("", 61213)] = (char)iodiil.agynah(2933);
			EntityDecoder.Entities[iodiio.agynar("", 57959)] = (char)iodiil.agynah(2934);
			EntityDecoder.Entities[iodiio.agynar("", 60147)] = (char)iodiil.agynah(2935);
			EntityDecoder.Entities[iodiio.agynar("", 60723)] = (char)iodiil.agynah(2936);
			EntityDecoder.Entities[iodiio.agynar("", 63205)] = (char)iodiil.agynah(2937);
			EntityDecoder.Entities[iodiio.agynar("", 62960)] = (char)iodiil.agynah(2938);
			EntityDecoder.Entities[iodiio.agynar("", 61917)] = (char)iodiil.agynah(2939);
			EntityDecoder.Entities[iodiio.agynar("", 59872)] = (char)iodiil.agynah(2940);
			EntityDecoder.Entities[iodiio.agynar("", 63294)] = (char)iodiil.agynah(2941);
			EntityDecoder.Entities[iodiio.agynar("", 58371)] = (char)iodiil.agynah(2942);
			EntityDecoder.Entities[iodiio.agynar("", 57482)] = (char)iodiil.agynah(2943);
			EntityDecoder.Entities[iodiio.agynar("", 60966)] = (char)iodiil.agynah(2944);
			EntityDecoder.Entities[iodiio.agynar("", 58123)] = (char)iodiil.agynah(2945);
			EntityDecoder.Entities[iodiio.agynar("", 59801)] = (char)iodiil.agynah(2946);
			EntityDecoder.Entities[iodiio.agynar("", 62175)] = (char)iodiil.agynah(2947);
			EntityDecoder.Entities[iodiio.agynar("", 60367)] = (char)iodiil.agynah(2948);
			EntityDecoder.Entities[iodiio.agynar("", 62234)] = (char)iodiil.agynah(2949);
			EntityDecoder.Entities[iodiio.agynar("", 63570)] = (char)iodiil.agynah(2950);
			EntityDecoder.Entities[iodiio.agynar("", 59910)] = (char)iodiil.agynah(2951);
			EntityDecoder.Entities[iodiio.agynar("", 58217)] = (char)iodiil.agynah(2952);
			EntityDecoder.Entities[iodiio.agynar("", 59486)] = (char)iodiil.agynah(2953);
			EntityDecoder.Entities[iodiio.agynar("", 63215)] = (char)iodiil.agynah(2954);
			EntityDecoder.Entities[iodiio.agynar("", 62233)] = (char)iodiil.agynah(2955);
			EntityDecoder.Entities[iodiio.agynar("", 59732)] = (char)iodiil.agynah(2956);
			EntityDecoder.Entities[iodiio.agynar("", 58592)] = (char)iodiil.agynah(2957);
			EntityDecoder.Entities[iodiio.agynar("", 63197)] = (char)iodiil.agynah(2958);
			EntityDecoder.Entities[iodiio.agynar("", 61852)] = (char)iodiil.agynah(2959);
			EntityDecoder.Entities[iodiio.agynar("", 59087)] = (char)iodiil.agynah(2960);
			EntityDecoder.Entities[iodiio.agynar("", 59241)] = (char)iodiil.agynah(2961);
			EntityDecoder.Entities[iodiio.agynar("", 61051)] = (char)iodiil.agynah(2962);
			EntityDecoder.Entities[iodiio.agynar("", 58593)] = (char)iodiil.agynah(2963);
			EntityDecoder.Entities[iodiio.agynar("", 63470)] = (char)iodiil.agynah(2964);
			EntityDecoder.Entities[iodiio.agynar("", 62047)] = (char)iodiil.agynah(2965);
			EntityDecoder.Entities[iodiio.agynar("", 60800)] = (char)iodiil.agynah(2966);
			EntityDecoder.Entities[iodiio.agynar("", 59957)] = (char)iodiil.agynah(2967);
			EntityDecoder.Entities[iodiio.agynar("", 62709)] = (char)iodiil.agynah(2968);
			EntityDecoder.Entities[iodiio.agynar("", 59771)] = (char)iodiil.agynah(2969);
			EntityDecoder.Entities[iodiio.agynar("", 63109)] = (char)iodiil.agynah(2970);
			EntityDecoder.Entities[iodiio.agynar("", 61805)] = (char)iodiil.agynah(2971);
			EntityDecoder.Entities[iodiio.agynar("", 59390)] = (char)iodiil.agynah(2972);
			EntityDecoder.Entities[iodiio.agynar("", 57768)] = (char)iodiil.agynah(2973);
			EntityDecoder.Entities[iodiio.agynar("", 61398)] = (char)iodiil.agynah(2974);
			EntityDecoder.Entities[iodiio.agynar("", 62670)] = (char)iodiil.agynah(2975);
			EntityDecoder.Entities[iodiio.agynar("", 59073)] = (char)iodiil.agynah(2976);
			EntityDecoder.Entities[iodiio.agynar("", 60801)] = (char)iodiil.agynah(2977);
			EntityDecoder.Entities[iodiio.agynar("", 60560)] = (char)iodiil.agynah(2978);
			EntityDecoder.Entities[iodiio.agynar("", 62505)] = (char)iodiil.agynah(2979);
			EntityDecoder.Entities[iodiio.agynar("", 59392)] = (char)iodiil.agynah(2980);
			EntityDecoder.Entities[iodiio.agynar("", 62077)] = (char)iodiil.agynah(112);
			EntityDecoder.Entities[iodiio.agynar("", 63283)] = (char)iodiil.agynah(1554);
			EntityDecoder.Entities[iodiio.agynar("", 57450)] = (char)iodiil.agynah(120);
			EntityDecoder.Entities[iodiio.agynar("", 61529)] = (char)iodiil.agynah(5);
			EntityDecoder.Entities[iodiio.agynar("", 58690)] = (char)iodiil.agynah(157);
			EntityDecoder.Entities[iodiio.agynar("", 62717)] = (char)iodiil.agynah(2981);
			EntityDecoder.Entities[iodiio.agynar("", 63390)] = (char)iodiil.agynah(2982);
			EntityDecoder.Entities[iodiio.agynar("", 60058)] = (char)iodiil.agynah(35);
			EntityDecoder.Entities[iodiio.agynar("", 61080)] = (char)iodiil.agynah(2983);
			EntityDecoder.Entities[iodiio.agynar("", 59343)] = (char)iodiil.agynah(2984);
			EntityDecoder.Entities[iodiio.agynar("", 61179)] = (char)iodiil.agynah(2985);
			EntityDecoder.Entities[iodiio.agynar("", 58712)] = (char)iodiil.agynah(2986);
			EntityDecoder.Entities[iodiio.agynar("", 60078)] = (char)iodiil.agynah(2987);
			EntityDecoder.Entities[iodiio.agynar("", 61338)] = (char)iodiil.agynah(2988);
			EntityDecoder.Entities[iodiio.agynar("", 63593)] = (char)iodiil.agynah(2989);
			EntityDecoder.Entities[iodiio.agynar("", 57743)] = (char)iodiil.agynah(2990);
			EntityDecoder.Entities[iodiio.agynar("", 60185)] = (char)iodiil.agynah(2991);
			EntityDecoder.Entities[iodiio.agynar("", 62884)] = (char)iodiil.agynah(2992);
			EntityDecoder.Entities[iodiio.agynar("", 62919)] = (char)iodiil.agynah(2993);
			EntityDecoder.Entities[iodiio.agynar("", 61826)] = (char)iodiil.agynah(2994);
			EntityDecoder.Entities[iodiio.agynar("", 58962)] = (char)iodiil.agynah(2995);
			EntityDecoder.Entities[iodiio.agynar("", 59950)] = (char)iodiil.agynah(2996);
			EntityDecoder.Entities[iodiio.agynar("", 60431)] = (char)iodiil.agynah(2997);
			EntityDecoder.Entities[iodiio.agynar("", 62466)] = (char)iodiil.agynah(2998);
			EntityDecoder.Entities[iodiio.agynar("", 59864)] = (char)iodiil.agynah(2999);
			EntityDecoder.Entities[iodiio.agynar("", 60824)] = (char)iodiil.agynah(3000);
			EntityDecoder.Entities[iodiio.agynar("", 62487)] = (char)iodiil.agynah(3001);
			EntityDecoder.Entities[iodiio.agynar("", 63564)] = (char)iodiil.agynah(3002);
			EntityDecoder.Entities[iodiio.agynar("", 60856)] = (char)iodiil.agynah(3003);
			EntityDecoder.Entities[iodiio.agynar("", 61852)] = (char)iodiil.agynah(3004);
			EntityDecoder.Entities[iodiio.agynar("", 57525)] = (char)iodiil.agynah(3005);
			EntityDecoder.Entities[iodiio.agynar("", 61259)] = (char)iodiil.agynah(3006);
			// This is the last entry; nothing in this class adds to the table after the
			// constructor finishes.
			EntityDecoder.Entities[iodiio.agynar("", 62242)] = (char)iodiil.agynah(3007);
		}
		
		/// <summary>
		/// Translates a single entity (without its delimiters) into its character.
		/// </summary>
		/// <param name="entity">The entity to be translated</param>
		/// <returns>The character, or the null character when the entity is unknown.</returns>
		public static char DecodeEntity(string entity)
		{
			// The numeric forms are tested before the table, and this prefix is tested first, so
			// an entity that starts with both prefixes takes this branch. StartsWith(string)
			// without a StringComparison compares using the current culture. A null entity makes
			// this call throw NullReferenceException, which is not caught, because only the
			// parsing steps sit inside try blocks.
			if (entity.StartsWith(iodiio.agynar("", 60939))) {
				try {
					// Skips the prefix by taking the substring from the offset iodiil.agynah(11),
					// parses the rest as an int with the NumberStyles value from
					// iodiil.agynah(61), and casts the result to char. Substring throws
					// ArgumentOutOfRangeException when that offset is past the end of the entity,
					// and the catch below handles that case too.
					return (char)int.Parse(entity.Substring(iodiil.agynah(11)), (NumberStyles)iodiil.agynah(61));
				} catch {
					// The bare catch maps every failure in this branch to the sentinel character
					// that also marks an unknown name. That covers bad digits, no digits, a value
					// beyond int or an offset past the end. Decode therefore keeps a malformed
					// numeric entity as written instead of throwing.
					return (char)iodiil.agynah(1);
				}
			} else if (entity.StartsWith(iodiio.agynar("", 60220))) {
				try {
					// Second numeric form: int.Parse with no style argument uses
					// NumberStyles.Integer and the current culture, so surrounding white space and
					// a leading sign are accepted. The substring starts at the offset
					// iodiil.agynah(0).
					return (char)int.Parse(entity.Substring(iodiil.agynah(0)));
				} catch {
					// Same fallback as the first numeric branch: any parse or substring failure
					// becomes the sentinel.
					return (char)iodiil.agynah(1);
				}
			}
			
			// Reached only when neither prefix matched. The Hashtable indexer returns null for a
			// missing key rather than throwing, and the next test relies on that to report an
			// unknown name.
			object value = EntityDecoder.Entities[entity];
			if (value == null) {
				// Unknown names return the sentinel, the same value the numeric branches use for
				// failure.
				return (char)iodiil.agynah(1);
			} else {
				// Unboxes the stored char. A character from the table or from a numeric entity
				// that equals the sentinel cannot be told apart from failure, so Decode keeps such
				// an entity as written.
				return (char)value;
			}
		}
		
		/// <summary>
		/// Replaces the entities in the text by their characters.
		/// Unknown entities are left as they are.
		/// </summary>
		/// <param name="text">The encoded string</param>
		/// <returns>The decoded string.</returns>
		public static string Decode(string text)
		{
			// Ordinal search for the first opening delimiter, so the match does not depend on
			// culture rules. If there is none, the input string itself is returned with no copy
			// made. A null text throws NullReferenceException here.
			int start = text.IndexOf(iodiio.agynar("", 62062), StringComparison.Ordinal);
			if (start == -1) {
				return text;
			} else {
				// Seeds the builder with a substring of length start, beginning at the offset
				// iodiil.agynah(1). That is the text ahead of the first opening delimiter, which
				// is never decoded.
				StringBuilder result = new StringBuilder(text.Substring(iodiil.agynah(1), start));
				// On each pass start holds the index of an opening delimiter, and the text before
				// it has already been dealt with. Each pass handles one entity. The loop never
				// exits by its own condition, only through one of the return statements inside it.
				for (; ; ) {
					// The closing search begins at start itself. If no closing delimiter remains,
					// everything from start onward, including the opening delimiter, is copied
					// unchanged and the method returns, so a dangling opening stays in the output
					// literally.
					int end = text.IndexOf(iodiio.agynar("", 63610), start, StringComparison.Ordinal);
					if (end == -1) {
						result.Append(text.Substring(start));
						return result.ToString();
					} else {
						// Looks for a further opening delimiter, searching from start +
						// iodiil.agynah(0), to detect an opening that lies before the closing
						// delimiter just found.
						int next = text.IndexOf(iodiio.agynar("", 62062), start + iodiil.agynah(0), StringComparison.Ordinal);
						// While another opening lies before end, the text from the current opening
						// up to it is copied verbatim and start moves to it, so only the last
						// opening before end pairs with end. For example, with start 2, end 9 and
						// a further opening found at 6, Substring(2, 4) is appended and start
						// becomes 6.
						while (next != -1 && next < end) {
							result.Append(text.Substring(start, next - start));
							start = next;
							next = text.IndexOf(iodiio.agynar("", 62062), start + iodiil.agynah(0), StringComparison.Ordinal);
						}
						
						// The entity text begins at start + iodiil.agynah(0) and stops just before
						// end, so its length is end minus that begin index. For example, with
						// start 6 and end 9, the span runs from 6 + iodiil.agynah(0) up to index
						// 8.
						char decoded = DecodeEntity(text.Substring(start + iodiil.agynah(0), end - (start + iodiil.agynah(0))));
						// When the text is shorter than end + iodiil.agynah(0), the builder is
						// returned as it stands, without the pending entity or anything after it.
						// Passing this check also ensures that the Substring(end +
						// iodiil.agynah(0)) calls below start inside the string or exactly at its
						// end.
						if (text.Length < end + iodiil.agynah(0)) {
							return result.ToString();
						} else {
							// The sentinel means the entity was unknown or malformed. The whole
							// span from start through end + iodiil.agynah(0), delimiters included,
							// is then copied, which keeps unknown entities as they were written.
							if (decoded == (char)iodiil.agynah(1)) {
								result.Append(text.Substring(start, end + iodiil.agynah(0) - start));
							} else {
								// Only a successfully decoded entity is replaced, by its single
								// character.
								result.Append(decoded);
							}
						}
						
						// The next opening is searched from end, so any text between this closing
						// delimiter and the next opening is copied as literal text and never
						// decoded.
						start = text.IndexOf(iodiio.agynar("", 62062), end, StringComparison.Ordinal);
						if (start == -1) {
							// No opening delimiter remains, so the tail after the closing
							// delimiter is appended unchanged and the result is returned.
							result.Append(text.Substring(end + iodiil.agynah(0)));
							return result.ToString();
						} else {
							// Copies the literal text between the closing delimiter and the next
							// opening, then loops again with start at that opening, which keeps
							// the loop invariant.
							result.Append(text.Substring(end + iodiil.agynah(0), start - (end + iodiil.agynah(0))));
						}
					}
				}
			}
		}
	}
}
