/*
 * Turns a list of run widths into a value from the bpeulf.uwixhe table. It first tries an exact
 * bit-pattern match and, if that yields the bpeulf.uwixgv sentinel, falls back to the table row
 * whose width ratios are nearest. The static constructor builds those ratio rows once, before any
 * lookup.
 */
namespace IronOcr.Extensions
{
    internal static partial class ExtensionsHelper
    {
		private static readonly float[][] _repliArr;

		static ExtensionsHelper()
		{
			_repliArr = new float[bpeulf.uwixhe.Length][];
			for (int i = 0; i < _repliArr.Length; i++)
			{
				_repliArr[i] = new float[bpeulf.uwixhc];
			}

			// Each table entry is split into bpeulf.uwixhc runs of equal bits, starting from the
			// lowest bit. Each run length divided by bpeulf.uwixha fills the row from its last
			// slot backwards. For low bits 0110, one 0 goes in the last slot and two 1s in the
			// slot before it.
			for (int i = 0; i < bpeulf.uwixhe.Length; i++)
			{
				int currentSymbol = bpeulf.uwixhe[i];
				int currentBit = currentSymbol & 1;
				for (int j = 0; j < bpeulf.uwixhc; j++)
				{
					float size = 0f;
					while ((currentSymbol & 1) == currentBit)
					{
						size += 1f;
						currentSymbol = currentSymbol >> 1;
					}
					currentBit = currentSymbol & 1;
					_repliArr[i][bpeulf.uwixhc - j - 1] = size / bpeulf.uwixha;
				}
			}
		}
		#region Normal
		public static int GetDecodedValue(int[] moduleBitCount)
        {
		    var decodedValue = GetDecodedCodewordValue(psqdcy(moduleBitCount));

            if (decodedValue != bpeulf.uwixgv)
            {
                return decodedValue;
            }
		    return GetClosestDecodedValue(moduleBitCount);
		}

		private static int GetDecodedCodewordValue(int[] moduleBitCount)
		{
			var decodedValue = GetBitValue(moduleBitCount);

		    if (bpeulf.arcjld(decodedValue) != bpeulf.uwixgv)
		    {
		        return decodedValue;
		    }

		    return bpeulf.uwixgv;
		}

		private static int GetBitValue(int[] moduleBitCount)
		{
			ulong result = 0;
			// Widths at even indexes add 1 bits and widths at odd indexes add 0 bits. For example,
			// [2,1,3] gives 110111, which is 55.
			for (ulong i = 0; i < (ulong)moduleBitCount.Length; i++)
			{
				for (var j = 0; j < moduleBitCount[i]; j++)
				{
					result = (ulong)((long)(result << 1) | (i % 2 == 0 ? 1L : 0L));
				}
			}

			return (int)result;
		}

		private static int GetClosestDecodedValue(int[] moduleBitCount)
		{
			var bitCountSum = bpeuqc.ywvjfa(moduleBitCount);
			var bitCountRatios = new float[bpeulf.uwixhc];
			// When the sum is 1 or less, every ratio stays 0.
			if (bitCountSum > 1)
			{
				for (var i = 0; i < bitCountRatios.Length; i++)
				{
					bitCountRatios[i] = (float)moduleBitCount[i] / (float)bitCountSum;
				}
			}

			var bestMatchError = float.MaxValue;
			var bestMatch = bpeulf.uwixgv;
			for (var j = 0; j < _repliArr.Length; j++)
			{
				var error = 0f;
				var ratioTableRow = _repliArr[j];
				for (var k = 0; k < bpeulf.uwixhc; k++)
				{
					var diff = ratioTableRow[k] - bitCountRatios[k];
					error += diff * diff;
					// Stops once this row can no longer beat the best one. On equal error, the
					// earlier row wins.
					if (error >= bestMatchError)
					{
						break;
					}
				}
				if (error < bestMatchError)
				{
					bestMatchError = error;
					bestMatch = bpeulf.uwixhe[j];
				}
			}

			return bestMatch;
		}
		#endregion
	}
}
