using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IronOcr
{

    public partial class OcrResult
    {
        /// <summary>
        /// Segment of Words. Words on the same line share the same baseline. Can span multiple <see cref="Block"/> and <see cref="Paragraph"/> areas.
        /// </summary>
        public class Line : OcrResultTextElement
        {
            /// <summary>
            /// The block this line is contained within.
            /// </summary>
            [JsonIgnore]
            public Block Block;
            
            /// <summary>
            /// The paragraph this line is contained within.
            /// </summary>
            [JsonIgnore]
            public Paragraph Paragraph;

            /// <summary>Slope of baseline<see cref="Block"/> or <see cref="Paragraph"/> text.  Non-zero indicates a skewed line.
            /// </summary>
            [JsonProperty] public double BaselineAngle;

            /// <summary>Intercept of baseline from bottom left of DocumentPage.
            /// <remarks>To convert baseline to value from top left moving down (matching this library Y coordinate system), subtract from DocumentPage height</remarks>
            /// </summary>
            [JsonProperty] public double BaselineOffset;

            /// <summary>
            /// Collection of words on the line.
            /// </summary>
            [JsonProperty( "Words" )]
            [JsonRequired]
            internal List<Word> WordList = new List<Word>();

            internal Line( Page par )
            {
                ParentPage = par;
            }

            [JsonConstructor]
            private Line()
            {
                
            }

            /// <summary>   Gets the words. </summary>
            [JsonIgnore]
            public Word[] Words => WordList.ToArray();

            /// <summary>   Gets the characters. </summary>
            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var characters = new List<Character>();
                    Array.ForEach( WordList.ToArray(), word => characters.AddRange( word.Characters ) );

                    return characters.ToArray();
                }
            }

            /// <summary>
            /// A zero indexed number denoting order on the page.
            /// </summary>
            [JsonIgnore]
            public int LineNumber => Number;
        }
    }
}
