/*
 * For each node in current, walks the nodes pdhchj returns from it until null and yields wiabfp of
 * every named node whose Name appears in names.
 */
namespace IronOcr.Extensions
{
	using System.Collections.Generic;

	internal sealed class iodhwe : iodhvv
	{
		private List<string> names;
		public iodhwe(List<string> names) => this.names = names;

		public override IEnumerable<iodhvh> ybupah(iodhvh root, IEnumerable<iodhvh> current, iodhvg settings)
		{
			foreach (iodhvh start in current)
			{
				iodhvh value = start;
				while (true)
				{
					iodhux container = value as iodhux;
					value = iodhvv.pdhchj(start, container, value);
					if (value == null)
						break;

					iodhva named = value as iodhva;
					if (named == null)
						continue;

					// A name listed twice in names yields the same wiabfp twice.
					foreach (string name in names)
					{
						if (named.Name == name)
							yield return named.wiabfp;
					}
				}
			}
		}
	}
}
