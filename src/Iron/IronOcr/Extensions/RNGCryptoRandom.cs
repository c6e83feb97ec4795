using System;

namespace IronOcr.Extensions
{
	/// <summary>
	/// A drop-in replacement for System.Random.
	/// </summary>
	internal sealed class RNGCryptoRandom : Random
	{
		private bpesit _source = new bpesit();
		private byte[] _buffer = new byte[bpeusp.vskuhm(5)];

		/// <summary>Initializes a new instance of the <see cref="T:IronOcr.Extensions.RNGCryptoRandom" /> class.</summary>
		public RNGCryptoRandom()
		{
		}

		/// <summary>Returns a non-negative random integer.</summary>
		/// <returns>A 32-bit signed integer that is greater than or equal to 0 and less than <see cref="F:System.Int32.MaxValue" />.</returns>
		public override int Next()
		{
			_source.NextBytes(_buffer);
			return BitConverter.ToInt32(_buffer, bpeusp.vskuhm(2)) & bpeusp.vskuhm(180);
		}

		/// <summary>Returns a non-negative random integer that is less than the specified maximum.</summary>
		/// <returns>A 32-bit signed integer that is greater than or equal to 0, and less than <paramref name="maxValue" />; that is, the range of return values includes 0 but not <paramref name="maxValue" />.</returns>
		/// <param name="maxValue">The exclusive upper bound of the random number to be generated. <paramref name="maxValue" /> must be greater than or equal to 0. </param>
		/// <exception cref="T:System.ArgumentOutOfRangeException">
		///   <paramref name="maxValue" /> is less than 0. </exception>
		public override int Next(int maxValue)
		{
			if (maxValue < bpeusp.vskuhm(2)) throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 62316), bpeusp.vskuhm(1246)));
			return Next(bpeusp.vskuhm(2), maxValue);
		}

		/// <summary>Returns a random integer that is within a specified range.</summary>
		/// <returns>A 32-bit signed integer greater than or equal to <paramref name="minValue" /> and less than <paramref name="maxValue" />; that is, the range of return values includes <paramref name="minValue" /> but not <paramref name="maxValue" />. If <paramref name="minValue" /> equals <paramref name="maxValue" />, <paramref name="minValue" /> is returned.</returns>
		/// <param name="minValue">The inclusive lower bound of the random number returned.</param>
		/// <param name="maxValue">The exclusive upper bound of the random number returned. <paramref name="maxValue" /> must be greater than or equal to <paramref name="minValue" />.</param>
		/// <exception cref="T:System.ArgumentOutOfRangeException">
		///   <paramref name="maxValue" /> is less than <paramref name="minValue" />. </exception>
		public override int Next(int minValue, int maxValue)
		{
			if (minValue > maxValue)
			{
				throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 61056), bpeusp.vskuhm(1247)));
			}
			if (minValue == maxValue)
			{
				return minValue;
			}
			long range = (long)maxValue - minValue;
			while (true)
			{
				_source.NextBytes(_buffer);
				uint sample = BitConverter.ToUInt32(_buffer, bpeusp.vskuhm(2));
				long limit = bpeusp.vskuhn(4);
				long remainder = limit % range;
				if ((long)sample < limit - remainder)
				{
					return (int)(minValue + (long)sample % range);
				}
			}
		}

		/// <summary>Returns a random floating-point number between 0.0 and 1.0.</summary>
		/// <returns>A double-precision floating point number that is greater than or equal to 0.0, and less than 1.0.</returns>
		public override double NextDouble()
		{
			_source.NextBytes(_buffer);
			return BitConverter.ToUInt32(_buffer, bpeusp.vskuhm(2)) / bpeusp.vskuhp(15);
		}

		/// <summary>Fills the elements of a specified array of bytes with random numbers.</summary>
		/// <param name="buffer">An array of bytes to contain random numbers.</param>
		/// <exception cref="T:System.ArgumentNullException">
		///   <paramref name="buffer" /> is null. </exception>
		public override void NextBytes(byte[] buffer)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58209), bpeusp.vskuhm(1248)));
			}
			_source.NextBytes(buffer);
		}
	}
}
