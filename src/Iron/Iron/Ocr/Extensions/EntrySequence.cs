/*
 * Wraps a sequence of ueubxq so it can be enumerated directly; each enumeration reads Items at
 * call time, so reassigning Items changes what later loops see.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Iron.Ocr.Extensions;

internal class EntrySequence : IEnumerable<ueubxq>, IEnumerable
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IEnumerable<ueubxq> items;

	internal IEnumerable<ueubxq> Items
	{
		get
		{
			return items;
		}
		set
		{
			items = value;
		}
	}

	internal EntrySequence(IEnumerable<ueubxq> entries)
	{
		Items = entries;
	}

	/// <summary>
	/// Items must be non-null here, or this call throws NullReferenceException.
	/// </summary>
	public IEnumerator<ueubxq> GetEnumerator()
	{
		return Items.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
