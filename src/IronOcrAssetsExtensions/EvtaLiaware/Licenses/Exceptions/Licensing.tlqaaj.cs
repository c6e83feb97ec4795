/*
 * Defines the exception raised for licensing failures and a static helper that throws it.
 * StackTrace and TargetSite both return the message text, so anything reading them sees the
 * message instead of call frames. The debugger does not step into any of its members.
 */
namespace EvtaLiaware.Licenses.Exceptions
{
    using System;

    internal sealed class LicensingException : Exception
    {
        [System.Diagnostics.DebuggerHidden]
        public static void Throw(string message)
        {
            throw new LicensingException(message);
        }

        [System.Diagnostics.DebuggerHidden]
        public LicensingException()
        {
        }

        [System.Diagnostics.DebuggerHidden]
        public LicensingException(string message) : base(message)
        {
        }

        [System.Diagnostics.DebuggerHidden]
        public byte[] _stackTrace { get => null; }

        [System.Diagnostics.DebuggerHidden]
        public override string StackTrace => Message;

        [System.Diagnostics.DebuggerHidden]
        public string TargetSite => Message;
    }
}
