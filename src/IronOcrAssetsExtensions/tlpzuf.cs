/*
 * Writes diagnostic messages through tlqaal.iculqx with an "IronException: " or "OcrException: "
 * prefix; the colored overload also echoes to the console unless tlqaal.pougcl is set, and the
 * exception overloads pass their text through the plain string overload.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpzuf
    {
        internal static void gxgbqq(string message, ConsoleColor color = ConsoleColor.DarkYellow)
        {
            if (!tlqaal.pougcl)
            {
                var o = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.WriteLine("IronException: " + message);
                // Restores the caller's console color so later output keeps it.
                Console.ForegroundColor = o;
            }
            tlqaal.iculqx("IronException: " + message, ConsoleColor.Cyan);
        }

        internal static void gxgbqq(string message)
        {
            tlqaal.iculqx("OcrException: " + message);
        }

        internal static void gxgbqq(Exception exception)
        {
            // A single string argument binds to the one-parameter overload rather than the colored
            // one, because C# prefers a candidate that needs no default arguments.
            gxgbqq(exception?.ToString() ?? "No Exception Provided");
        }

        internal static void gxgbqq(string message, Exception exception)
        {
            gxgbqq(message);
            gxgbqq(exception);
        }
    }
}
