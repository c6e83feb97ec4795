namespace IronOcr.Extensions
{
    /// <summary>
    /// Contains extension methods for converting to and from <see cref="TesseractOcrMeasurement"/>.
    /// </summary>
    internal static class MeasurementExtensions
    {
        /// <summary>
        /// Gets a <see cref="TesseractOcrMeasurement"/> equivalent to the given percentage.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The associated <see cref="TesseractOcrMeasurement"/>.</returns>
        public static TesseractOcrMeasurement FromInt32Percentage(double value)
        {
            var result = value / MeasurementConstants.PercentageFactor;
            return new TesseractOcrMeasurement(result * ConstantPool.GetDouble(17));
        }

        /// <summary>
        /// Gets the percentage value for this <see cref="TesseractOcrMeasurement"/>.
        /// </summary>
        /// <returns>The percentage value</returns>
        public static double ToPercentageInt32(this TesseractOcrMeasurement self)
        {
            return MeasurementConstants.PercentageFactor * (self.GetValue() / ConstantPool.GetDouble(17));
        }

        /// <summary>
        /// Gets the percentage value for this <see cref="TesseractOcrMeasurement"/> as a byte.
        /// </summary>
        /// <returns>The percentage value</returns>
        public static byte ToByte(this TesseractOcrMeasurement self)
        {
            return (byte)(MeasurementConstants.PercentageFactor * (self.GetValue() / ConstantPool.GetDouble(17)));
        }
    }
}
