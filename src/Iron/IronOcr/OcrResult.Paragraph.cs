using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        /// Synonym for a text line with more leading between sentences
        /// </summary>
        public class Paragraph : OcrResultTextElement
        {

            /// <summary>
            /// The block this paragraph is contained within.
            /// </summary>
            [JsonIgnore]
            public Block Block;
            
            /// <summary>
            /// Collection of lines should be contained within the paragraph.
            /// </summary>
            [JsonProperty( "Lines" )]
            [JsonRequired]
            internal List<Line> LineList = new List<Line>();

            internal Paragraph( Page par )
            {
                ParentPage = par;
            }

            [JsonConstructor]
            private Paragraph()
            {
                
            }

            /// <summary>
            /// The lines comprising the paragraph.
            /// </summary>
            [JsonIgnore]
            public Line[] Lines => LineList.ToArray();

            /// <summary>
            /// The words which make up this paragraph.
            /// </summary>
            [JsonIgnore]
            public Word[] Words
            {
                get
                {
                    var words = new List<Word>();
                    Array.ForEach( LineList.ToArray(), line => words.AddRange( line.WordList ) );
                    return words.ToArray();
                }
            }

            /// <summary>
            /// The characters which comprise the paragraph.
            /// </summary>
            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var characters = new List<Character>();
                    Array.ForEach( Words, word => characters.AddRange( word.Characters ) );

                    return characters.ToArray();
                }
            }

            /// <summary>
            /// A zero indexed number denoting order on the page.
            /// </summary>
            [JsonIgnore]
            public int ParagraphNumber => Number;
        }
    }
}
