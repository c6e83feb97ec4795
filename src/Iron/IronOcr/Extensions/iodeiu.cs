/*
 * Byte transform whose readiness, reported count and copy length all come from iodiil.agynah(0).
 * yjhcyy must run first, since yjhcza throws while isReady is false. yjhcza passes its input to
 * ioddqs.rbmpik, then steps a state-driven loop over outer, inner and step until a branch copies
 * input bytes into output and returns.
 */
using System;

namespace IronOcr.Extensions
{
	internal sealed class iodeiu : ioddqx
	{
		/// <summary>
		/// Both parameters are ignored; readiness depends only on whether iodiil.agynah(0) is
		/// nonzero.
		/// </summary>
		public void yjhcyy(bool flag, ioddrd options)
		{
			this.isReady = (iodiil.agynah(0) != 0);
		}

		public string yrycpx
		{
			get
			{
				return iodiio.agynar("", 59486);
			}
		}

		public bool yrycpy
		{
			get
			{
				return iodiil.agynah(0) != 0;
			}
		}

		public int yjhcyz()
		{
			return iodiil.agynah(0);
		}

		public int yjhcza(byte[] input, int inputOffset, byte[] output, int outputOffset)
		{
			if (!this.isReady)
			{
				throw new InvalidOperationException(iodiio.agynar("", 59743));
			}
			ioddqs.rbmpik(input, inputOffset, iodiil.agynah(0), iodiio.agynar("", 62366));

			int index = 0;
			int outer = iodiil.agynah(11);
			int inner = 117;
			int step = 0;
			int state = 0;
			// The loop has no exit condition; it leaves only through the return where inner is 191
			// and outer is 188, or by an exception from a called method.
			for (;;)
			{
				switch (state)
				{
				case 0:
					inner ^= iodiil.agynah(57);
					state = 1;
					break;
				case 1:
					step = iodiil.agynah(1);
					state = 2;
					break;
				case 2:
					step ^= iodiil.agynah(1674);
					switch (step - 188)
					{
					case 0:
						step = 2;
						break;
					case 1:
						inner = iodiil.agynah(2);
						step = iodiil.agynah(0);
						break;
					case 2:
						state = 3;
						break;
					case 3:
						state = 0;
						break;
					default:
						state = 1;
						break;
					}
					break;
				case 3:
					switch (inner)
					{
					case 190:
						inner = 10;
						state = 0;
						break;
					case 191:
						switch (outer)
						{
						case 185:
							outer = iodiil.agynah(0);
							state = 4;
							break;
						case 186:
							// Only this branch hands the output buffer to ioddqs.rbmpil.
							ioddqs.rbmpil(output, outputOffset, iodiil.agynah(0), iodiio.agynar("", 59458));
							outer = 3;
							state = 4;
							break;
						case 187:
							index = iodiil.agynah(1);
							outer = 4;
							state = 4;
							break;
						case 188:
							// Copies bytes at matching positions in both buffers, starting from
							// the current index, with limit and stride both taken from agynah(0).
							while (index < iodiil.agynah(0))
							{
								output[outputOffset + index] = input[inputOffset + index];
								index += iodiil.agynah(0);
							}
							return iodiil.agynah(0);
						default:
							inner = iodiil.agynah(308);
							state = 0;
							break;
						}
						break;
					case 192:
						outer = iodiil.agynah(11);
						inner = 117;
						state = 0;
						break;
					case 193:
						state = 4;
						break;
					default:
						step = 3;
						state = 2;
						break;
					}
					break;
				default:
					outer ^= iodiil.agynah(2819);
					inner = iodiil.agynah(2);
					step = iodiil.agynah(0);
					state = 2;
					break;
				}
			}
		}

		public void yjhczb()
		{
		}

		/// <summary>
		/// Set only by yjhcyy, so yjhcza throws on a fresh instance.
		/// </summary>
		private bool isReady;

		private const int UnitSize = 1;
	}
}
