using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Iron.Ocr.Extensions {
/// <summary>
///   <para>
///     Wrapper to automatically manage the lifetime of a native OCR result
///     whose unmanaged memory is allocated and owned by native code
///   </para>
///
///   <para>
///     Inside a 'using' block the result is valid and accessible.
///     Note that it's not safe to hold onto the result outside
///     of a 'using' block because it points to unmanaged memory that will be 
///     disposed at the end of the 'using' block
///   </para>
/// </summary>
internal class xjirto : xjirtr
	{
		private readonly xjirui firstList;
		private readonly xjirui secondList;
		private readonly IDictionary<string, string> metadata;
	
		/// <summary>
		/// Both lists and the metadata share this same handle, so none of them can be used once
		/// this object has been disposed.
		/// </summary>
		public unsafe xjirto(nint handle, bool ownsHandle = true)
			: base(handle, ownsHandle)
		{
			firstList = new xjirul((xjirtk.itsodp*)handle);
			secondList = new xjirum((xjirtk.itsodp*)handle);
			metadata = new xjirtp((xjirtk.itsodp*)handle);
		}
	
		public unsafe xjirua dennxn
			{
				get {
					// The image wrapper is created with false, so disposing it does not free
					// memory that belongs to this result.
					xjirtk.itsoeb* image;
					xjiruf.ijhtnq(xjirty.dvroql.otlkpz((xjirtk.itsodp*)ohqrnh, &image));
					return new xjirua(image, false);
				}
			}
		public xjirui dennxo => firstList;
		public xjirui dennxp => secondList;
		public unsafe xjirtw imvcpf()
			{
				xjirtk.itsodw* data;
				xjiruf.ijhtnq(xjirty.dvroql.otlkqa((xjirtk.itsodp*)ohqrnh, &data));
				// The counts come from the two lists, which must therefore match the layout of the
				// native data; false means the data is not freed on disposal.
				return new xjirtw(data, dennxo.Count, dennxp.Count, false);
			}
		public IDictionary<string, string> dennxq => metadata;
	
		protected override unsafe void yxysek()
			{
				// Frees the native result, which invalidates every view that was created from this
				// handle.
				xjirty.dvroql.otlkqe((xjirtk.itsodp*)ohqrnh);
			}
	}
}
