/*
 * Nested enum with a None default and four stages, First to Fourth.
 */
namespace Iron.Ocr.Extensions;

internal partial class vjrtgm
{
	internal enum Stage
	{
		None,
		First,
		Second,
		Third,
		Fourth
	}
}
