/*
 * Turns separator-delimited byte-token definitions into iodhny signatures and matches data against
 * them. gmwobl splits a definition into names and tokens and cuts the tokens into runs at empty
 * tokens. gmwobq parses each run through gmwobm into one segment. gmwobn tests the stored
 * signatures against a byte array.
 */
using IronOcr;
using IronOcr.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace IronOcr.Extensions
{
	internal static class iodhnz
	{
		public static void gmwobl(this List<iodhny> awch, iodhoc awci)
		{
			iodhny iodhny = new iodhny();
			char[] separators = new char[iodiil.agynah(11)];
			separators[iodiil.agynah(1)] = (char)iodiil.agynah(79);
			separators[iodiil.agynah(0)] = (char)iodiil.agynah(44);
			iodhny.xlvdfv = awci.uuuphp.Split(separators).ToList();
			string text = awci.uuuphq;
			// A positive offset prepends a run of separators, shifting the tokens so their indices
			// line up with byte positions in the data.
			if (awci.uuuphr > iodiil.agynah(1))
			{
				text = gmwobr("", awci.uuuphr, (char)iodiil.agynah(79)) + text;
			}
			string[] array = text.Split(separators);
			bool flag = iodiil.agynah(0) != 0;
			int start = iodiil.agynah(1);
			// An empty token closes the run being collected and sets flag to mark an open gap, so
			// the next non-empty token starts a new segment; the loop runs one step past the end
			// to flush the last run.
			for (int num = iodiil.agynah(1); num < array.Length + iodiil.agynah(0); num += iodiil.agynah(0))
			{
				if (num == array.Length)
				{
					if (!flag)
					{
						iodhny.xlvdfw.Add(gmwobq(array, start, num - start));
					}
					break;
				}
				if (array[num] == "")
				{
					if (!flag)
					{
						iodhny.xlvdfw.Add(gmwobq(array, start, num - start));
					}
					flag = iodiil.agynah(0) != 0;
				}
				else
				{
					if (flag)
					{
						start = num;
					}
					flag = iodiil.agynah(1) != 0;
				}
			}
			awch.Add(iodhny);
		}

		public static byte[] gmwobm(this string awcj)
		{
			char[] separators = new char[iodiil.agynah(11)];
			separators[iodiil.agynah(1)] = (char)iodiil.agynah(79);
			separators[iodiil.agynah(0)] = (char)iodiil.agynah(44);
			string[] array2 = awcj.Split(separators);
			byte[] array = new byte[array2.Length];
			for (int num = iodiil.agynah(1); num < array2.Length; num += iodiil.agynah(0))
			{
				// Each token becomes one byte, so token counts equal byte counts; a token that
				// does not parse in the given base makes Convert.ToByte throw.
				array[num] = Convert.ToByte(array2[num], iodiil.agynah(13));
			}
			return array;
		}

		public static List<string> gmwobn(this List<iodhny> awck, byte[] awcl, bool awcm = false)
		{
			List<string> list = new List<string>(iodiil.agynah(8));
			// Signatures are tried in list order; without awcm only the first match's names are
			// returned.
			foreach (iodhny iodhny in awck)
			{
				if (!iodhny.dlfsrn(awcl))
				{
					continue;
				}
				list.AddRange(iodhny.xlvdfv);
				if (!awcm)
				{
					break;
				}
			}
			return list;
		}

		[Obsolete]
		public static string gmwobo(this string awcn)
		{
			return iodhoe.jajmuf(awcn);
		}

		public static void gmwobp(this iodhod awco, IList<iodhoc> awcp)
		{
			foreach (iodhoc iodhoc in awcp)
			{
				awco.vwbvoc(iodhoc);
			}
		}

		private static iodhob gmwobq(string[] awcq, int awcr, int awcs)
		{
			// Example: a run of three tokens starting at index 5 gives offset 5 and length 3; the
			// bytes are kept as ASCII text to match dlfsrn's comparison.
			byte[] bytes = string.Join((char)iodiil.agynah(79), awcq, awcr, awcs).gmwobm();
			return new iodhob
			{
				vgonwr = awcr,
				vgonwq = awcs,
				vgonws = Encoding.ASCII.GetString(bytes)
			};
		}

		[DebuggerStepThrough]
		private static string gmwobr(string awct, int awcu, char awcv)
		{
			StringBuilder stringBuilder = new StringBuilder(awcu);
			for (int i = iodiil.agynah(1); i < awcu; i += iodiil.agynah(0))
			{
				stringBuilder.Append(awct).Append(awcv);
			}
			return stringBuilder.ToString();
		}
	}
}
