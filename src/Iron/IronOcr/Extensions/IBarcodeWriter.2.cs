/*
 * Covariant in TOutput; writes a string or an iodifi into that output type.
 */
namespace IronOcr.Extensions
{
    internal interface IBarcodeWriter<out TOutput>
    {
        TOutput Write(string contents);
        TOutput Write(iodifi matrix);
    }
}
