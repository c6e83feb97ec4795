/*
 * Presents a native result's metadata as a read-only string dictionary. The key list is read from
 * one entry of the dictionary itself and split on a separator character. Count, Values,
 * ContainsKey, Contains, enumeration and CopyTo all recompute from Keys on every call, and every
 * mutator throws NotSupportedException.
 */
using System.Collections;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    ///  Read-only view of the meta data held by a native result.
    /// </summary>
    internal partial class xjirtp : IDictionary<string, string>
    	{
    		/// <summary>
    		/// Not owned: the xjirto that builds this view frees the native result in its release
    		/// method, after which this pointer must not be used.
    		/// </summary>
    		private readonly unsafe xjirtk.itsodp* pointer;

    		/// <summary>
    		/// Hand this a pointer and it will convert to something indexable.
    		/// The pointer must live as long as the MetaData.
    		/// </summary>
    		public unsafe xjirtp(xjirtk.itsodp* pointer)
    		{
    			// Null is accepted here and is only rejected later by hapcvi.
    			this.pointer = pointer;
    		}
    
    		public unsafe void hapcvi()
    		{
    			// Throws when the view was built over a null result pointer.
    			if (pointer == null) throw new ObjectDisposedException(nameof(pointer));
    		}
    
    		/// <inheritdoc/>
    		public string this[string key]
    		{
    			// A missing key throws KeyNotFoundException, as IDictionary requires, rather than
    			// returning null.
    			get => TryGetValue(key, out var value)
    				? value
    				: throw new KeyNotFoundException("Property not found: " + key);
    		}
    
    		/// <inheritdoc/>
    		public ICollection<string> Keys => this[xjirwl.pdciqh(76016)].Split((char)xjirwm.pdciqk(24));
    
    		/// <inheritdoc/>
    		public ICollection<string> Values
    			=> Keys
    				.Select(x => this[x])
    				.ToList();
    
    		/// <inheritdoc/>
    		public int Count => Keys.Count;
    
    		/// <inheritdoc/>
    		public bool IsReadOnly => true;
    
    		/// <inheritdoc/>
    		public void Add(string key, string value)
    		{
    			throw new NotSupportedException();
    		}
    
    		/// <inheritdoc/>
    		public void Add(KeyValuePair<string, string> item)
    		{
    			throw new NotSupportedException();
    		}
    
    		/// <inheritdoc/>
    		public void Clear()
    		{
    			throw new NotSupportedException();
    		}
    
    		/// <inheritdoc/>
    		public bool Contains(KeyValuePair<string, string> item)
    			=> ContainsKey(item.Key);
    
    		/// <inheritdoc/>
    		public bool ContainsKey(string key)
    			=> Keys.Contains(key);
    
    		/// <inheritdoc/>
    		public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
    		{
    			// Example: with an array of length 5, arrayIndex 3 and Count 3, the space check
    			// fails because 5 - 3 = 2 < 3, and it throws before anything is written.
    			if (array == null) throw new ArgumentNullException(nameof(array));
    			if (arrayIndex < 0) throw new ArgumentOutOfRangeException(nameof(arrayIndex));
    			if (array.Length - arrayIndex < Count) throw new ArgumentException("Destination array is not large enough for this copy operation");
    			var offset = 0;
    			foreach (var entry in this)
    			{
    				// Count is re-read from Keys on each pass, so this guard also stops the copy
    				// if enumeration yields more entries than Count reports.
    				if (offset >= Count) break;
    				array[arrayIndex + offset] = entry;
    				offset++;
    			}
    		}
    
    		/// <inheritdoc/>
    		public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
    		{
    			// Keys is read once when the loop starts, and each entry then costs one more
    			// lookup through the indexer.
    			foreach (var key in this.Keys)
    				yield return new KeyValuePair<string, string>(key, this[key]);
    		}
    
    		/// <inheritdoc/>
    		public bool Remove(string key)
    		{
    			throw new NotSupportedException();
    		}
    
    		/// <inheritdoc/>
    		public bool Remove(KeyValuePair<string, string> item)
    		{
    			throw new NotSupportedException();
    		}
    
    		/// <inheritdoc/>
    		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    	}
}
