/*
 * Turns codes and OCR languages into strings through dictionary lookups, returning a fallback
 * string when nothing matches. cnjggh chooses among three code-keyed maps by the code's length
 * and, for one length, by a regex test. ktdgcl reads a table filled once in the constructor, where
 * several languages share one group string. A small struct carries a list and three strings.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using IronOcr;

namespace Iron.Ocr.Extensions
{
	internal partial class xjirbu
	{
		private partial class dtbskc
		{
			/// <summary>
			/// Gets string from map.
			/// </summary>
			public string cnjggh(string code)
			{
				// The code must not be null, since its Length is read first. Upper-casing the
				// input lets a lower-case code match an upper-case key; ToUpper follows the
				// current culture.
				if (code.Length == xjirwm.pdciqk(4) && mupory.ContainsKey(code.ToUpper()))
				{
					return mupory[code.ToUpper()];
				}
				// A code whose length fits neither check goes straight to the fallback.
				if (code.Length == xjirwm.pdciqk(7))
				{
					// The case-sensitive muposa lookup runs only when MatchesPattern is true;
					// otherwise the upper-cased key is looked up in muporz. A code missing from its map
					// gets the default.
					if (MatchesPattern(code) ? muposa.ContainsKey(code) : muporz.ContainsKey(code.ToUpper()))
					{
						// The pattern test is repeated so that the value is read from the same map
						// whose key was just found.
						if (!MatchesPattern(code))
						{
							return muporz[code.ToUpper()];
						}
						return muposa[code];
					}
				}
				// This fallback serves both an unmatched length and a key absent from the chosen
				// map.
				return xjirwl.pdciqh(47244);
			}

			private static bool MatchesPattern(string code)
			{
				// The pattern string is fetched on every call, and the static IsMatch compiles it
				// or reuses it from Regex's cache.
				string pattern = xjirwl.pdciqh(47204);
				return Regex.IsMatch(code, pattern);
			}
		}

		private class dtbskd
		{
			/// <summary>
			/// Keys are typed as object, so a lookup matches through the stored key's Equals and
			/// GetHashCode.
			/// </summary>
			private Dictionary<object, string> languageGroups;

			public dtbskd()
			{
				// Languages that share a group use the same pdciqh argument; for example,
				// Afrikaans, French and FrenchBest all map to 47169.
				languageGroups = new Dictionary<object, string>
				{
					{
						OcrLanguage.Afrikaans,
						xjirwl.pdciqh(47169)
					},
					{
						OcrLanguage.French,
						xjirwl.pdciqh(47169)
					},
					{
						OcrLanguage.FrenchBest,
						xjirwl.pdciqh(47169)
					},
					{
						OcrLanguage.Albanian,
						xjirwl.pdciqh(47174)
					},
					{
						OcrLanguage.Bosnian,
						xjirwl.pdciqh(47174)
					},
					{
						OcrLanguage.Croatian,
						xjirwl.pdciqh(47174)
					},
					{
						OcrLanguage.Czech,
						xjirwl.pdciqh(47174)
					},
					{
						OcrLanguage.Slovak,
						xjirwl.pdciqh(47174)
					},
					{
						OcrLanguage.Spanish,
						xjirwl.pdciqh(47138)
					},
					{
						OcrLanguage.SpanishBest,
						xjirwl.pdciqh(47138)
					},
					{
						OcrLanguage.SpanishScript,
						xjirwl.pdciqh(47138)
					},
					{
						OcrLanguage.SpanishScriptBest,
						xjirwl.pdciqh(47138)
					},
					{
						OcrLanguage.Catalan,
						xjirwl.pdciqh(47138)
					},
					{
						OcrLanguage.GalicianSpanish,
						xjirwl.pdciqh(47138)
					},
					{
						OcrLanguage.English,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.EnglishBest,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Turkish,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Finnish,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Swedish,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Danish,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Hungarian,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Romanian,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Bulgarian,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Lithuanian,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Estonian,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Latvian,
						xjirwl.pdciqh(47143)
					},
					{
						OcrLanguage.Italian,
						xjirwl.pdciqh(47105)
					},
					{
						OcrLanguage.ItalianBest,
						xjirwl.pdciqh(47105)
					},
					{
						OcrLanguage.Portuguese,
						xjirwl.pdciqh(47105)
					},
					{
						OcrLanguage.PortugueseBest,
						xjirwl.pdciqh(47105)
					},
					{
						OcrLanguage.Slovenian,
						xjirwl.pdciqh(47105)
					},
					{
						OcrLanguage.Maltese,
						xjirwl.pdciqh(47105)
					},
					{
						OcrLanguage.Russian,
						xjirwl.pdciqh(47111)
					},
					{
						OcrLanguage.RussianBest,
						xjirwl.pdciqh(47111)
					},
					{
						OcrLanguage.Ukranian,
						xjirwl.pdciqh(47111)
					},
					{
						OcrLanguage.Belarusian,
						xjirwl.pdciqh(47111)
					},
					{
						OcrLanguage.Macedonian,
						xjirwl.pdciqh(47111)
					},
					{
						OcrLanguage.Serbian,
						xjirwl.pdciqh(47111)
					}
				};
			}

			/// <summary>
			/// Gets string from map.
			/// </summary>
			public string ktdgcl(object language)
			{
				// A null language makes the dictionary throw ArgumentNullException.
				if (languageGroups.ContainsKey(language))
				{
					return languageGroups[language];
				}
				// Any language missing from the constructor's table gets this fallback.
				return xjirwl.pdciqh(47587);
			}
		}

		/// <summary>
		/// Auto layout lets the runtime pick the field order, so nothing may depend on field
		/// offsets.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct dtbskg
		{
			/// <summary>
			/// A default instance has a null list, and copies of the struct share one list
			/// instance.
			/// </summary>
			public List<string> tfoldy;

			public string tfoldz;

			public string tfolea;

			public string tfoleb;
		}
	}
}
