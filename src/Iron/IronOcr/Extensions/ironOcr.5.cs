using System;
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions
{
    [System.Runtime.InteropServices.GuidAttribute("ebc25cf6-9120-4283-b972-0e5520d0000E")] internal sealed class ExtensionException : System.Exception { public ExtensionException() { } public ExtensionException(string message) : base(message) { } }

    internal sealed class LookupTable
    {
        internal static readonly short[] FirstSharedEntries;
        internal static readonly short[] SecondSharedEntries;
        internal static readonly LookupTable FirstTable;
        internal static readonly LookupTable SecondTable;
        internal static readonly LookupTable ThirdTable;

        /// <summary>
        /// The flattened entry values.
        /// </summary>
        internal short[] entries;
        /// <summary>
        /// Values stored at the entry's relative offset.
        /// </summary>
        internal int[] offsets;

        /// <summary>
        /// The number of columns per row in the implicit array.
        /// </summary>
        internal int columns;
        /// <summary>
        /// The bit shift to identify the secondary index.
        /// </summary>
        internal int shift;
        /// <summary>
        /// The bit mask to identify the secondary index.
        /// </summary>
        internal int mask;

        private LookupTable(short[] entries, int[] offsets, int columns, int shift, int mask)
        {
            this.entries = entries;
            this.shift = shift;
            this.columns = columns;
            this.offsets = offsets;
            this.mask = mask;
        }
    }
}
