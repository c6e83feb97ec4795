/*
 * Turns a code into text by looking it up in tables chosen by the code's length and, for one
 * length, whether it is all digits; unmatched codes come back wrapped in two fetched strings.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal partial class tetisy
	{
		internal enum combuf
		{
			kjbyyf,
			kjbyyg,
			kjbyyh,
			kjbyyi,
			kjbyyj
		}

		private partial class combuh
		{
			public string vgojbk(string code)
			{
				if (string.IsNullOrEmpty(code))
				{
					return "";
				}
				if (code.Length == tetjmj.ahrtge(4) && fnryik.TryGetValue(code, out var value))
				{
					return value;
				}
				if (code.Length == tetjmj.ahrtge(6))
				{
					// All-digit codes try fnryim first; a miss there, or any non-digit code, falls
					// through to fnryil.
					if (IsAllDigits(code) && fnryim.TryGetValue(code, out var value2))
					{
						return value2;
					}
					if (fnryil.TryGetValue(code, out var value3))
					{
						return value3;
					}
				}
				// Unknown codes are echoed back, not rejected.
				return tetjmi.ahrtgb(16126) + code + tetjmi.ahrtgb(16023);
			}

			private static bool IsAllDigits(string code)
			{
				if (code.Length > tetjmj.ahrtge(0))
				{
					return code.All(char.IsDigit);
				}
				return tetjmj.ahrtge(0) != 0;
			}
		}
	}
}
