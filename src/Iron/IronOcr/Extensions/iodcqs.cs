/*
 * Sealed iodcmn<iodcqq> subtype whose sklnte hands out iodcqr objects as iodcmo.
 */
namespace IronOcr.Extensions
{
    /// <summary>
    /// Each sklnte call builds a new iodcqr; nothing is cached here.
    /// </summary>
    internal sealed class iodcqs : iodcmn<iodcqq>, iodcmm { public iodcmo sklnte() { return new iodcqr(); } }
}
