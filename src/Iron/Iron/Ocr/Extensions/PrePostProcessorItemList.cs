/*
 * Read-only list base over a native processor pointer. The item count is fixed at construction
 * rather than queried from native code. Subclasses supply the index, name and default accessors,
 * and enumeration simply calls the index accessor for each position below Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions;

internal abstract class PrePostProcessorItemList<T> : IReadOnlyList<T>, IReadOnlyCollection<T>, IEnumerable<T>, IEnumerable
{
	internal readonly unsafe ojvtwg.vdhsfs* nativeProcessor;

	private readonly int count;

	public abstract T this[string name] { get; }

	public abstract T this[int index] { get; }

	public abstract T Default { get; }

	public int Count => count;

	internal unsafe PrePostProcessorItemList(ojvtwg.vdhsfs* processor, int itemCount)
	{
		nativeProcessor = processor;
		count = itemCount;
	}

	public IEnumerator<T> GetEnumerator()
	{
		// Items are produced lazily, one native query per step, so every enumeration creates new
		// item objects.
		for (int i = ojvtzi.wdvcwd(0); i < Count; i += ojvtzi.wdvcwd(1))
		{
			yield return this[i];
		}
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	internal unsafe void ThrowIfDisposed()
	{
		if ((nuint)(nint)nativeProcessor == (nuint)ojvtzi.wdvcwd(0))
		{
			throw new ObjectDisposedException(ojvtzh.wdvcvz(76072));
		}
	}
}
