/*
 * Defines a bpeskt subclass that keeps eight 64-bit state fields. udxppy serialises those fields
 * into a caller's byte buffer, then resets them through udxppz. The reset reloads each field with
 * a value from bpeusp.vskuhn. The byte count from udxppu comes from the same call that udxppy
 * returns, so the two always agree.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpesla : bpeskt
    {
        public bpesla() : base()
        {
        }
        public override string ylslxe
        {
            get
            {
                return bpespg.pyapmn(bpeuss.vskuhw( "Ϳ̙̝̞ͤͭ́",60202)  , bpeusp.vskuhm( 725));
            }
        }
        public override int udxppu()
        {
            // Callers can size the output buffer from this value, because udxppy returns the same
            // number.
            return bpeusp.vskuhm( 56);
        }
        public override int udxppy(byte[] output, int offset)
        {
            // udxppj runs before any field is read, so whatever it changes in the fields is
            // reflected in the bytes written.
            udxppj();
            // Each of the eight fields is written at offset plus its own displacement, so output
            // must have room past offset for all of them.
            bpesjk.iaxmao( ipewuj, output, offset);
            bpesjk.iaxmao( ipewuk, output, offset + bpeusp.vskuhm( 17));
            bpesjk.iaxmao( ipewul, output, offset + bpeusp.vskuhm( 12));
            bpesjk.iaxmao( ipewum, output, offset + bpeusp.vskuhm( 52));
            bpesjk.iaxmao( ipewun, output, offset + bpeusp.vskuhm( 46));
            bpesjk.iaxmao( ipewuo, output, offset + bpeusp.vskuhm( 86));
            bpesjk.iaxmao( ipewup, output, offset + bpeusp.vskuhm( 73));
            bpesjk.iaxmao( ipewuq, output, offset + bpeusp.vskuhm( 74));
            // Resetting right after writing leaves the instance ready for reuse.
            udxppz();
            return bpeusp.vskuhm( 56);
        }
        public override void udxppz()
        {
            // The base state is reset first, then every field gets its starting value again.
            base.udxppz();
            ipewuj = (ulong)bpeusp.vskuhn( 20);
            ipewuk = (ulong)bpeusp.vskuhn( 19);
            ipewul = (ulong)bpeusp.vskuhn( 17);
            ipewum = (ulong)bpeusp.vskuhn( 15);
            ipewun = (ulong)bpeusp.vskuhn( 21);
            ipewuo = (ulong)bpeusp.vskuhn( 16);
            ipewup = (ulong)bpeusp.vskuhn( 18);
            ipewuq = (ulong)bpeusp.vskuhn( 22);
        }
    }
}
