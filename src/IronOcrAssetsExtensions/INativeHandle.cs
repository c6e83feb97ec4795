/*
 * Disposable wrapper exposing a native-sized integer Handle.
 */
namespace IronOcr.Assets.Extensions {
	using System;

	internal interface INativeHandle : IDisposable {
		// Properties
		nint Handle { get; }
	}
}
