/*
 * Three string constants naming a component and two version strings, inlined wherever they are
 * used.
 */
namespace Iron.Ocr.Extensions
{
  internal static class SecurityConstants
  {
    public const string EVTALIAWARE_COMPUTERVISION_NAME = "IronOcr.ComputerVision";
    public const string DEPLOYED_PLAIN_VERSION = "2022.11.10820";
    public const string FULL_VERSION_NUMBER = "2024.7.65";
  }
}
