namespace IronOcr.Extensions
{
    using IronOcr;

    internal static class ExecutionInfoExtensions
    {
        /// <summary>
        /// Adds the execution start and end of Tesseract as attributes, where they are known.
        /// </summary>
        public static void AddSourceXmlInfo(this CydaDor self, IXmlElement<byte> xmlDoc)
        {

            if (self.ExecutionEnd.HasValue)
            {
                ((IXmlAttributeContainer)xmlDoc).AddAttribute("Execution_End", self.ExecutionEnd.ToString());
            }

            if (self.ExecutionStart != null)
            {
                ((IXmlAttributeContainer)xmlDoc).AddAttribute("Execution_Start", self.ExecutionStart.ToString());
            }
        }
    }
}
