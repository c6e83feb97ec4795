using Newtonsoft.Json;
using System.Collections.Generic;
using DynamicTesseract;


namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        /// An alternative reading of a character, including a confidence score.
        /// </summary>
        public class Choice
        {
            /// <summary>
            /// The alternative text of the choice.
            /// </summary>
            [JsonProperty] public string Text;

            /// <summary>
            /// The Confidence of the alternative text of the choice.
            /// </summary>
            [JsonProperty] public double Confidence;

            internal static
            Choice[] FromIterator
            (
                ResultIterator resultIterator
            )
            {
                try
                {
                    var iter = resultIterator.GetChoiceIterator();
                    var choicesList = new List<Choice>();

                    // A null iterator means no alternatives are available, and the result is null
                    // rather than an empty array.
                    if (iter is null) {
                        return null;
                    }

                    // The loop is do/while because the iterator already points at the first
                    // choice, so that choice is read before Next is called.
                    do
                    {
                        var c = new Choice
                        {
                            Confidence = iter.GetConfidence(),
                            Text = iter.GetText()
                        };
                        choicesList.Add( c );

                    } while( iter.Next() );

                    return choicesList.ToArray();
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
