/*
 * Sends LibTiff warnings and errors to Logger, with the method name prepended and a color for each
 * kind. Nothing is logged until a static switch, which is off by default, is turned on through
 * SetLogging.
 */
using System;
using BitMiracle.LibTiff.Classic;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal class TiffLogHandler : TiffErrorHandler
    {
        /// <summary>
        /// Static, so one call to SetLogging affects every handler instance.
        /// </summary>
        private static bool loggingEnabled;

        public override void WarningHandler(Tiff tiff, string method, string format, params object[] args)
        {
            if (loggingEnabled)
            {
                // Formatting happens only while logging is on.
                string a = string.Format(format, args);
                Logger.Log(tetjmi.ahrtgb(41835) + method + tetjmi.ahrtgb(41735) + a, (ConsoleColor)tetjmj.ahrtge(38));
            }
        }

        public override void ErrorHandler(Tiff tiff, string method, string format, params object[] args)
        {
            if (loggingEnabled)
            {
                string a = string.Format(format, args);
                Logger.Log(tetjmi.ahrtgb(41730) + method + tetjmi.ahrtgb(41782) + a, (ConsoleColor)tetjmj.ahrtge(36));
            }
        }

        /// <summary>
        /// Only enabling writes a log line; disabling is silent.
        /// </summary>
        public static void SetLogging(bool enabled)
        {
            loggingEnabled = enabled;
            if (enabled)
            {
                Logger.Log(tetjmi.ahrtgb(41943), (ConsoleColor)tetjmj.ahrtge(12));
            }
        }
    }
}
