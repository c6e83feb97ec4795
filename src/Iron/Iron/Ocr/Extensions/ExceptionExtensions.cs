/*
 * Rebuilds an exception chain as plain System.Exception objects keeping only each message,
 * recursing through inner exceptions; null gives null.
 */
namespace Iron.Ocr.Extensions
{
    internal static class ExceptionExtensions
    {
        public static System.Exception ToPlainException(this System.Exception exception)
        {
            if (exception == null)
            {
                return null;
            }

            return new System.Exception(exception.Message, ToPlainException(exception.InnerException));
        }
    }
}
