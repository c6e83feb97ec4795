/*
 * Four levels numbered Debug 0 to Error 3, so comparing the numbers follows that order.
 */
namespace IronOcr.Assets.Extensions {
	internal enum LogLevel {
		Debug = 0,
		Info = 1,
		Warning = 2,
		Error = 3
	}
}
