using Newtonsoft.Json;
using System;
using System.Diagnostics;

namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        /// Contains font information for a detected word or character.
        /// </summary>
        public class OcrFont
        {
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] bool isSmallCaps;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] bool isBold;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] bool isItalic;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] bool isSerif;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] bool isUnderlined;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] bool isFixedWidth;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] bool isCaligraphic;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] string fontName;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] double fontSize;

            // ReSharper disable once SuggestBaseTypeForParameter
            internal static OcrFont Create(DynamicTesseract.FontAttributes attributes, Page page)
            {
                // Missing attributes produce a null font rather than an exception, so Word.Font
                // may be null.
                return attributes is null ? null : new OcrFont( attributes, page );
            }

            internal OcrFont(DynamicTesseract.FontAttributes attributes, Page page)
            {
                IsBold = attributes.FontInfo.IsBold;
                IsItalic = attributes.FontInfo.IsItalic;
                IsSerif = attributes.FontInfo.IsSerif;
                IsUnderlined = attributes.IsUnderlined;
                IsFixedWidth = attributes.FontInfo.IsFixedPitch;
                IsCaligraphic = attributes.FontInfo.IsFraktur;
                FontName = attributes.FontInfo.Name;

                // The point size is divided by the page's PdfPointSize and rounded to the nearest
                // eighth. For example, 46 / 23 = 2, and 2 * 8 rounded and divided by 8 gives 2.0;
                // 50 / 23 ≈ 2.174 gives 17 / 8 = 2.125.
                FontSize = Math.Round( attributes.PointSize / page.PdfPointSize * 8 ) / 8;

                IsSmallCaps = attributes.IsSmallCaps;
            }
            

            [JsonConstructor]
            private OcrFont()
            {
            }
            
            /// <summary>
            /// Is this text rendered as small capitals
            /// </summary>
            [JsonProperty]
            public bool IsSmallCaps
            {
                get => isSmallCaps;
                internal set => isSmallCaps = value;
            }

            /// <summary>
            /// Is this text bold?
            /// </summary>
            [JsonProperty]
            public bool IsBold
            {
                get => isBold;
                internal set => isBold = value;
            }

            /// <summary>
            /// Is this text italic?
            /// </summary>
            [JsonProperty]
            public bool IsItalic
            {
                get => isItalic;
                internal set => isItalic = value;
            }

            /// <summary>
            /// Is this font a serif font?
            /// </summary>
            [JsonProperty]
            public bool IsSerif
            {
                get => isSerif;
                internal set => isSerif = value;
            }

            /// <summary>
            /// Is this text underlined?
            /// </summary>
            [JsonProperty]
            public bool IsUnderlined
            {
                get => isUnderlined;
                internal set => isUnderlined = value;
            }

            /// <summary>
            /// Is this a fixed width font?
            /// </summary>
            [JsonProperty]
            public bool IsFixedWidth
            {
                get => isFixedWidth;
                internal set => isFixedWidth = value;
            }

            /// <summary>
            /// Is this font rendered with  enlarged and initial capitals?
            /// </summary>
            [JsonProperty]
            public bool IsCaligraphic
            {
                get => isCaligraphic;
                internal set => isCaligraphic = value;
            }

            /// <summary>
            /// The name of the font.
            /// </summary>
            [JsonProperty]
            public string FontName
            {
                get => fontName;
                internal set => fontName = value;
            }

            /// <summary>
            /// The font size in points.
            /// </summary>
            [JsonProperty]
            public double FontSize
            {
                get => fontSize;
                internal set => fontSize = value;
            }
        }
    }
}
