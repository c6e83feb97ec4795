/*
 * Implements an XmlNameTable by passing each lookup and insertion to one private NameTable, and
 * adds a GetOrAdd helper.
 */
using System.Xml;

namespace IronOcr.Extensions
{
	internal sealed class SharedNameTable : XmlNameTable
	{
		public override string Add(string array)
		{
			return innerTable.Add(array);
		}

		public override string Add(char[] array, int offset, int length)
		{
			return innerTable.Add(array, offset, length);
		}

		public override string Get(string array)
		{
			return innerTable.Get(array);
		}

		public override string Get(char[] array, int offset, int length)
		{
			return innerTable.Get(array, offset, length);
		}

		/// <summary>
		/// Returns the table's stored string for name if Get finds it, since a null result means it
		/// is absent, and otherwise adds it.
		/// </summary>
		internal string GetOrAdd(string name)
		{
			string text = Get(name);
			if (text != null)
			{
				return text;
			}
			return Add(name);
		}

		private NameTable innerTable = new NameTable();
	}
}
