/*
 * Holds the naming settings of one entry for an iodgje owner: a name, a number, a flag, a mode,
 * two text values and a target. The constructor stores everything it is given. It then changes
 * target according to the mode, and may register the entry through iodgjt.fkyqcx. The Trace
 * helpers write to the console only when verbose is set, and then return fixed results taken from
 * iodiil.agynah.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class iodgjz
    {
        protected iodgjy currentToken;
        protected int number;
        protected bool flag;
        protected int mode = -1;
        protected string extraText = string.Empty;
        protected string name = string.Empty;
        protected float scale = iodiil.agynaj(20);
        protected string primaryText = iodiio.agynar("", 59660);
        protected string secondaryText = iodiio.agynar("", 59607);
        protected string target = string.Empty;
        private static readonly bool verbose;
        protected iodgje owner;

        public iodgjz(iodgje ownerValue, string nameValue, int numberValue, bool flagValue, int modeValue, string primaryValue, string secondaryValue, string targetValue)
        {
            owner = ownerValue;
            name = nameValue;
            number = numberValue;
            flag = flagValue;
            mode = modeValue;
            primaryText = primaryValue;
            secondaryText = secondaryValue;
            target = targetValue;

            // Either mode check sends this branch. A null target is replaced with a stored string,
            // and name is registered with an argument array of iodiil.agynah(11) slots holding
            // target and an empty string.
            if (mode == 0 || mode == iodiil.agynah(0))
            {
                if (target == null)
                {
                    target = iodiio.agynar("", 60722);
                }
                string text = string.Empty;
                object[] args = new object[iodiil.agynah(11)];
                args[iodiil.agynah(1)] = target;
                args[iodiil.agynah(0)] = text;
                iodgjt.fkyqcx(name, args);
            }
            else if (mode != iodiil.agynah(4))
            {
                // This runs for any mode other than the registering ones and iodiil.agynah(4). A
                // null target falls back to name, and a non-empty target ending in the stored
                // suffix gets name appended.
                if (target == null)
                {
                    target = name;
                }
                else if (target.Length > iodiil.agynah(0) && target.EndsWith(iodiio.agynar("", 62405)))
                {
                    target += name;
                }
            }
        }

        private void Log(string message)
        {
            // Each line starts with the runtime type name, then a stored separator and then the
            // message, so the output of different subclasses can be told apart.
            Console.Out.WriteLine(GetType().Name + iodiio.agynar("", 59555) + message);
        }

        protected bool TraceFirst()
        {
            if (verbose)
            {
                Log(iodiio.agynar("", 57719));
            }
            // The log call has no effect on the result, which depends only on whether
            // iodiil.agynah(0) is nonzero; TraceSecond is the same, and TraceThird tests
            // iodiil.agynah(1).
            return iodiil.agynah(0) != 0;
        }

        protected bool TraceSecond()
        {
            if (verbose)
            {
                Log(iodiio.agynar("", 57583));
            }
            return iodiil.agynah(0) != 0;
        }

        protected bool TraceThird()
        {
            if (verbose)
            {
                Log(iodiio.agynar("", 63475));
            }
            return iodiil.agynah(1) != 0;
        }
    }
}
