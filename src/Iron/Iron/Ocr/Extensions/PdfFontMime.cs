/*
 * Maps PDF font names to font MIME type strings in two steps: a case-insensitive dictionary turns
 * a name into a PdfFontMimeType value, and that value's number is used as an index into the
 * 14-entry PdfFontMimeTypes array. MimeMapping does both steps for a font name, and
 * GetMimeTypeForPdfFont does only the second step for a value the caller already holds. The two
 * tables are shared, read-only state, so each value of PdfFontMimeType must keep a number that
 * points at its matching string in the array. Some dictionary keys are MIME strings themselves, so
 * passing "font/sfnt;type=otf" resolves through Otf just like a font name does. The array lists
 * "font/collection" and "application/x-font-type1" twice each, so more than one enum value can
 * give the same string.
 */
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A class of the most commonly used fonts in PDF format along with the proper mime type.
    /// </summary>
    internal static class PdfFontMime
    {
        /// <summary>Matches PDF font name to mime type.</summary>
        internal static readonly Dictionary<string, PdfFontMimeType> PdfFontMimeDictionary = new Dictionary<string, PdfFontMimeType>(StringComparer.OrdinalIgnoreCase)
        {
          {
            "Abadi MT Condensed Extra Bold",
            PdfFontMimeType.Woff2
          },
          {
            "Aharoni Bold",
            PdfFontMimeType.Ttf
          },
          {
            "AkkadianPro-Bold",
            PdfFontMimeType.Woff
          },
          {
            "Aldhabi",
            PdfFontMimeType.Svg
          },
          {
            "Andalus",
            PdfFontMimeType.Ttf
          },
          {
            "Angsana New",
            PdfFontMimeType.Woff
          },
          {
            "Angsana New Bold",
            PdfFontMimeType.Woff
          },
          {
            "Angsana New Bold Italic",
            PdfFontMimeType.Ttf
          },
          {
            "Angsana New Italic",
            PdfFontMimeType.Svg
          },
          {
            "Angsana UPC",
            PdfFontMimeType.Svg
          },
          {
            "Angsana UPC Bold",
            PdfFontMimeType.Ttf
          },
          {
            "Angsana UPC Bold Italic",
            PdfFontMimeType.Woff
          },
          {
            "Angsana UPC Italic",
            PdfFontMimeType.Svg
          },
          {
            "AngsanaUPC-Bold",
            PdfFontMimeType.Woff2
          },
          {
            "AngsanaUPC-Italic",
            PdfFontMimeType.Ttf
          },
          {
            "AngsanaUPC-BoldItalic",
            PdfFontMimeType.Woff
          },
          {
            "AngsanaUPC",
            PdfFontMimeType.Svg
          },
          {
            "AngsanaUPC-Bold-BoldItalic",
            PdfFontMimeType.Ttf
          },
          {
            "application/vnd.ms-fontobject",
            PdfFontMimeType.Eot
          },
          {
            "AngsanaUPC-Italic-BoldItalic",
            PdfFontMimeType.Otf
          },
          {
            "Aparajita Bold",
            PdfFontMimeType.Pfr
          },
          {
            "Aparajita Bold Italic",
            PdfFontMimeType.Cff
          },
          {
            "font/sfnt;type=otf",
            PdfFontMimeType.Otf
          },
          {
            "application/font-tdpfr",
            PdfFontMimeType.Pfr
          },
          {
            "font/sfnt;type=cff",
            PdfFontMimeType.Cff
          },
          {
            "Aparajita Italic",
            PdfFontMimeType.Otf
          },
          {
            "Arabic Transparent Bold",
            PdfFontMimeType.Pfr
          },
          {
            "Arial Unicode MS",
            PdfFontMimeType.Cff
          },
          {
            "Arial Black",
            PdfFontMimeType.Eot
          },
          {
            "Arial Bold",
            PdfFontMimeType.Otf
          },
          {
            "Arial Bold Italic",
            PdfFontMimeType.Pfr
          },
          {
            "Arial Italic",
            PdfFontMimeType.Cff
          },
          {
            "Arial Narrow",
            PdfFontMimeType.Otf
          },
          {
            "Arial Narrow Bold",
            PdfFontMimeType.Pfr
          },
          {
            "Arial Narrow Bold Italic",
            PdfFontMimeType.Cff
          },
          {
            "Arial Narrow Italic",
            PdfFontMimeType.Otf
          },
          {
            "Arial Nova Bold",
            PdfFontMimeType.Pfr
          },
          {
            "Arial Nova Bold Italic",
            PdfFontMimeType.Cff
          },
          {
            "Arial Nova Cond Bold",
            PdfFontMimeType.Pfr
          },
          {
            "Arial Nova Cond Bold Italic",
            PdfFontMimeType.Otf
          },
          {
            "Arial Nova Cond Italic",
            PdfFontMimeType.Cff
          },
          {
            "Arial Nova Cond Light",
            PdfFontMimeType.Eot
          },
          {
            "Arial Nova Cond Light Italic",
            PdfFontMimeType.Eot
          },
          {
            "Arial Nova Italic",
            PdfFontMimeType.Otf
          },
          {
            "Arial Nova Light",
            PdfFontMimeType.Pfr
          },
          {
            "Arial Nova Light Italic",
            PdfFontMimeType.Cff
          },
          {
            "application/font-woff2",
            PdfFontMimeType.Woff2
          },
          {
            "Arial Rounded MT Bold",
            PdfFontMimeType.Ttf
          },
          {
            "Arimo",
            PdfFontMimeType.Woff
          },
          {
            "Arimo Bold",
            PdfFontMimeType.Svg
          },
          {
            "font/sfnt;type=ttf",
            PdfFontMimeType.Ttf
          },
          {
            "Arimo Bold Italic",
            PdfFontMimeType.Woff
          },
          {
            "Arimo Italic",
            PdfFontMimeType.Woff
          },
          {
            "Array-Bold",
            PdfFontMimeType.Svg
          },
          {
            "Array-BoldItalic",
            PdfFontMimeType.Svg
          },
          {
            "Array-Italic",
            PdfFontMimeType.Ttf
          },
          {
            "Array",
            PdfFontMimeType.Woff
          },
          {
            "Array-Bold-BoldItalic",
            PdfFontMimeType.Svg
          },
          {
            "Array-Italic-BoldItalic",
            PdfFontMimeType.Afm
          },
          {
            "Batang",
            PdfFontMimeType.Afm
          },
          {
            "BatangChe",
            PdfFontMimeType.Otc
          },
          {
            "Browallia New",
            PdfFontMimeType.Pfb
          },
          {
            "Browallia New Bold",
            PdfFontMimeType.Pfa
          },
          {
            "Browallia New Bold Italic",
            PdfFontMimeType.Ttc
          },
          {
            "Browallia New Italic",
            PdfFontMimeType.Otc
          },
          {
            "BrowalliaUPC",
            PdfFontMimeType.Pfb
          },
          {
            "BrowalliaUPC Bold",
            PdfFontMimeType.Pfa
          },
          {
            "BrowalliaUPC Bold Italic",
            PdfFontMimeType.Ttc
          },
          {
            "BrowalliaUPC Italic",
            PdfFontMimeType.Otc
          },
          {
            "Cordia New",
            PdfFontMimeType.Pfb
          },
          {
            "Cordia New Bold",
            PdfFontMimeType.Pfa
          },
          {
            "Cordia New Bold Italic",
            PdfFontMimeType.Otc
          },
          {
            "Cordia New Italic",
            PdfFontMimeType.Pfb
          },
          {
            "Dotum",
            PdfFontMimeType.Pfa
          },
          {
            "Droid Sans",
            PdfFontMimeType.Otc
          },
          {
            "Droid Sans Devanagari",
            PdfFontMimeType.Pfb
          },
          {
            "Droid Sans Fallback",
            PdfFontMimeType.Pfa
          },
          {
            "Droid Sans Hebrew Bold",
            PdfFontMimeType.Ttc
          },
          {
            "Droid Sans Japanese",
            PdfFontMimeType.Otc
          },
          {
            "Droid Sans Tamil Bold",
            PdfFontMimeType.Pfb
          },
          {
            "DroidSansJapanese",
            PdfFontMimeType.Pfb
          },
          {
            "DroidSerif",
            PdfFontMimeType.Otc
          },
          {
            "DroidSerif Bold",
            PdfFontMimeType.Pfa
          },
          {
            "DroidSerif Bold Italic",
            PdfFontMimeType.Pfa
          },
          {
            "DroidSerif Italic",
            PdfFontMimeType.Ttc
          },
          {
            "Eeyek Unicode Bold",
            PdfFontMimeType.Otc
          },
          {
            "Estrangelo Edessa",
            PdfFontMimeType.Pfb
          },
          {
            "EucrosiaUPC",
            PdfFontMimeType.Pfa
          },
          {
            "EucrosiaUPC Bold",
            PdfFontMimeType.Pfm
          }
        };
        /// <summary>Mime types for font files.</summary>
        internal static readonly string[] PdfFontMimeTypes = new string[14]
        {
          "application/vnd.ms-fontobject",
          "font/sfnt;type=otf",
          "application/font-tdpfr",
          "font/sfnt;type=cff",
          "application/font-woff2",
          "font/sfnt;type=ttf",
          "application/font-woff",
          "image/svg+xml",
          "font/collection",
          "font/collection",
          "application/x-font-type1",
          "application/x-font-type1",
          "application/x-font-afm",
          "application/x-font-pfm"
        };

        /// <summary>
        /// Returns the MIME-type for a given PDF font name.
        /// </summary>
        /// <param name="fontFamily">Font name as defined in the Pdf.</param>
        /// <returns>The mime type of the font.</returns>
        public static string MimeMapping(string fontFamily)
        {
            PdfFontMimeType mimeType;
            // The dictionary was built with StringComparer.OrdinalIgnoreCase, so "arial bold" and
            // "ARIAL BOLD" both find the "Arial Bold" entry. A null fontFamily makes TryGetValue
            // throw ArgumentNullException before the else branch is reached.
            if (PdfFontMimeDictionary.TryGetValue(fontFamily, out mimeType))
            {
                // The enum value is turned into an array position. The byte cast keeps only the
                // low eight bits, which gives the same index as an int cast for every position
                // from 0 to 13. A value outside that range would throw IndexOutOfRangeException
                // here instead of returning a string.
                return PdfFontMimeTypes[(byte)mimeType];
            }
            else
            {
                // Any name missing from the dictionary ends up here, so a caller must either catch
                // ArgumentException or pass only listed names. For example, "Comic Sans" gives the
                // message "Font 'Comic Sans' is not supported".
                throw new ArgumentException("Font '" + fontFamily + "' is not supported");
            }
        }

        /// <summary>
        /// This extension method skips the name lookup and converts an enum value straight into its
        /// MIME string, for callers that already hold a PdfFontMimeType.
        /// </summary>
        public static string GetMimeTypeForPdfFont(this PdfFontMimeType mimeTypeIndex)
        {
            // Nothing checks the range, so a value whose number is 14 or more throws
            // IndexOutOfRangeException rather than the ArgumentException that MimeMapping uses for
            // unknown input.
            return PdfFontMimeTypes[(int)mimeTypeIndex];
        }
    }
}
