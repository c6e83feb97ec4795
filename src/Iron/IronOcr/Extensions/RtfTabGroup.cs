/*
 * Collects tab stops and writes them back to back in insertion order, each through its own
 * WriteContent.
 */
using System.Collections;
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class RtfTabGroup : RtfAddableElement
	{
		private readonly ArrayList tabs;

		public RtfTabGroup()
		{
			tabs = new ArrayList();
		}

		public RtfTabGroup(ArrayList tabList)
		{
			tabs = new ArrayList();
			for (int i = ConstantPool.GetInt(1); i < tabList.Count; i += ConstantPool.GetInt(0))
			{
				// List entries that are not RtfTab are skipped, so the RtfTab cast in WriteContent
				// holds for every stored entry.
				if (tabList[i] as RtfTab != null)
				{
					tabs.Add(tabList[i]);
				}
			}
		}

		public void Add(RtfTab tab)
		{
			tabs.Add(tab);
		}

		public override void WriteContent(Stream result)
		{
			foreach (RtfTab item in tabs)
			{
				item.WriteContent(result);
			}
		}
	}
}
