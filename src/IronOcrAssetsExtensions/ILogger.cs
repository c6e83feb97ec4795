/*
 * Disposable logger with named scopes and an enabled check for each level.
 */
namespace IronOcr.Assets.Extensions {
	using System;

	internal interface ILogger : IDisposable {
		// Methods
		IDisposable BeginScope(string name);
		bool IsEnabled(tlpznc level);
	}
}
