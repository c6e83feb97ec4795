/*
 * For each node in current, walks the nodes pdhchj returns from it until null, yielding wiabfp of
 * named nodes whose Name equals ymnldj; a null ymnldj instead yields the start and unnamed nodes.
 */
namespace IronOcr.Extensions
{
	using System.Collections.Generic;

	internal sealed class iodhwd : iodhvv
	{
		internal string ymnldj;
		public iodhwd(string name) => ymnldj = name;

		public override IEnumerable<iodhvh> ybupah(iodhvh root, IEnumerable<iodhvh> current, iodhvg settings)
		{
			foreach (iodhvh start in current)
			{
				if (ymnldj == null)
					yield return start;

				// value holds the walk position and restarts at start for each input node.
				iodhvh value = start;
				while (true)
				{
					iodhux container = value as iodhux;
					value = iodhvv.pdhchj(start, container, value);
					if (value == null)
						break;

					iodhva named = value as iodhva;
					if (named != null)
					{
						if (named.Name == ymnldj)
							yield return named.wiabfp;
					}
					else if (ymnldj == null)
					{
						yield return value;
					}
				}
			}
		}
	}
}
