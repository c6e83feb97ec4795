using System.Linq;

namespace IronOcr.Extensions
{
    internal sealed class Word
    {
        /// <summary>
        /// Gets or sets the Caption
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the ChartData
        /// </summary>
        public string ChartData { get; set; }

        /// <summary>
        /// Gets or sets the Confidence
        /// </summary>
        public int Confidence { get; set; }

        /// <summary>
        /// Gets the ConfidenceA.
        /// </summary>
        public bool ConfidenceA
        {
            get
            {
                // Low confidence means 2 or below, zero and negatives included; Key is read only
                // then, so a null Key throws only in that case.
                if (Confidence <= 2)
                    return Key.Contains("~");

                return false;
            }
        }

        public Word()
        {
        }

        /// <summary>
        /// Confidence stays 0 here, which ConfidenceA treats as low, so Key is then searched for
        /// the "~" marker.
        /// </summary>
        public Word(string newCaption, string newKey)
        {
            Caption = newCaption;
            Key = newKey;
        }

        public Word(string newCaption, string newKey, int newConfidence)
        {
            Confidence = newConfidence;
            Caption = newCaption;
            Key = newKey;
        }

        public Word(string newCaption, string newKey, string newChartData)
        {
            Caption = newCaption;
            Key = newKey;
            ChartData = newChartData;
        }

        public Word(string newCaption, string newKey, int newConfidence, string newChartData)
        {
            Confidence = newConfidence;
            ChartData = newChartData;
            Caption = newCaption;
            Key = newKey;
        }
    }
}
