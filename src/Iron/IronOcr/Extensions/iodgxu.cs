/*
 * Keeps the given numbers array itself and passes it to tbliob on a non-null target.
 */
namespace IronOcr.Extensions;

internal sealed class iodgxu : iodhfk, iodgyp
{
	private readonly double[] numbers;

	public iodgxu(params double[] values)
	{
		numbers = values;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliob(numbers);
		}
	}
}
