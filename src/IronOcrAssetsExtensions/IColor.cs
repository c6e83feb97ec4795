/*
 * Color over a struct quantum type that is equatable and comparable with other colors; it has R,
 * G, B, A and K channel properties plus an IsCmyk flag, and converts to bytes or hex text.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	
	
	internal interface IColor<TQuantum> : IEquatable<IColor<TQuantum>>, IComparable<IColor<TQuantum>> where TQuantum : struct {
		// Methods
		bool FuzzyEquals(IColor<TQuantum> other, tlqarv fuzz);
		void SetFromBytes(byte red, byte green, byte blue, byte alpha);
		byte[] ToByteArray();
		string ToHexString();
		string ToString();
		
		// Properties
		TQuantum R { get; set; }
		TQuantum G { get; set; }
		TQuantum B { get; set; }
		bool IsCmyk { get; }
		TQuantum A { get; set; }
		TQuantum K { get; set; }
	}
}
