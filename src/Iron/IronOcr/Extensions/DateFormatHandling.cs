/*
 * Two date-format choices; IsoDateFormat is 0 and so the value of any unset field.
 */
namespace IronOcr.Extensions
{
    internal enum DateFormatHandling
    {
        IsoDateFormat = 0,
        MicrosoftDateFormat = 1,
    }
}
