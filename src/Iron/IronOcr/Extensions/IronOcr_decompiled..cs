/*
 * Abstract base for matchers that test either a string or a bpesrt element and carry a settable
 * active flag.
 */
using System.Diagnostics;

namespace IronOcr.Extensions
{
	internal abstract class SelectorBase
	{
		/// <summary>
		/// Calls to this are removed unless the SelectorTrace symbol is defined.
		/// </summary>
		[Conditional("SelectorTrace")]
		protected static void Trace(string format, params object[] args)
		{
		}

		internal virtual bool Active
		{
			get
			{
				return this.active;
			}
			set
			{
				this.active = value;
			}
		}

		internal abstract bool Matches(string text);

		internal abstract bool Matches(bpesrt element);

		private bool active;
	}
}
