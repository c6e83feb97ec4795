/*
 * Two application kinds; ConsoleApplication is 0 and therefore the default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum SelfExtractorFlavor {
		ConsoleApplication = 0,
		WinFormsApplication = 1
	}
}
