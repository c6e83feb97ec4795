/*
 * Two integer version constants; as consts, they are copied into any code that reads them when
 * that code is compiled.
 */
namespace Iron.Ocr.Extensions
{
  internal static class NativeCacheConstants
  {
    public const int NATIVE_CACHE_VERSION = 1;
    public const int CURRENT_EVTALIAWARE_VERSION = 0;
  }
}
