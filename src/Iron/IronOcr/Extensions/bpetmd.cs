namespace IronOcr.Extensions
{
    /// <summary>
    /// Conversions between <see cref="bpetxp"/> objects and values on the scale of <see cref="bpethc.ssmnwn"/>.
    /// </summary>
	internal static class bpetmd
	{
        /// <summary>
        /// Converts a value on the scale of <see cref="bpethc.ssmnwn"/> into a <see cref="bpetxp"/> object.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The <see cref="bpetxp"/> object.</returns>
        public static bpetxp gfpdxs(double value)
		{
            return new bpetxp(value / bpethc.ssmnwn * bpeusp.vskuhp(17));
		}

		/// <summary>
		/// Converts this <see cref="bpetxp"/> object into a value on the scale of <see cref="bpethc.ssmnwn"/>.
		/// </summary>
        /// <param name="percentage">This object.</param>
        /// <returns>The scaled value.</returns>
		public static double gfpdxt(this bpetxp percentage)
		{
            return bpethc.ssmnwn * (percentage.yiaoru() / bpeusp.vskuhp(17));
		}

		/// <summary>
		/// Converts this <see cref="bpetxp"/> object into a value on the scale of <see cref="bpethc.ssmnwn"/> as <see cref="byte" />.
		/// </summary>
        /// <param name="percentage">This object.</param>
        /// <returns>The scaled value.</returns>
		public static byte gfpdxu(this bpetxp percentage)
		{
            return (byte)(bpethc.ssmnwn * (percentage.yiaoru() / bpeusp.vskuhp(17)));
        }
	}
}
