using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary> A large logical group of text. Can contain multiple paragraphs. </summary>
        public class Block : OcrResultTextElement
        {
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] string blockType;
            /// <summary> Contained Paragraphs </summary>
            [JsonProperty( "Paragraphs" )]
            [JsonRequired]
            internal List<Paragraph> ParagraphList = new List<Paragraph>();

            internal Block( Page par )
            {
                ParentPage = par;
            }

            [JsonConstructor]
            private Block()
            {
                
            }

            /// <summary>   Get all paragraphs in the block </summary>
            /// <value>   The paragraphs. </value>
            [JsonIgnore]
            public Paragraph[] Paragraphs => ParagraphList.ToArray();

            /// <summary>   Gets the lines included in the block. </summary>
            [JsonIgnore]
            public Line[] Lines
            {
                get
                {
                    var words = new List<Line>();
                    Array.ForEach( ParagraphList.ToArray(), paragraph => words.AddRange( paragraph.LineList ) );
                    return words.ToArray();
                }
            }

            /// <summary>
            /// Gets the words included in the block.
            /// </summary>
            [JsonIgnore]
            public Word[] Words
            {
                get
                {
                    var words = new List<Word>();
                    Array.ForEach( Lines, line => words.AddRange( line.WordList ) );
                    return words.ToArray();
                }
            }

            /// <summary>
            /// Gets the characters included in the block.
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
            public int BlockNumber => Number;

            /// <summary>   Type of the block.  </summary>
            /// <value>   The type of the cluster. </value>
            [JsonProperty]
            public string BlockType
            {
                get => blockType;
                internal set => blockType = value;
            }
        }
    }
}
