/*
 * Applies a subclass-defined string transform only when a matching boolean switch is on, and
 * otherwise returns the input unchanged; three public entry points each check a different switch.
 * Equality and hash codes depend on the exact runtime type plus all three switches.
 */
using System.Drawing.Imaging;
using System.Xml.Linq;

namespace IronOcr.Extensions
{
	internal abstract class safrcm
	{
		private bool optionA;

		private bool optionB;

		private bool optionC;

		protected abstract string yykdop(string value);

		public bool nsshev
		{
			get
			{
				return optionA;
			}
			set
			{
				optionA = value;
			}
		}

		public bool nsshew
		{
			get
			{
				return optionB;
			}
			set
			{
				optionB = value;
			}
		}

		public bool nsshex
		{
			get
			{
				return optionC;
			}
			set
			{
				optionC = value;
			}
		}

		/// <summary>
		/// Passing checkOption as false skips the switch test, so the transform always runs.
		/// </summary>
		public virtual string yykdoq(string value, bool checkOption)
		{
			if (checkOption && !nsshex)
			{
				return value;
			}
			return yykdop(value);
		}

		public virtual string yykdor(string value)
		{
			if (!nsshew)
			{
				return value;
			}
			return yykdop(value);
		}

		public virtual string yykdos(string value)
		{
			if (!nsshev)
			{
				return value;
			}
			return yykdop(value);
		}

		public override int GetHashCode()
		{
			return ((GetType().GetHashCode() * safrrc.hkaley(2351) ^ nsshev.GetHashCode()) * safrrc.hkaley(2351) ^ nsshew.GetHashCode()) * safrrc.hkaley(2351) ^ nsshex.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// A non-safrcm argument becomes null through the cast, so the result is false.
			return yykdop(obj as safrcm);
		}

		protected bool yykdop(safrcm other)
		{
			if (other == null)
			{
				return false;
			}
			// This requires the exact same type, so instances of different subclasses with
			// identical switches are never equal.
			if (GetType() != other.GetType())
			{
				return false;
			}
			if (nsshev != other.nsshev)
			{
				return false;
			}
			if (nsshew != other.nsshew)
			{
				return false;
			}
			return nsshex == other.nsshex;
		}
	}
}
