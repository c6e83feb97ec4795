/*
 * Runs a one-time call to iodhbx.vwtsyz the first time the nested cbubfm class is used.
 */
namespace IronOcr.Extensions
{
    internal sealed partial class iodham : iodhjo<byte>, iodhjk, System.IDisposable, System.IEquatable<iodhjo<byte>>, System.IComparable<iodhjo<byte>>, iodhau
    {
        private static partial class cspqqo
        {
            public static partial class cbubfm
            {
                /// <summary>
                /// The runtime runs this static constructor at most once, before the first use of
                /// any static member of cbubfm.
                /// </summary>
                static cbubfm()
                {
                    iodhbx.vwtsyz();
                }
            }
        }
    }
}
