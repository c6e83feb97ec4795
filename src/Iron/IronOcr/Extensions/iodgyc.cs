/*
 * Holds a string and two doubles; the string goes to iodhcv.routrs with a name before any field is
 * set.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyc : iodhfk, iodgyp
{
	private string text;

	private double first;

	private double second;

	public string pclojh
	{
		get
		{
			return text;
		}
		set
		{
			text = value;
		}
	}

	public double pcloji
	{
		get
		{
			return first;
		}
		set
		{
			first = value;
		}
	}

	public double pclojj
	{
		get
		{
			return second;
		}
		set
		{
			second = value;
		}
	}

	public iodgyc(double firstValue, double secondValue, string textValue)
	{
		iodhcv.routrs(iodiio.agynar("", 61678), textValue);
		pclojh = textValue;
		pcloji = firstValue;
		pclojj = secondValue;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			// For new iodgyc(1, 2, "a") the target gets tblioj(1, 2, "a"), the same order as the
			// constructor's parameters.
			target.tblioj(pcloji, pclojj, pclojh);
		}
	}
}
