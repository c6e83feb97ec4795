using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        /// Collection of Character
        /// </summary>
        public class Word : OcrResultTextElement
        {
            /// <summary>
            /// The block this Word is contained within.
            /// </summary>
            [JsonIgnore]
            public Block Block;

            /// <summary>
            /// The paragraph this word is contained within.
            /// </summary>
            [JsonIgnore]
            public Paragraph Paragraph;

            /// <summary>
            /// The line this word is contained within.
            /// </summary>
            [JsonIgnore]
            public Line Line;

            [DebuggerBrowsable( DebuggerBrowsableState.Never )] OcrFont font;

            // ReSharper disable once InconsistentNaming
            [JsonProperty( "Characters" )]
            [JsonRequired]
            internal List<Character> CharacterList = new List<Character>();

            internal Word( Page par )
            {
                ParentPage = par;
            }

            [JsonConstructor]
            private Word()
            {
                
            }

            /// <summary>
            /// A collection of <see cref="Character"/> of this Word.
            /// </summary>
            [JsonIgnore]
            public Character[] Characters => CharacterList.ToArray();

            /// <summary>
            /// A zero indexed number denoting order of a word within a page starting at the top left of a page.
            /// </summary>
            [JsonIgnore]
            public int WordNumber => Number;

            /// <summary>
            /// Gets the font of the word.
            /// </summary>
            [JsonProperty]
            public OcrFont Font
            {
                get => font;
                internal set => font = value;
            }
        }
    }
}
