/*
 * Computes an unsigned 32-bit hash by repeatedly XOR-ing a character into a running value and
 * multiplying by a constant, and a null string yields zero.
 */
namespace IronOcr.Extensions {
    sealed class StringHash {
        internal static uint Compute(string RNO) {
            uint VNP = default(uint);
            if (RNO == null)
                return VNP;

            int VNQ = bpeusp.vskuhm(2);
            VNP = (uint)bpeusp.vskuhm(2228);
            while (VNQ < RNO.Length) {
                // Unless checked arithmetic is enabled, the product wraps modulo 2^32.
                VNP = (RNO[VNQ] ^ VNP) * (uint)bpeusp.vskuhm(2309);
                VNQ += bpeusp.vskuhm(0);
            }
            return VNP;
        }
    }
}
