namespace IronOcr.Extensions
{
    /// <summary>
    /// Holds one filter word with its start and end range; neither bound is validated here.
    /// </summary>
    internal sealed class FilterWords
    {
        /// <summary>
        /// Define the start word range
        /// </summary>
        public int filterwordstart { get; set; }

        /// <summary>
        /// Define the end word range
        /// </summary>
        public int filterwordend { get; set; }

        /// <summary>
        /// Define the filter word
        /// </summary>
        public string filterword { get; set; }
    }
}
