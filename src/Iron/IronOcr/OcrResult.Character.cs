using Newtonsoft.Json;
using System.Diagnostics;
using IronOcr.Exceptions;
using EvtaLiaware.Abstractions.Pdf;

namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        /// Smallest segment of a word. Usually one character. Full OCR Read mode is required to derive character level data.
        /// </summary>
        public class Character : OcrResultTextElement, IDocumentCharacter
        {
            /// <summary>
            /// The block this Character is contained within.
            /// </summary>
            [JsonIgnore] public Block Block;

            /// <summary>
            /// The paragraph this Character is contained within.
            /// </summary>
            [JsonIgnore] public Paragraph Paragraph;

            /// <summary>
            /// The line this Character is contained within.
            /// </summary>
            [JsonIgnore] public Line Line;

            /// <summary>
            /// The word this Character is contained within.
            /// </summary>
            [JsonIgnore] public Word Word;

            [DebuggerBrowsable( DebuggerBrowsableState.Never )] Choice[] choices;

            internal Character( Page par )
            {
                ParentPage = par;
            }

            [JsonConstructor]
            private Character()
            {

            }

            /// <summary>
            /// Friendly output of Text
            /// </summary>
            public override string ToString()
            {
                return base.ToString();
            }

            /// <summary>   Gets the font properties of the word. </summary>
            [JsonIgnore]
            public OcrFont Font => Word.Font;

            /// <summary>
            /// A zero indexed number denoting order of a character within a page starting at the the first character top left of a page.
            /// </summary>
            [JsonIgnore]
            public int CharacterNumber => Number;

            /// <summary>
            /// If supported, gets the alternative characters and confidence for the Character
            /// </summary>
            [JsonProperty]
            public Choice[] Choices
            {
                get => choices;
                internal set => choices = value;
            }

            /// <summary>
            /// Returns the first Char contained in <see cref="OcrResultTextElement.Text"/>
            /// </summary>
            public char ToChar()
            {
                // This throws IndexOutOfRangeException when Text is empty and
                // NullReferenceException when it is null.
                return Text[ 0 ];
            }

            #region Unused Methods

            /// <summary>
            /// (Not applicable) Gets / sets the loose left edge of the result.
            /// Reads the loose left edge of the result.
            /// </summary>
            [JsonIgnore]
            public double LooseLeft
            {
                get => Left;
                set 
                {
                    throw new IronOcrProductException("Parameter does not currently apply to IronOCR");
                }
            }

            /// <summary>
            /// (Not applicable) Gets / sets the loose right edge of the result.
            /// Reads the loose right edge of the result.
            /// </summary>
            [JsonIgnore]
            public double LooseRight
            {
                get => Right;
                set
                {
                    throw new IronOcrProductException("Parameter does not currently apply to IronOCR");
                }
            }

            /// <summary>
            /// (Not applicable) Gets / sets the loose top edge of the result.
            /// Reads the loose top edge of the result.
            /// </summary>
            [JsonIgnore]
            public double LooseTop
            {
                get => Top;
                set
                {
                    throw new IronOcrProductException("Parameter does not currently apply to IronOCR");
                }
            }

            /// <summary>
            /// (Not applicable) Gets / sets the loose bottom edge of the result.
            /// Reads the loose bottom edge of the result.
            /// </summary>
            [JsonIgnore]
            public double LooseBottom
            {
                get => Bottom;
                set
                {
                    throw new IronOcrProductException("Parameter does not currently apply to IronOCR");
                }
            }

            /// <summary>
            /// (Not applicable) Reads the loose rotation of the result if supported.
            /// </summary>
            [JsonIgnore]
            public double Angle
            {
                // The getter always returns 0, whatever the actual rotation is.
                get => 0;
                set
                {
                    throw new IronOcrProductException("Parameter does not currently apply to IronOCR");
                }
            } 
            #endregion
        }
    }
}
