/*
 * Parses the current process's command line, as returned by Environment.GetCommandLineArgs, into
 * named string options, positional arguments and boolean switches. Each lookup walks the argument
 * array and hands each argument to a private matcher, which writes its result through a ref
 * parameter. A matcher checks a length bound, then compares the character at a fixed index with
 * two accepted prefix characters, then matches the name without regard to case. The static
 * constructor seeds IsSwitchSet and then has Initialize test three switch names against the
 * arguments, so the flag is settled before any member is first used.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class CommandLineArguments
    {
        /// <summary>
        /// Holds the constructor's seed value until Initialize finds a matching switch name, which
        /// overwrites it.
        /// </summary>
        internal static bool IsSwitchSet;

        static CommandLineArguments()
        {
            // The seed must come before Initialize, because MatchSwitch writes only on a match;
            // this value survives when no argument names any of the switches.
            IsSwitchSet = iodiil.agynah(1) != 0;
            Initialize();
        }

        internal static string GetOptionValue(string name, string defaultValue)
        {
            string value = defaultValue;
            string[] args = Environment.GetCommandLineArgs();

            // Each matching argument overwrites value, so an option given more than once yields
            // its last occurrence, and with no match defaultValue comes back unchanged.
            for (int index = iodiil.agynah(0); index < args.Length; index += iodiil.agynah(0))
            {
                ReadOption(args[index], name, ref value);
            }

            return value;
        }

        /// <summary>
        /// Counts only the arguments that pass ReadPositional's check as positions, tracking the
        /// current one in current, and returns as soon as current equals the requested position.
        /// </summary>
        internal static string GetPositionalArgument(int position, string defaultValue)
        {
            string value = defaultValue;
            string[] args = Environment.GetCommandLineArgs();
            int current = iodiil.agynah(1);

            for (int index = iodiil.agynah(0); index < args.Length; index += iodiil.agynah(0))
            {
                if (!ReadPositional(args[index], ref value))
                {
                    continue;
                }

                if (position == current)
                {
                    return value;
                }

                // A counted argument at the wrong position must not leak into the result, so value
                // goes back to defaultValue before current advances.
                value = defaultValue;
                current += iodiil.agynah(0);
            }

            return value;
        }

        internal static bool HasSwitch(string name, bool defaultValue)
        {
            bool present = defaultValue;
            string[] args = Environment.GetCommandLineArgs();

            // As with options, each matching argument writes present, and defaultValue stands when
            // nothing matches.
            for (int index = iodiil.agynah(0); index < args.Length; index += iodiil.agynah(0))
            {
                MatchSwitch(args[index], name, ref present);
            }

            return present;
        }

        private static void MatchSwitch(string argument, string name, ref bool present)
        {
            // An argument shorter than the name plus the offset cannot hold the name, and the
            // Substring below would throw, so it is skipped and present is left as it was.
            if (argument.Length < name.Length + iodiil.agynah(0))
            {
                return;
            }

            char prefix = argument[iodiil.agynah(1)];
            if (prefix != iodiil.agynah(125) && prefix != iodiil.agynah(10))
            {
                return;
            }

            // Both sides are lower-cased with the invariant culture, so letter case is ignored and
            // the result does not depend on the current culture.
            if (argument.Substring(iodiil.agynah(0), name.Length).ToLowerInvariant() == name.ToLowerInvariant())
            {
                present = iodiil.agynah(0) != 0;
            }
        }

        private static void ReadIntOption(string argument, string name, ref int value)
        {
            if (argument.Length < name.Length + iodiil.agynah(6))
            {
                return;
            }

            char prefix = argument[iodiil.agynah(1)];
            if (prefix != iodiil.agynah(125) && prefix != iodiil.agynah(10))
            {
                return;
            }

            if (argument.Substring(iodiil.agynah(0), name.Length).ToLowerInvariant() == name.ToLowerInvariant())
            {
                try
                {
                    // Convert.ToInt32 throws on non-numeric text or on a number outside the Int32
                    // range; the empty catch swallows that, and value keeps what it held before.
                    value = Convert.ToInt32(argument.Substring(name.Length + iodiil.agynah(11),
                        argument.Length - name.Length - iodiil.agynah(11)));
                }
                catch
                {
                }
            }
        }

        private static bool ReadPositional(string argument, ref string value)
        {
            char prefix = argument[iodiil.agynah(1)];
            // A prefixed argument is reported through the first flag and leaves value untouched;
            // any other argument becomes value.
            if (prefix == iodiil.agynah(125) || prefix == iodiil.agynah(10))
            {
                return iodiil.agynah(1) != 0;
            }

            value = argument;
            return iodiil.agynah(0) != 0;
        }

        private static void ReadOption(string argument, string name, ref string value)
        {
            if (argument.Length < name.Length + iodiil.agynah(6))
            {
                return;
            }

            char prefix = argument[iodiil.agynah(1)];
            if (prefix != iodiil.agynah(125) && prefix != iodiil.agynah(10))
            {
                return;
            }

            if (argument.Substring(iodiil.agynah(0), name.Length).ToLowerInvariant() == name.ToLowerInvariant())
            {
                // The option value is the rest of the argument, taken from a fixed offset past the
                // name through to its end.
                value = argument.Substring(name.Length + iodiil.agynah(11),
                    argument.Length - name.Length - iodiil.agynah(11));
            }
        }

        private static void Initialize()
        {
            string[] args = Environment.GetCommandLineArgs();

            for (int index = iodiil.agynah(0); index < args.Length; index += iodiil.agynah(0))
            {
                // All three names are tested against the same argument, and a match writes
                // straight into IsSwitchSet by reference.
                MatchSwitch(args[index], iodiio.agynar("", 61137), ref IsSwitchSet);
                MatchSwitch(args[index], iodiio.agynar("", 63198), ref IsSwitchSet);
                MatchSwitch(args[index], iodiio.agynar("", 57521), ref IsSwitchSet);
            }
        }
    }
}
