namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        /// The direction in which text flows.
        /// </summary>
        public enum TextFlow
        {
            /// <summary>   Text flows from left to right. </summary>
            LeftToRight = 0,
            /// <summary>   Text flows from right to left. </summary>
            RightToLeft = 1,
            /// <summary>   Text flows from top to bottom. </summary>
            TopToBottom = 2
        }
    }
}
