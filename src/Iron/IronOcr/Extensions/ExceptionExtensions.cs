/*
 * Prefixes OCR messages and exceptions with "[IronTesseract] - " and writes them to the Logger
 * error file. Warning messages are also printed to the console in yellow while Logger debugging is
 * off. The exception overloads go through LogToDebug, so exceptions reach only the file, never the
 * console.
 */
using System;

namespace IronOcr.Extensions
{
    internal static class ExceptionExtensions
    {
        internal static void LogToError(string Message, ConsoleColor color = ConsoleColor.DarkYellow)
        {
            if (!Logger.EnableDebugging)
            {
                // Saves the caller's console colour and restores it afterwards, so the yellow
                // write does not carry into later output.
                var resetColour = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine($"[IronTesseract] - " + Message);
                Console.ForegroundColor = resetColour;
            }
            Logger.LogToErrorFile($"[IronTesseract] - " + Message, ConsoleColor.Yellow);
        }
        internal static void LogToDebug(string Message)
        {
            Logger.LogToErrorFile($"[IronTesseract] - " + Message, ConsoleColor.Magenta);
        }

        internal static void LogToError(Exception Exception)
        {
            Exception tag = Exception;
            string b = tag != null ? Exception.ToString() : null;
            if (b == null)
            {
                b = "[IronTesseract] - " + "Exception_LogToError";
            }
            LogToDebug(b);
        }

        internal static void LogToError(string Message, Exception Exception)
        {
            LogToDebug(Message);
            LogToError(Exception);
        }
    }
}
