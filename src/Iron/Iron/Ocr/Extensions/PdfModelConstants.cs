/*
 * Holds a native package name and its version as compile-time string constants.
 */
namespace Iron.Ocr.Extensions
{
  internal static class PdfModelConstants
  {
    public const string NATIVE_PACKAGE_NAME = "EvtaLiaware.Native.PdfModel";
    public const string NATIVE_PACKAGE_VERSION = "2024.7.57-ci";
  }
}
