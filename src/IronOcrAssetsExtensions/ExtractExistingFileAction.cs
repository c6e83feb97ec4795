/*
 * Choices for a target file that already exists; Throw is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ExtractExistingFileAction {
		Throw = 0,
		OverwriteSilently = 1,
		DoNotOverwrite = 2,
		InvokeExtractProgressEvent = 3
	}
}
