/*
 * Turns native failures into exceptions and forwards native log text to the logger.
 */
using System;
using System.Linq;
using Iron.Ocr.Extensions;

namespace EvtaLiaware.Pdfium
{
    partial class PdfClient
    {
        #region Error

        /// <summary>
        /// Reads up to 300 characters of the last native error. If that fails or gives blank text,
        /// a fixed unknown-error text is used instead. The result has the form local: 'native' with
        /// a help link appended, and a PdfNativeException is always thrown.
        /// </summary>
        private static void RetrieveNativeErrorAndThrow(string local_errorMessage)
        {
            string native_errorMessage = null;
            try
            {
                System.Text.StringBuilder errorText = new System.Text.StringBuilder(300);
                PdfiumInterop.GetError(errorText, 300);
                native_errorMessage = errorText.ToString().Trim();
            }
            catch (Exception ex)
            {
                Logger.Log("Error while retrieving native exception from Pdfium", ex, ConsoleColor.DarkRed);
            }
            if (string.IsNullOrWhiteSpace(native_errorMessage))
            {
                native_errorMessage = "Unknown native error";
            }
            string message = $"{local_errorMessage}: '{native_errorMessage}'".WithHelpMessageLink("https://help-center.example/article/163-native-exception", "IRONPDF-NATIVE-EXECPTION");
            throw new PdfNativeException(message);
        }

        #endregion

        /// <summary>
        /// Any exception from logging is swallowed, so a logging failure never propagates back into
        /// the native callback.
        /// </summary>
        private static void OnLog(string text)
        {
            try
            {
                Logger.Log(text, System.ConsoleColor.DarkYellow);
            }
            catch
            {
                // swallow, don't trust user code not to throw
            }
        }
    }
}
